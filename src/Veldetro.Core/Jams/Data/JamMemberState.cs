/*
 * States stored on a jam member; zero, None, is the unset default.
 */
namespace Veldetro.Core.Jams.Data;

public enum JamMemberState
{
    None = 0,
    Joined,
    Connected,
    Disconnected,
    Left,
}
