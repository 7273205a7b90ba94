/// <summary>
/// A parsed headset sensor report.
/// </summary>
internal sealed class SensorReport {
    public TrackingFrame frame;
}

/// <summary>
/// Parses the headset's sensor HID report (little-endian): byte 0 buttons (0x02 volume up, 0x04
/// volume down, 0x08 mute), byte 2 volume, byte 8 status (0x01 worn), then two sample sets at
/// 16 and 32, each a 24-bit microsecond tick in a 32-bit field, gyro X/Y/Z and accelerometer
/// X/Y/Z as 16-bit values. The accelerometer holds 12 significant bits at the top of its field,
/// so a shift by 4 gives 1024 counts per g; the gyro counts 16.4 per degree per second.
/// </summary>
internal static class SensorReportParser {
    public static SensorReport Parse(byte[] report) {
        SensorReport result = new SensorReport();
        result.frame.volume = report[2];
        result.frame.muteHeld = (report[0] & 0x08) != 0;
        result.frame.worn = (report[8] & 0x01) != 0;

        result.frame.absoluteTime = Tick(report, 16);
        result.frame.leftGyroX = Int16(report, 20);
        result.frame.leftGyroY = Int16(report, 22);
        result.frame.leftGyroZ = Int16(report, 24);
        result.frame.leftAccelX = (short)(Int16(report, 26) >> 4);
        result.frame.leftAccelY = (short)(Int16(report, 28) >> 4);
        result.frame.leftAccelZ = (short)(Int16(report, 30) >> 4);

        result.frame.absoluteTimeRight = Tick(report, 32);
        result.frame.rightGyroX = Int16(report, 36);
        result.frame.rightGyroY = Int16(report, 38);
        result.frame.rightGyroZ = Int16(report, 40);
        result.frame.rightAccelX = (short)(Int16(report, 42) >> 4);
        result.frame.rightAccelY = (short)(Int16(report, 44) >> 4);
        result.frame.rightAccelZ = (short)(Int16(report, 46) >> 4);
        return result;
    }

    private static short Int16(byte[] b, int at) {
        return (short)(b[at] | (b[at + 1] << 8));
    }

    private static ulong Tick(byte[] b, int at) {
        return (ulong)(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16));
    }
}
