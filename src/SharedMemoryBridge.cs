/*
 * Mirrors bridge settings into a SharedLayout block in shared memory and signals named events when
 * button state changes. Setters store a value in a field and call Update, which rewrites the whole
 * settings part of SharedState from those fields. When sharedMemActive() fails or the view can't
 * be read, Update returns and the fields wait for the next successful call. Button and latch
 * writers change SharedState directly, bump the channel's counter with Interlocked and set that
 * channel's mailbox event, without calling Update. Separate helpers call a native export and hash
 * a name.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Numerics;
using System.Threading;



public partial class SharedMemoryBridge
{
    // Shared memory variables
    private MemoryMappedFile memoryMap;
    private MemoryMappedViewAccessor sharedMemView;
    private unsafe byte* sharedMemPointer;
    private unsafe byte* _fakeImageBuffer;
    /// <summary>
    /// Every access through this pointer is preceded by the sharedMemActive() and CanRead checks.
    /// </summary>
    public unsafe SharedLayout* SharedState;

    private bool tracking;
    private bool calibrating;
    private bool recording;
    private bool ready;
    private bool pending;
    private uint nameHash;
    private bool active;
    private bool enabled;
    private bool locked;
    /// <summary>
    /// Bit set of StatusFlags values changed by SetFlag and published as deviceFlags.
    /// </summary>
    public uint Flags;
    private InputMode mode;
    private byte[] buffer;
    /// <summary>
    /// Supported-button masks and packed 4-bit axis codes for channels 0 and 1, kept here until
    /// Update copies them into leftChannel and rightChannel.
    /// </summary>
    private ulong bitsChannel0;
    private ulong bitsChannel1;
    private uint codesChannel0;
    private uint codesChannel1;
    public bool ForceSync;

    private EventWaitHandle infoUpdate;
    private EventWaitHandle infoUpdateControl;
    private EventWaitHandle mailbox;
    private EventWaitHandle mailboxController_0;
    private EventWaitHandle mailboxController_1;
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern IntPtr LoadLibrary(string dllToLoad);
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern bool FreeLibrary(IntPtr hModule);
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "memcpy",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public static extern IntPtr Memcpy(IntPtr dest, IntPtr src, int count);
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    private delegate uint NativeUIntCall();

    private IntPtr controllerHandle = IntPtr.Zero;
    private TrackingOffset calibration = new TrackingOffset(true);
    /// <summary>
    /// These defaults reach shared memory with the first successful Update; the getters return
    /// these fields, not shared memory.
    /// </summary>
    private float trackingThreshold = 0.0001f;
    private float smoothing = 0.003f;
    private float gain = 0.06f;

    public SharedMemoryBridge()
    {
    }

    ~SharedMemoryBridge()
    {
        // Only clears the field; shared memory keeps whatever Update last wrote.
        Flags = 0;
    }

    public void SetLocked(bool arg)
    {
        locked = arg;
        Update();
    }

    private void createEventHandle()
    {
        try
        {
            // Each handle is created only while its field is null, so repeated calls keep existing
            // handles. With a name, the constructor opens an existing system event of that name.
            // All are AutoReset, so one Set releases one waiter, and only infoUpdateControl starts
            // signaled. An exception skips every handle after it, leaving those null.
            if (infoUpdate == null)
                infoUpdate = new EventWaitHandle(false, EventResetMode.AutoReset, StringTable.ht(-1425710547));
            if (infoUpdateControl == null)
                infoUpdateControl = new EventWaitHandle(true, EventResetMode.AutoReset, StringTable.ht(-1425710588));
            if (mailbox == null)
                mailbox = new EventWaitHandle(false, EventResetMode.AutoReset, StringTable.ht(-1425710342));
            if (mailboxController_0 == null)
                mailboxController_0 = new EventWaitHandle(false, EventResetMode.AutoReset, StringTable.ht(-1425710369));
            if (mailboxController_1 == null)
                mailboxController_1 = new EventWaitHandle(false, EventResetMode.AutoReset, StringTable.ht(-1425710414));
        }
        catch (Exception exc)
        {
            Console.WriteLine(exc.ToString());
        }
    }

    public void SetTracking(bool arg)
    {
        tracking = arg;
        Update();
    }

    public void SetCalibrating(bool arg)
    {
        calibrating = arg;
        Update();
    }

    public void SetRecording(bool arg)
    {
        recording = arg;
        Update();
    }

    public void SetReady(bool arg)
    {
        ready = arg;
        Update();
    }

    public void CheckAccess(int a, int b)
    {
        if (!sharedMemActive()) return;
        if (!sharedMemView.CanRead) return;
    }

    public void SetNameHash(string name)
    {
        nameHash = calcNameHash(name);
        Update();
    }

    public void SetActive(bool arg)
    {
        active = arg;
        Update();
    }

    public void SetEnabled(bool arg)
    {
        enabled = arg;
        Update();
    }

    public void SetMode(InputMode arg)
    {
        mode = arg;
        Update();
    }

    public IntPtr GetHandle()
    {
        return controllerHandle;
    }

    public void SetReserved(bool arg)
    {
    }

    public void SetSmoothing(float val)
    {
        smoothing = val;
        Update();
    }

    public void SetFlag(StatusFlags flag, bool b)
    {
        if (b)
        {
            // Example: Flags 0b0101 with flag 0b0100 and b false gives 0b0001; the new value
            // reaches shared memory only through the Update below.
            Flags |= (uint)flag;
        }
        else
        {
            Flags &= ~(uint)flag;
        }
        Update();
    }

    // Signal that a new frame can be drawn in the server
    public void Acknowledge()
    {
        // createEventHandle must have created infoUpdateControl first. Because it starts signaled
        // and auto-resets, the first wait passes at once and each later one needs an Acknowledge.
        infoUpdateControl.Set();
    }

    public void ClearPending()
    {
        pending = false;
        Update();
    }

    public float GetGain()
    {
        return gain;
    }

    public void SetGain(float val)
    {
        gain = val;
        Update();
    }

    public void SetTrackingThreshold(float val)
    {
        trackingThreshold = val;
        Update();
    }

    public void SetCalibration(TrackingOffset val)
    {
        calibration = val;
        Update();
    }

    public TrackingOffset GetCalibration()
    {
        return calibration;
    }

    public unsafe void SetPosition(float pos_x, float pos_y)
    {
        // When shared memory is unavailable, the call returns without writing or calling Update;
        // an exception while writing is swallowed and Update still runs.
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            SharedState->positionX = pos_x;
            SharedState->positionY = pos_y;
        }
        catch (Exception) { }
        Update();
    }

    public unsafe void AddPosition(float pos_x, float pos_y)
    {
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            // Adds deltas to the stored position: (1.5, 2) plus (0.5, -1) gives (2, 1).
            SharedState->positionX += pos_x;
            SharedState->positionY += pos_y;
        }
        catch (Exception) { }
        Update();
    }

    public unsafe void ReadPosition(ref float pos_x, ref float pos_y)
    {
        // When memory is unavailable, the ref arguments keep their incoming values, so callers
        // should initialize them.
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            pos_x = SharedState->positionX;
            pos_y = SharedState->positionY;
        }
        catch (Exception) { }
    }

    public void SetSupportedButtons(Channel channel, ulong bits)
    {
        // default(Channel) selects channel 0 and every other value selects channel 1; the same
        // split picks leftChannel or rightChannel in the methods below.
        if (channel == default(Channel))
            bitsChannel0 = bits;
        else
            bitsChannel1 = bits;
        Update();
    }

    // Each slot holds a 4-bit code
    public void SetAxisType(Channel channel, int slot, ChannelCode code)
    {
        if (channel == default(Channel))
        {
            // Shift binds more loosely than multiplication, so the mask is 15u << (slot*4): slot 2
            // clears bits 8-11 (0xF00), and code 3 then sets 0x300. Slots 0-7 fit a uint, and a
            // code above 15 would spill into the next slot.
            codesChannel0 &= ~(15u << slot * 4);
            codesChannel0 |= (uint)code << slot * 4;
        }
        else
        {
            codesChannel1 &= ~(15u << slot * 4);
            codesChannel1 |= (uint)code << slot * 4;
        }
        Update();
    }

    public unsafe void SetBit(Channel channel, int index, bool value)
    {
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            // Index picks bit 0-63; C# masks a ulong shift count to six bits, so 64 wraps to bit
            // 0.
            ulong bit = 1ul << index;
            if (channel == default(Channel))
            {
                if (value)
                    SharedState->leftChannel.pressedButtons |= bit;
                else
                    SharedState->leftChannel.pressedButtons &= ~bit;
                // The counter is bumped atomically on every call, even when the bit is unchanged,
                // and the auto-reset event then releases one waiter for this channel.
                Interlocked.Increment(ref SharedState->leftChannel.counter);
                if (mailboxController_0 != null)
                    mailboxController_0.Set();
            }
            else
            {
                if (value)
                    SharedState->rightChannel.pressedButtons |= bit;
                else
                    SharedState->rightChannel.pressedButtons &= ~bit;
                Interlocked.Increment(ref SharedState->rightChannel.counter);
                if (mailboxController_1 != null)
                    mailboxController_1.Set();
            }
        }
        catch (Exception) { }
    }

    public unsafe void SetMask(Channel channel, ulong mask)
    {
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            if (channel == default(Channel))
            {
                // Replaces the whole pressed mask instead of one bit; the counter and event follow
                // as in SetBit.
                SharedState->leftChannel.pressedButtons = mask;
                Interlocked.Increment(ref SharedState->leftChannel.counter);
                if (mailboxController_0 != null)
                    mailboxController_0.Set();
            }
            else
            {
                SharedState->rightChannel.pressedButtons = mask;
                Interlocked.Increment(ref SharedState->rightChannel.counter);
                if (mailboxController_1 != null)
                    mailboxController_1.Set();
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// The last parameter is never read. This method works like SetBit but on the latch mask, latchedButtons.
    /// </summary>
    public unsafe void SetLatchBit(Channel channel, int index, bool value, bool unused)
    {
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            ulong bit = 1ul << index;
            if (channel == default(Channel))
            {
                if (value)
                    SharedState->leftChannel.latchedButtons |= bit;
                else
                    SharedState->leftChannel.latchedButtons &= ~bit;
                Interlocked.Increment(ref SharedState->leftChannel.counter);
                if (mailboxController_0 != null)
                    mailboxController_0.Set();
            }
            else
            {
                if (value)
                    SharedState->rightChannel.latchedButtons |= bit;
                else
                    SharedState->rightChannel.latchedButtons &= ~bit;
                Interlocked.Increment(ref SharedState->rightChannel.counter);
                if (mailboxController_1 != null)
                    mailboxController_1.Set();
            }
        }
        catch (Exception) { }
    }

    public unsafe void SetLatch(Channel channel, ulong mask, bool unused)
    {
        if (!sharedMemActive() || !sharedMemView.CanRead) return;
        try
        {
            if (channel == default(Channel))
            {
                // Replaces the whole latched mask; the third parameter is not read.
                SharedState->leftChannel.latchedButtons = mask;
                Interlocked.Increment(ref SharedState->leftChannel.counter);
                if (mailboxController_0 != null)
                    mailboxController_0.Set();
            }
            else
            {
                SharedState->rightChannel.latchedButtons = mask;
                Interlocked.Increment(ref SharedState->rightChannel.counter);
                if (mailboxController_1 != null)
                    mailboxController_1.Set();
            }
        }
        catch (Exception) { }
    }

    // Call an exported function of a native library and return its result
    public uint QueryNativeValue(string libraryName)
    {
        // A missing library or export frees what was loaded and throws instead of calling through a
        // null pointer.
        IntPtr hmod = LoadLibrary(libraryName);
        // The export name comes from StringTable; the export is called as a cdecl function that
        // takes nothing and returns a uint.
        IntPtr addr = GetProcAddress(hmod, StringTable.ht(-1425710443));
        if (addr == IntPtr.Zero)
        {
            FreeLibrary(hmod);
            throw new EntryPointNotFoundException(libraryName);
        }
        NativeUIntCall delg = (NativeUIntCall)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(addr, typeof(NativeUIntCall));
        uint hResult = delg();
        // The result is a plain uint already returned by the call, so freeing the library
        // afterwards leaves it valid.
        FreeLibrary(hmod);
        return hResult;
    }

    unsafe void Update()
    {
        if (!sharedMemActive() || !sharedMemView.CanRead)
        {
            return;
        }
        // auxBits packs bit 0 for enabled and bit 1 for locked: both true gives 3, only locked
        // gives 2.
        uint auxBits = 0;
        if (enabled)
            auxBits |= 1;
        if (locked)
            auxBits |= 2;
        // Every call rewrites all of these fields, so the order in which setters run doesn't
        // matter; no counter is bumped and no event is set here.
        SharedState->nameHash = nameHash;
        SharedState->auxBits = auxBits;
        SharedState->deviceFlags = Flags;
        SharedState->smoothing = smoothing;
        SharedState->calibration = calibration;
        SharedState->trackingThreshold = trackingThreshold;
        SharedState->leftChannel.supportedButtons = bitsChannel0;
        SharedState->rightChannel.supportedButtons = bitsChannel1;
        SharedState->leftChannel.axisTypes = codesChannel0;
        SharedState->rightChannel.axisTypes = codesChannel1;
        SharedState->gain = gain;
    }

    // Calc hash function
    private uint calcNameHash(string inputString)
    {
        // Follows the MurmurHash2 layout with seed 313 over the upper-cased name, so names that
        // differ only in case hash alike.
        inputString = inputString.ToUpper();
        uint hResult = (uint)(313 ^ inputString.Length);
        const uint m1 = 0x5bd1e995;
        byte[] data = System.Text.Encoding.Convert(System.Text.Encoding.Default, System.Text.Encoding.UTF8, System.Text.Encoding.Default.GetBytes(inputString));
        // Block offsets come from the character count, which matches the byte count when every
        // character encodes to one UTF-8 byte.
        int nBytes = inputString.Length;
        // process remaining blocks (4 bytes)
        while (nBytes >= 4)
        {
            // Reads four bytes in the machine's byte order. Example: "ABCDE" starts at 313 ^ 5 =
            // 316 and mixes one block from bytes 0-3, leaving nBytes at 1.
            uint k = BitConverter.ToUInt32(data, inputString.Length - nBytes);
            k *= m1;
            k ^= k >> 24;
            k *= m1;
            hResult *= m1;
            hResult ^= k;
            nBytes -= 4;
        }
        // remaining bytes, which follow the last block
        int tail = inputString.Length - nBytes;
        // nBytes is now 0-3 and tail is where those leftover bytes start. For "AB", 313 ^ 2 =
        // 0x13B, then ^ 0x4200 and ^ 0x41 give 0x437A before the multiply.
        switch (nBytes)
        {
            case 3:
                hResult ^= ((uint)data[tail + 2]) << 16;
                hResult ^= ((uint)data[tail + 1]) << 8;
                hResult ^= data[tail];
                hResult *= m1;
                break;
            case 2:
                hResult ^= ((uint)data[tail + 1]) << 8;
                hResult ^= data[tail];
                hResult *= m1;
                break;
            case 1:
                hResult ^= data[tail];
                hResult *= m1;
                break;
        }
        // The final shifts and multiply spread the last bytes' influence across all 32 bits.
        hResult ^= hResult >> 13;
        hResult *= m1;
        hResult ^= hResult >> 15;
        return hResult;
    }
}
