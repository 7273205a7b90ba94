/// <summary>
/// A parsed headset sensor report.
/// </summary>
internal sealed class ff {
    public TrackingFrame aue;
}

/// <summary>
/// Parses the headset's sensor HID report (little-endian): byte 0 buttons (0x02 volume up, 0x04
/// volume down, 0x08 mute), byte 2 volume, byte 8 status (0x01 worn), then two sample sets at
/// 16 and 32, each a 24-bit microsecond tick in a 32-bit field, gyro X/Y/Z and accelerometer
/// X/Y/Z as 16-bit values. The accelerometer holds 12 significant bits at the top of its field,
/// so a shift by 4 gives 1024 counts per g; the gyro counts 16.4 per degree per second.
/// </summary>
internal static class gl {
    public static ff bqg(byte[] report) {
        ff result = new ff();
        result.aue.aef = report[2];
        result.aue.aei = (report[0] & 0x08) != 0;
        result.aue.aeg = (report[8] & 0x01) != 0;

        result.aue.absoluteTime = Tick(report, 16);
        result.aue.leftGyroX = Int16(report, 20);
        result.aue.leftGyroY = Int16(report, 22);
        result.aue.leftGyroZ = Int16(report, 24);
        result.aue.leftAccelX = (short)(Int16(report, 26) >> 4);
        result.aue.leftAccelY = (short)(Int16(report, 28) >> 4);
        result.aue.leftAccelZ = (short)(Int16(report, 30) >> 4);

        result.aue.absoluteTimeRight = Tick(report, 32);
        result.aue.rightGyroX = Int16(report, 36);
        result.aue.rightGyroY = Int16(report, 38);
        result.aue.rightGyroZ = Int16(report, 40);
        result.aue.rightAccelX = (short)(Int16(report, 42) >> 4);
        result.aue.rightAccelY = (short)(Int16(report, 44) >> 4);
        result.aue.rightAccelZ = (short)(Int16(report, 46) >> 4);
        return result;
    }

    private static short Int16(byte[] b, int at) {
        return (short)(b[at] | (b[at + 1] << 8));
    }

    private static ulong Tick(byte[] b, int at) {
        return (ulong)(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16));
    }
}
