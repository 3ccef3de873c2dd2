namespace Mitalia.Services;

/// <summary>
/// A recording that failed while running, with the recorder's error text.
/// </summary>
public class VideoRecordingFailedEventArgs : EventArgs
{
    public string Error { get; }

    public VideoRecordingFailedEventArgs(string error)
    {
        Error = error;
    }
}
