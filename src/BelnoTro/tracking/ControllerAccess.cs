/*
 * Defines the contract every tracked device implements and the two value types passed around it.
 * Descriptor names a device by name, address, type and side, round-trips through a '|'-separated
 * string, and builds the matching ControllerAccess subclass. That instance is then driven by
 * init(address), start(), repeated getData() and getOutputs() reads, and stop(). ControllerData is
 * one pose-and-input snapshot that can carry a second hand in optionalSecond. Its getters lock on
 * the instance, so a reader does not interleave with other code holding the same lock.
 */
using System;
using System.Reflection;
using System.Text;

namespace BelnoTro.tracking
{
    public abstract class ControllerAccess
    {
        public enum Type { NONE, NOLO, DASH, GARVADEX_HAND, MOUSE, GAMEPAD, FREEPIE }
        public enum Side { NONE, HEAD, LEFT_HAND, RIGHT_HAND }
        /// <summary>
        /// Tells the caller which parts of getData are meaningful: ROTATION means the angles or
        /// quaternion, POSITION means px/py/pz, and ROT_POS means both;
        /// ControllerManager.applyHeadTracking reads nothing for NONE.
        /// </summary>
        public enum Outputs { NONE, ROTATION, POSITION, ROT_POS }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public class Descriptor
        {
            public Type type;
            public Side side;
            public String name;
            public String address;

            /// <summary>
            /// This is the Default entry: its address is null, and its name starts with "Default",
            /// so getControllerInstance returns null for it.
            /// </summary>
            public Descriptor()
            {
                type = Type.NONE;
                side = Side.NONE;
                name = "Default";
                address = null;
            }

            public Descriptor(Type t, Side s, String n, String a)
            {
                type = t;
                side = s;
                name = n;
                address = a;
            }

            /// <summary>
            /// Used for raw discovery results, which carry no type or side;
            /// ControllerManager.listDevices wraps each one in a new typed, sided Descriptor.
            /// </summary>
            public Descriptor(String n, String a)
            {
                type = Type.NONE;
                side = Side.NONE;
                name = n;
                address = a;
            }

            /// <summary>
            /// Parses "name|address|type|side" as written by toSerial. Returns null for null input
            /// or input without a '|'. With two fields, type and side stay NONE, and with three,
            /// side does; a bad enum name makes Enum.Parse throw.
            /// </summary>
            public static Descriptor fromSerial(String str)
            {
                Descriptor ret = null;
                if (str == null || str.IndexOf('|') < 0)
                    return ret;
                String[] si = str.Split('|');
                if (si.Length == 0)
                    return ret;
                ret = new Descriptor();
                ret.name = si[0];
                // Any '|' yields at least two fields, so si[1] is always in range here.
                ret.address = si[1];
                if (si.Length < 3)
                    return ret;
                ret.type = (Type)Enum.Parse(typeof(Type), si[2]);
                if (si.Length < 4)
                    return ret;
                ret.side = (Side)Enum.Parse(typeof(Side), si[3]);
                return ret;
            }

            public static String toSerial(Descriptor descriptor)
            {
                // Writes the enum names, which fromSerial reads back with Enum.Parse. For example,
                // name "Pad", address "A1", MOUSE and LEFT_HAND give "Pad|A1|MOUSE|LEFT_HAND". A
                // '|' inside the name or address would shift the fields on reading.
                return descriptor.name + "|" + descriptor.address + "|" + descriptor.type + "|" + descriptor.side;
            }

            public override String ToString()
            {
                StringBuilder sb = new StringBuilder();
                // The type label is prefixed with no separator, so NOLO with the name "Left" shows
                // as "NoloLeft", while NONE and DASH show only the name.
                switch (type)
                {
                    case Type.NOLO: sb.Append("Nolo"); break;
                    case Type.DASH: sb.Append("Dash"); break;
                    case Type.GARVADEX_HAND: sb.Append("GarvadexHand"); break;
                    case Type.MOUSE: sb.Append("Mouse"); break;
                    case Type.GAMEPAD: sb.Append("Gamepad"); break;
                    case Type.FREEPIE: sb.Append("FreePie"); break;
                }
                sb.Append(name);
                return sb.ToString();
            }

            public ControllerAccess getControllerInstance()
            {
                ControllerAccess ret = null;
                // Returns null for names starting with "Default", for DASH and for NONE, so
                // callers get no instance in those cases.
                if (!name.StartsWith("Default"))
                {
                    switch (type)
                    {
                        case Type.NOLO: ret = new NoloControllerAccess(); break;
                        case Type.DASH: ret = null; break;
                        case Type.GARVADEX_HAND: ret = new GarvadexHandControllerAccess(); break;
                        case Type.MOUSE: ret = new MouseControllerAccess(); break;
                        case Type.GAMEPAD: ret = new XInputControllerAccess(); break;
                        case Type.FREEPIE: ret = new FreePieControllerAccess(); break;
                    }
                }
                return ret;
            }
        }


        public class ControllerData
        {
            public byte version;
            /// <summary>
            /// Selects which rotation fields are valid: rx, ry, rz and rw when true, yaw, pitch and
            /// roll when false. ControllerManager converts the angles from degrees.
            /// </summary>
            public bool useQuaternions = false;
            public float yaw, pitch, roll;
            public float rx, ry, rz, rw;
            public float px, py, pz;
            public float touchX;
            public float touchY;
            public float trigger;
            public byte buttonsMask;
            /// <summary>
            /// A second hand's data from the same device; ControllerManager.applyControllers uses
            /// it to fill whichever hand role has no controller of its own.
            /// </summary>
            public ControllerData optionalSecond = null;
            /// <summary>
            /// When followHeadset is on, true makes ControllerManager rotate px and pz by the
            /// headset yaw instead of adding them unrotated.
            /// </summary>
            public bool positionRelativeToHeadset = false;
            public float haptic = 0;

            public float getTrigger()
            {
                lock (this)
                {
                    return getTrigger(true);
                }
            }

            public float getTrigger(bool first)
            {
                lock (this)
                {
                    return first ? trigger : (optionalSecond != null ? optionalSecond.trigger : 0);
                }
            }

            public bool getButton(int b)
            {
                lock (this)
                {
                    return getButton(true, b);
                }
            }

            public bool getButton(bool first, int b)
            {
                lock (this)
                {
                    // Tests bit b of the mask, so for b = 3 the test is mask & 8. A missing second
                    // hand reads as not pressed, just as the other getters read 0.
                    return first ? (buttonsMask & (1 << b)) > 0 : (optionalSecond != null ? (optionalSecond.buttonsMask & (1 << b)) > 0 : false);
                }
            }

            public float getTouchX()
            {
                return getTouchX(true);
            }

            public float getTouchX(bool first)
            {
                lock (this)
                {
                    return first ? touchX : (optionalSecond != null ? optionalSecond.touchX : 0);
                }
            }

            public float getTouchY()
            {
                return getTouchY(true);
            }

            public float getTouchY(bool first)
            {
                lock (this)
                {
                    return first ? touchY : (optionalSecond != null ? optionalSecond.touchY : 0);
                }
            }

            /// <summary>
            /// Copies into dest and returns it. If this has no second hand, dest.optionalSecond is
            /// left as it was.
            /// </summary>
            public ControllerData copy(ControllerData dest)
            {
                dest.version = version;
                dest.useQuaternions = useQuaternions;
                dest.yaw = yaw;
                dest.pitch = pitch;
                dest.roll = roll;
                dest.rx = rx;
                dest.ry = ry;
                dest.rz = rz;
                dest.rw = rw;
                dest.px = px;
                dest.py = py;
                dest.pz = pz;
                dest.touchX = touchX;
                dest.touchY = touchY;
                dest.trigger = trigger;
                dest.buttonsMask = buttonsMask;
                dest.positionRelativeToHeadset = positionRelativeToHeadset;
                dest.haptic = haptic;
                // The recursion copies the second hand into dest's existing second object, or into
                // a new one the first time, so repeated copies reuse the same instances.
                if (optionalSecond != null)
                {
                    if (dest.optionalSecond == null)
                        dest.optionalSecond = new ControllerData();
                    optionalSecond.copy(dest.optionalSecond);
                }
                return dest;
            }

            public override string ToString()
            {
                // Shows the angles, the position and the touch values to two decimals; the
                // quaternion, trigger and buttons are left out.
                return String.Format("{0:0.00}, {1:0.00}, {2:0.00} : {3:0.00}, {4:0.00}, {5:0.00} : {6:0.00}, {7:0.00}", yaw, pitch, roll, px, py, pz, touchX, touchY);
            }
        }

        public abstract void init(String address);
        public abstract void start();
        public abstract ControllerData getData();
        public abstract void stop();
        public abstract Outputs getOutputs();
    }
}
