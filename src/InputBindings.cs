/*
 * Holds up to three binding profiles. Each profile maps button bits from a packed mask to named
 * actions and, on each call, reports only the buttons whose bit changed since the previous call.
 * GetChangedEvents compares the new mask with the stored lastButtons one bit at a time in
 * buttonOrder. It wraps each change of a mapped button in an ActionEvent, then stores the new
 * mask, so masks must be passed in the order they arrive. AddMapping fills a profile from string
 * names, and CreateDefault builds a set in which only Primary gets index 0.
 */
using System;
using System.Collections.Generic;

public sealed class InputBindings
{
	public sealed class BindingProfile
	{
		public sealed class ActionEvent
		{
			public InputBindings.BindingProfile.SteamVRAction Action;

			public bool Pressed;

			public bool IsTouch;

			public float AxisX;

			public float AxisY;

			public ActionEvent(InputBindings.BindingProfile.SteamVRAction action, bool pressed)
			{
				Action = action;
				Pressed = pressed;
				// The four touch members are the last ones in SteamVRAction (8 to 11), so this
				// comparison selects exactly them; any member added after touchDown would also
				// count as touch.
				IsTouch = (action >= InputBindings.BindingProfile.SteamVRAction.touchLeft);
				if (IsTouch)
				{
					// Only one axis is set per event and the other stays at its default 0; for
					// example touchLeft pressed gives AxisX -1, and its release gives AxisX 0.
					switch (action)
					{
					case InputBindings.BindingProfile.SteamVRAction.touchLeft:
						AxisX = (!Pressed) ? 0 : -1;
						break;
					case InputBindings.BindingProfile.SteamVRAction.touchRight:
						AxisX = (!Pressed) ? 0 : 1;
						break;
					case InputBindings.BindingProfile.SteamVRAction.touchUp:
						AxisY = (!Pressed) ? 0 : 1;
						break;
					case InputBindings.BindingProfile.SteamVRAction.touchDown:
						AxisY = (!Pressed) ? 0 : -1;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Each member is a single bit, with triangle taking 2 implicitly after square, so any set
		/// of buttons fits in one byte and can be tested with a bitwise AND.
		/// </summary>
		public enum PSMoveAction
		{
			square = 1,
			triangle,
			cross = 4,
			circle = 8,
			move = 16,
			PsButton = 32,
			start = 64,
			select = 128
		}

		public enum SteamVRAction
		{
			sys,
			app,
			grip,
			padLeft,
			PadUp,
			padRight,
			padDown,
			ButtonA,
			touchLeft,
			touchUp,
			touchRight,
			touchDown
		}

		/// <summary>
		/// Sets the order in which simultaneous changes appear in the returned list, square first
		/// and select last.
		/// </summary>
		private static InputBindings.BindingProfile.PSMoveAction[] buttonOrder = new InputBindings.BindingProfile.PSMoveAction[]
		{
			InputBindings.BindingProfile.PSMoveAction.square,
			InputBindings.BindingProfile.PSMoveAction.triangle,
			InputBindings.BindingProfile.PSMoveAction.cross,
			InputBindings.BindingProfile.PSMoveAction.circle,
			InputBindings.BindingProfile.PSMoveAction.move,
			InputBindings.BindingProfile.PSMoveAction.PsButton,
			InputBindings.BindingProfile.PSMoveAction.start,
			InputBindings.BindingProfile.PSMoveAction.select
		};

		public int PrimaryIndex = -1;

		public int SecondaryIndex = -1;

		public float PositionScale = 0.1f;

		public bool IsEnabled = true;

		public Dictionary<InputBindings.BindingProfile.PSMoveAction, InputBindings.BindingProfile.SteamVRAction> ButtonMap = new Dictionary<InputBindings.BindingProfile.PSMoveAction, InputBindings.BindingProfile.SteamVRAction>();

		/// <summary>
		/// Mask from the previous GetChangedEvents call; it starts at 0, so the first call reports
		/// every mapped button that is down as pressed.
		/// </summary>
		private byte lastButtons;

		/// <summary>
		/// Reused across calls, so the list returned by GetChangedEvents is cleared and refilled by
		/// the next call and must be consumed before then.
		/// </summary>
		private List<InputBindings.BindingProfile.ActionEvent> events = new List<InputBindings.BindingProfile.ActionEvent>();

		public List<InputBindings.BindingProfile.ActionEvent> GetChangedEvents(float buttons)
		{
			this.events.Clear();
			// The cast drops any fractional part.
			byte bits = (byte)buttons;
			for (int i = 0; i < InputBindings.BindingProfile.buttonOrder.Length; i++)
			{
				InputBindings.BindingProfile.PSMoveAction button = InputBindings.BindingProfile.buttonOrder[i];
				int now = bits & (int)button;
				int before = this.lastButtons & (int)button;
				// Example: lastButtons 5 (square, cross) and buttons 6 (triangle, cross) give
				// square released and triangle pressed, and skip cross as unchanged; unmapped
				// buttons yield no event.
				if (now != before && this.ButtonMap.ContainsKey(button))
				{
					InputBindings.BindingProfile.SteamVRAction action = this.ButtonMap[button];
					this.events.Add(new InputBindings.BindingProfile.ActionEvent(action, now > 0));
				}
			}
			// Stored for all buttons, mapped or not, so the next call compares against this mask.
			this.lastButtons = bits;
			return this.events;
		}

		internal void AddMapping(string button, string action)
		{
			// A null action leaves the button unmapped; Dictionary.Add throws if the same button
			// is mapped twice, while several buttons may share one action.
			if (action != null)
			{
				InputBindings.BindingProfile.PSMoveAction key = SystemHelper.ParseEnum<InputBindings.BindingProfile.PSMoveAction>(button);
				InputBindings.BindingProfile.SteamVRAction value = SystemHelper.ParseEnum<InputBindings.BindingProfile.SteamVRAction>(action);
				this.ButtonMap.Add(key, value);
			}
		}
	}

	public bool IsDefault;

	public InputBindings.BindingProfile Primary = new InputBindings.BindingProfile();

	public InputBindings.BindingProfile Secondary = new InputBindings.BindingProfile();

	public InputBindings.BindingProfile Tertiary = new InputBindings.BindingProfile();

	public static InputBindings CreateDefault()
	{
		// Only Primary is replaced; Secondary and Tertiary keep their field-initialized profiles,
		// with both indices at -1.
		return new InputBindings
		{
			Primary = new InputBindings.BindingProfile
			{
				PrimaryIndex = 0,
				SecondaryIndex = -1,
				IsEnabled = true
			},
			IsDefault = true
		};
	}
}
