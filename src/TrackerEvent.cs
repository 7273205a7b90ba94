/// <summary>
/// Lists the two tracker events, Calibrate and Recenter.
/// </summary>
public enum TrackerEvent {
    Calibrate,
    Recenter
}
