/*
 * Turns raw-input mouse reports into a rotation-only controller state. listDevices uses User32 to
 * list raw-input mice and labels each one from the registry. The decimal text of the device handle
 * chosen from that list becomes the address given to init. Between start and stop, each report
 * passed to setMouseRawInput that comes from that handle updates the state. Yaw and pitch
 * accumulate, buttons become a bit mask and trigger, and the wheel either moves pz or steps
 * touchY. getData always returns the single ControllerData object created in init, which is
 * changed in place.
 */
using RawInputLib;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelnoTro.tracking
{
    /// <summary>
    /// The address string is compared as text with "" + hDevice of each report, so it must be
    /// written the same way listDevices writes it.
    /// </summary>
    class MouseControllerAccess : ControllerAccess
    {
        const int RIDI_DEVICENAME = 0x20000007;
        const int RIM_TYPEMOUSE = 0;

        /// <summary>
        /// Scale from raw mouse counts to yaw or pitch: 10 counts change the angle by 3.
        /// </summary>
        private const float MOUSE_SENSITIVITY = 0.3f;
        /// <summary>
        /// Used both as the step one wheel report adds to or removes from touchY and as the
        /// threshold for the touch bit 0x8.
        /// </summary>
        private const float TOUCH_DEADZONE = 0.1f;
        const int RI_MOUSE_LEFT_BUTTON_DOWN = 0x0001;  // Left Button changed to down.	
        const int RI_MOUSE_LEFT_BUTTON_UP = 0x0002;  // Left Button changed to up.	
        const int RI_MOUSE_MIDDLE_BUTTON_DOWN = 0x0010;  // Middle Button changed to down.	
        const int RI_MOUSE_MIDDLE_BUTTON_UP = 0x0020;  // Middle Button changed to up.	
        const int RI_MOUSE_RIGHT_BUTTON_DOWN = 0x0004;  // Right Button changed to down.	
        const int RI_MOUSE_RIGHT_BUTTON_UP = 0x0008;  // Right Button changed to up.	
        const int RI_MOUSE_BUTTON_4_DOWN = 0x0040;  // XBUTTON1 changed to down.	
        const int RI_MOUSE_BUTTON_4_UP = 0x0080;  // XBUTTON1 changed to up.	
        const int RI_MOUSE_BUTTON_5_DOWN = 0x0100;  // XBUTTON2 changed to down.	
        const int RI_MOUSE_BUTTON_5_UP = 0x0200;  // XBUTTON2 changed to up.	
        const int RI_MOUSE_WHEEL = 0x0400; // If usButtonFlags = RI_MOUSE_WHEEL, the wheel delta is stored in usButtonData.Take it as a signed value.

        [DllImport("User32.dll")]
        extern static uint GetRawInputDeviceList(IntPtr pRawInputDeviceList, ref uint uiNumDevices, uint cbSize);
        [DllImport("User32.dll")]
        extern static uint GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);
        [DllImport("User32.dll")]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevice, uint uiNumDevices, uint cbSize);
        [DllImport("User32.dll")]
        extern static uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);

        /// <summary>
        /// Set by init and compared as a string with each report's handle, so the two must use the
        /// same number formatting.
        /// </summary>
        private string deviceId;
        /// <summary>
        /// Reports are applied only while this is true; after stop, getData still returns the last
        /// state.
        /// </summary>
        private bool active;
        /// <summary>
        /// Created once in init; setMouseRawInput changes it in place and getData hands out this
        /// same reference.
        /// </summary>
        private ControllerData controllerData;

        public override void init(String address)
        {
            deviceId = address;
            controllerData = new ControllerData();
            controllerData.positionRelativeToHeadset = true;
        }

        public override void start()
        {
            active = true;
        }

        public override ControllerData getData()
        {
            return controllerData;
        }

        public override void stop()
        {
            active = false;
        }

        public override Outputs getOutputs()
        {
            // Stays ROTATION even when the wheel changes pz.
            return Outputs.ROTATION;
        }

        /// <summary>
        /// Static counter that numbers the devices ReadReg cannot name. It is reset by each
        /// listDevices call, so every scan starts again at Dev#1.
        /// </summary>
        private static int unknownDeviceCount = 0;
        public static List<tracking.ControllerAccess.Descriptor> listDevices()
        {
            unknownDeviceCount = 0;
            List<tracking.ControllerAccess.Descriptor> descriptors = new List<tracking.ControllerAccess.Descriptor>();
            uint deviceCount = 0;
            int dwSize = (Marshal.SizeOf(typeof(RAWINPUTDEVICELIST)));

            // The first call with a null buffer only fills deviceCount. Success returns zero; any
            // other result skips enumeration and gives an empty list.
            if (GetRawInputDeviceList(IntPtr.Zero, ref deviceCount, (uint)dwSize) == 0)
            {
                // Holds deviceCount structs back to back and is freed in the finally block, even
                // if reading a device throws.
                IntPtr pRawInputDeviceList = Marshal.AllocHGlobal((int)(dwSize * deviceCount));
                try
                {
                    // This second call fills the buffer; its return value is not checked.
                    GetRawInputDeviceList(pRawInputDeviceList, ref deviceCount, (uint)dwSize);

                    for (int i = 0; i < deviceCount; i++)
                    {
                        uint pcbSize = 0;
                        // Entry i is read at i * dwSize bytes past the start, so entry 2 starts at
                        // 2 * dwSize.
                        RAWINPUTDEVICELIST rid = (RAWINPUTDEVICELIST)Marshal.PtrToStructure(
                                 new IntPtr((pRawInputDeviceList.ToInt64() + (dwSize * i))), typeof(RAWINPUTDEVICELIST));

                        // Size query only: a null buffer makes the call set pcbSize, and a device
                        // that reports zero is skipped.
                        GetRawInputDeviceInfo(rid.hDevice, RIDI_DEVICENAME, IntPtr.Zero, ref pcbSize);

                        if (pcbSize > 0)
                        {
                            IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                            try
                            {
                                GetRawInputDeviceInfo(rid.hDevice, RIDI_DEVICENAME, pData, ref pcbSize);
                                // The name is read as ANSI text; names containing ROOT in any case
                                // are then dropped, and only mouse-type entries are kept.
                                string deviceName = Marshal.PtrToStringAnsi(pData);

                                //Drop the "root" keyboard and mouse 
                                if (!deviceName.ToUpper().Contains("ROOT"))
                                {
                                    //keep only mouse devices
                                    if (rid.dwType == RIM_TYPEMOUSE)
                                    {
                                        // The label is the registry description with the handle
                                        // digits appended and no separator, so the description
                                        // "Mouse" and handle 65539 give "Mouse65539".
                                        ControllerAccess.Descriptor device = new ControllerAccess.Descriptor();
                                        device.name = ReadReg(Marshal.PtrToStringAnsi(pData)) + rid.hDevice;
                                        // Built with the same "" + handle form that
                                        // setMouseRawInput compares against.
                                        device.address = "" + rid.hDevice;
                                        descriptors.Add(device);
                                    }
                                }
                            }
                            finally
                            {
                                // Frees the name buffer even when ReadReg throws.
                                Marshal.FreeHGlobal(pData);
                            }
                        }
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(pRawInputDeviceList);
                }
            }

            return descriptors;
        }

        /// <summary>
        /// Turns a raw-input device name into the DeviceDesc text under
        /// HKLM\System\CurrentControlSet\Enum. For example
        /// "##?#USB#VID_046D&amp;PID_C52B&amp;MI_01&amp;COL02#6&amp;36c518b0&amp;0&amp;0001#{...}"
        /// loses its first four characters, splits on '#', and gives the key
        /// USB\VID_046D&amp;PID_C52B&amp;MI_01&amp;COL02\6&amp;36c518b0&amp;0&amp;0001. Names of
        /// four characters or fewer, with fewer than three segments, or without that key or its
        /// DeviceDesc value, get "Dev#n".
        /// </summary>
        private static string ReadReg(string item)
        {
            if (item.Length <= 4)
            {
                // Pre-increment, so the first unnamed device after a reset is Dev#1.
                return "Dev#"+(++unknownDeviceCount);
            }

            //##?#USB#VID_046D&PID_C52B&MI_01&COL02#6&36c518b0&0&0001#{378de44c-56ef-11d1-bc8c-00a0c91405dd}
            //##?#ROOT#KBDCLASS#0000#{378de44c-56ef-11d1-bc8c-00a0c91405dd}
            item = item.Substring(4);
            string[] split = item.Split('#');

            if (split.Length < 3)
            {
                return "Dev#" + (++unknownDeviceCount);
            }
            string id_01 = split[0];
            string id_02 = split[1];
            string id_03 = split[2];

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            string findme_03 = "System\\CurrentControlSet\\Enum\\" + id_01 + "\\" + id_02 + "\\" + id_03;
            // Opened read-only; a missing key gives null and is handled below instead of throwing.
            rk = rk.OpenSubKey(findme_03, false);
            string deviceDesc = rk == null ? null : (string)rk.GetValue("DeviceDesc");
            if (rk != null)
                rk.Close();
            if (deviceDesc == null)
                return "Dev#" + (++unknownDeviceCount);
            // Only the text after the last ';' is kept: "a;b" gives "b", and a value with no ';'
            // is returned whole.
            string[] split3 = deviceDesc.Split(';');
            return split3[split3.Length - 1];
        }

        internal void setMouseRawInput(IntPtr hDevice,
            RawInputLib.RawInput.RAWMOUSE rawMouse,
            bool wheelToMove)
        {
            // Reports that arrive while inactive, or that come from another handle, leave the
            // state unchanged.
            if (!active || (deviceId != "" + hDevice))
            {
                return;
            }

            // Yaw and pitch accumulate and are kept within -90..90: yaw 88 plus 20 counts gives
            // min(90, 94) = 90. Raw Y grows downward, so it is subtracted to make moving up raise
            // the pitch.
            this.controllerData.yaw = Math.Max(-90.0f, Math.Min(90.0f, this.controllerData.yaw + rawMouse.lLastX * MOUSE_SENSITIVITY));
            this.controllerData.pitch = Math.Max(-90.0f, Math.Min(90.0f, this.controllerData.pitch - rawMouse.lLastY * MOUSE_SENSITIVITY));
            // The mask is rebuilt from zero on every accepted report from only the "changed to
            // down" flags. A held button therefore appears only in the report where it went down.
            // For example, flags 0x0005 (left and right down) give mask 0x24 and trigger 1.
            this.controllerData.buttonsMask = (byte)(((rawMouse.buttonsStr.usButtonFlags & RI_MOUSE_BUTTON_4_DOWN) != 0) ? 0x1 : 0x0);
            this.controllerData.buttonsMask += (byte)(((rawMouse.buttonsStr.usButtonFlags & RI_MOUSE_MIDDLE_BUTTON_DOWN) != 0) ? 0x2 : 0x0);
            this.controllerData.buttonsMask += (byte)(((rawMouse.buttonsStr.usButtonFlags & RI_MOUSE_RIGHT_BUTTON_DOWN) != 0) ? 0x4 : 0x0);
            this.controllerData.buttonsMask += (byte)(((rawMouse.buttonsStr.usButtonFlags & RI_MOUSE_BUTTON_5_DOWN) != 0) ? 0x10 : 0x0);
            // Left button down is the trigger, and it also sets bit 0x20 just below.
            this.controllerData.trigger = (((rawMouse.buttonsStr.usButtonFlags & RI_MOUSE_LEFT_BUTTON_DOWN) != 0) ? 1 : 0);
            if (this.controllerData.trigger > 0)
            {
                this.controllerData.buttonsMask += 0x20;
            }

            if ((rawMouse.buttonsStr.usButtonFlags & RI_MOUSE_WHEEL) > 0)
            {
                if (wheelToMove)
                {
                    // The wheel delta is cast to short so a backward turn reads as negative. Each
                    // report moves pz by one 0.01 step whatever the delta size, within -1..0. From
                    // 0, three forward reports give -0.03.
                    if ((short)rawMouse.buttonsStr.usButtonData < 0)
                    {
                        this.controllerData.pz = Math.Min(0.0f, this.controllerData.pz + 0.01f);
                    }
                    else
                    {
                        this.controllerData.pz = Math.Max(-1.0f, this.controllerData.pz - 0.01f);
                    }
                }
                else
                {
                    // The 0x8 bit is tested before touchY is stepped. From 0, the first and second
                    // reports in one direction see 0 and 0.1, neither above 0.1, so only the third
                    // report sets the bit.
                    this.controllerData.buttonsMask += (byte)((Math.Abs(this.controllerData.touchY) > TOUCH_DEADZONE) ? 0x8 : 0x0);
                    // A zero delta takes the downward branch. touchY is never reset here, so it
                    // keeps its value between wheel reports.
                    if ((short)rawMouse.buttonsStr.usButtonData > 0)
                    {
                        this.controllerData.touchY = Math.Min(1.0f, this.controllerData.touchY + TOUCH_DEADZONE);
                    }
                    else
                    {
                        this.controllerData.touchY = Math.Max(-1.0f, this.controllerData.touchY - TOUCH_DEADZONE);
                    }
                }
            }
        }
    }
}
