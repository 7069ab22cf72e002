/*
 * Serves a read-only query that returns a jam by its key to callers under the VirtualUser policy.
 * It delegates the lookup to JamMutation.LoadSession with false and passes the key along to
 * Result.
 */
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Jams;

public class JamQuery : ZQueryBase
{
    public JamQuery(IZContext context) : base(context)
    {
    }

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JamSession> GetJamSession(string key) =>
        Result<JamSession>(nameof(GetJamSession), _ => JamMutation.LoadSession(Context, key, false), key);
}
