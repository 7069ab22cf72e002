using IZ.Core.Data;

namespace Veldetro.Core.Jams.Data;

/// <summary>
/// The jam a user joined, and the member they joined as.
/// </summary>
public class JoinedJamSession : TransientObject
{
    public JamSession Session { get; set; }

    public JamMember Member { get; set; }
}
