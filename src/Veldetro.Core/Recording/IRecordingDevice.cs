namespace Veldetro.Core.Recording;

/// <summary>
/// A device notes are recorded from, known to the server as one of the user's instruments.
/// </summary>
public interface IRecordingDevice
{
    string UserInstrumentId { get; }
}
