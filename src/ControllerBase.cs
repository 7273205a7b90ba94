/*
 * Defines the abstract base for tracking and input devices, together with the per-device state
 * they report and a descriptor that names a device and builds it. ControllerState holds one sample
 * of pose, touch, trigger and buttons. A second device's sample can hang off it through Next, and
 * its accessors read either the primary or that chained sample under a lock on the state object.
 * Descriptor persists a device as a pipe-separated string and maps its Type to a concrete
 * ControllerBase subclass.
 */
using System;
using System.Collections.Generic;

public abstract partial class ControllerBase
{
	protected ControllerBase()
	{
	}

	public abstract void Initialize(string address);

	/// <summary>
	/// Starts the device: connects it, opens its session or accepts its input.
	/// </summary>
	public abstract void Start();

	public abstract ControllerState GetState();

	/// <summary>
	/// Stops the device and releases what Start started.
	/// </summary>
	public abstract void Stop();

	public abstract ControllerStatus GetStatus();

	public enum ControllerStatus
	{
		Lost,
		Rotation,
		Position,
		RotationPosition
	}

	/// <summary>
	/// The fields are public and written without locking here, while the getters lock on the
	/// instance. A writer must lock the same object for readers to see a consistent sample.
	/// </summary>
	public sealed class ControllerState
	{
		public byte Id;
		public bool UsesQuaternion;
		public float Yaw;
		public float Pitch;
		public float Roll;
		public float RotX;
		public float RotY;
		public float RotZ;
		public float RotW;
		public float X;
		public float Y;
		public float Z;
		public float TouchX;
		public float TouchY;
		public float Trigger;
		public byte Buttons;
		/// <summary>
		/// Holds the chained second sample. The overloads taking primary=false read from it and
		/// yield 0 or false when it is null.
		/// </summary>
		public ControllerState Next;
		public bool RelativeToHeadset;
		public float Haptic;

		public ControllerState()
		{
		}

		public float GetTrigger()
		{
			// Monitor locks are reentrant, so taking the lock again inside the overload does not
			// block.
			lock (this)
			{
				return this.GetTrigger(true);
			}
		}

		public float GetTrigger(bool primary)
		{
			lock (this)
			{
				return primary ? this.Trigger : this.Next?.Trigger ?? 0.0f;
			}
		}

		public bool IsButtonPressed(int button)
		{
			lock (this)
			{
				return this.IsButtonPressed(true, button);
			}
		}

		public bool IsButtonPressed(bool primary, int button)
		{
			lock (this)
			{
				// button is a bit index, so button 2 tests mask 4. Because the shift count is
				// masked to five bits, button 33 tests bit 1. Buttons 8 to 31 always read false.
				return primary ? (this.Buttons & 1 << button) > 0 : this.Next != null && (this.Next.Buttons & 1 << button) > 0;
			}
		}

		public float GetTouchX()
		{
			return this.GetTouchX(true);
		}

		public float GetTouchX(bool primary)
		{
			lock (this)
			{
				return primary ? this.TouchX : this.Next?.TouchX ?? 0.0f;
			}
		}

		public float GetTouchY()
		{
			return this.GetTouchY(true);
		}

		public float GetTouchY(bool primary)
		{
			lock (this)
			{
				return primary ? this.TouchY : this.Next?.TouchY ?? 0.0f;
			}
		}

		/// <summary>
		/// Neither object is locked here, and UsesQuaternion and RotW are not copied. A missing source
		/// Next clears the target's Next, and an existing target Next is reused rather than
		/// replaced.
		/// </summary>
		public ControllerState CopyTo(ControllerState target)
		{
			target.Id = this.Id;
			target.Yaw = this.Yaw;
			target.Pitch = this.Pitch;
			target.Roll = this.Roll;
			target.RotX = this.RotX;
			target.RotY = this.RotY;
			target.RotZ = this.RotZ;
			target.X = this.X;
			target.Y = this.Y;
			target.Z = this.Z;
			target.TouchX = this.TouchX;
			target.TouchY = this.TouchY;
			target.Trigger = this.Trigger;
			target.Buttons = this.Buttons;
			target.RelativeToHeadset = this.RelativeToHeadset;
			target.Haptic = this.Haptic;
			if (this.Next != null)
			{
				if (target.Next == null)
				{
					target.Next = new ControllerState();
				}

				// The recursion copies the whole Next chain, as deep as the source chain goes.
				this.Next.CopyTo(target.Next);
			}
			else
			{
				target.Next = null;
			}

			return target;
		}

		public override string ToString()
		{
			// The labels do not match the fields printed: angles, then position, then touch axes.
			return string.Format("qw:{0}, qx:{1}, qy:{2}, pitch:{3}, yaw:{4}, roll:{5}, shiftX:{6}, shiftY:{7}",
				this.Yaw,
				this.Pitch,
				this.Roll,
				this.X,
				this.Y,
				this.Z,
				this.TouchX,
				this.TouchY);
		}
	}

	public enum Type
	{
		NONE,
		NOLO,
		DASH,
		GARVADEX_HAND,
		MOUSE,
		GAMEPAD,
		FREEPIE
	}

	public enum Side
	{
		NONE,
		HEAD,
		LEFT_HAND,
		RIGHT_HAND
	}

	public class Descriptor
	{
		/// <summary>
		/// A default descriptor has type NONE and name NONE, which getControllerInstance turns into
		/// no controller.
		/// </summary>
		public Type type;
		public Side side;
		public string name;
		public string address;

		public Descriptor()
		{
			this.type = ControllerBase.Type.NONE;
			this.side = ControllerBase.Side.NONE;
			this.name = "NONE";
			this.address = null;
		}

		public Descriptor(Type t, Side s, string n, string a)
		{
			this.type = t;
			this.side = s;
			this.name = n;
			this.address = a;
		}

		public Descriptor(string n, string a)
		{
			this.type = ControllerBase.Type.NONE;
			this.side = ControllerBase.Side.NONE;
			this.name = n;
			this.address = a;
		}

		public static Descriptor fromSerial(string str)
		{
			Descriptor descriptor = null;
			// A null string, or one without a pipe, yields null rather than a descriptor. With
			// exactly two parts the type stays NONE. For example, Pad|addr|GAMEPAD|LEFT_HAND
			// yields name Pad, address addr, type GAMEPAD and side LEFT_HAND, and any parts after
			// the fourth are ignored.
			if (str == null || str.IndexOf('|') < 0)
			{
				return descriptor;
			}

			string[] array = str.Split('|');
			if (array.Length == 0)
			{
				return descriptor;
			}

			descriptor = new Descriptor();
			descriptor.name = array[0];
			// Split always yields at least two parts once a '|' is present, so this index is safe.
			// Exactly three parts leave the side NONE, and unknown enum names make Enum.Parse
			// throw.
			descriptor.address = array[1];
			if (array.Length < 3)
			{
				return descriptor;
			}

			descriptor.type = (Type) Enum.Parse(typeof(ControllerBase.Type), array[2]);
			if (array.Length > 3)
			{
				descriptor.side = (Side) Enum.Parse(typeof(ControllerBase.Side), array[3]);
			}
			return descriptor;
		}

		public static string toSerial(Descriptor descriptor)
		{
			// A null address is written as an empty string, so fromSerial reads it back as empty,
			// not null. A pipe inside the name or address shifts the fields on reading.
			return descriptor.name + "|" + descriptor.address + "|" + descriptor.type + "|" + descriptor.side;
		}

		public override string ToString()
		{
			var stringBuilder = new System.Text.StringBuilder();
			// Type NONE adds no prefix, so only the name is shown.
			switch (this.type)
			{
				case Type.NOLO:
					stringBuilder.Append("Nolo: ");
					break;
				case Type.DASH:
					stringBuilder.Append("Dash: ");
					break;
				case Type.GARVADEX_HAND:
					stringBuilder.Append("Hand: ");
					break;
				case Type.MOUSE:
					stringBuilder.Append("Mouse: ");
					break;
				case Type.GAMEPAD:
					stringBuilder.Append("Gamepad: ");
					break;
				case Type.FREEPIE:
					stringBuilder.Append("Freepie: ");
					break;
			}

			stringBuilder.Append(this.name);
			return stringBuilder.ToString();
		}

		public ControllerBase getControllerInstance()
		{
			ControllerBase controller = null;
			// The name check runs before the type. A null name throws, and any name starting with
			// NONE gives null whatever the type.
			if (!this.name.StartsWith("NONE"))
			{
				switch (this.type)
				{
					case Type.NOLO:
						controller = new NoloTracker();
						break;
					case Type.DASH:
						// DASH and NONE both yield null. Each call creates a new instance and does
						// not call Initialize or Start on it.
						controller = null;
						break;
					case Type.GARVADEX_HAND:
						controller = new GarvadexHandController();
						break;
					case Type.MOUSE:
						controller = new RawInputMouseDevice();
						break;
					case Type.GAMEPAD:
						controller = new XInputDevice();
						break;
					case Type.FREEPIE:
						controller = new FreePieController();
						break;
				}
			}

			return controller;
		}
	}
}
