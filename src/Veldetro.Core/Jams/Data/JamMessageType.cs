/*
 * Kinds of jam message; zero, None, is the unset default.
 */
namespace Veldetro.Core.Jams.Data;

public enum JamMessageType
{
    None = 0,
    MemberJoined,
    MemberUpdated,
    MemberLeft,
    SessionClosed,
}
