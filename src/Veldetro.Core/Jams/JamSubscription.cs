using System;
using System.Linq;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Jams;

public class JamSubscription : ZSubscriptionBase
{
    public JamSubscription(IZContext context) : base(context)
    {
    }

    /// <summary>The jam's next message after the one with the id (its first when none is given); null when there is none yet.</summary>
    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JamMessage> JamSession(string key, string messageId) =>
        Result<JamMessage>(nameof(JamSession), async _ =>
        {
            var session = await JamMutation.LoadSession(Context, key, false);
            var sessionId = session.Id;
            var messages = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<JamMessage>()
                .Filter(m => m.SessionId == sessionId)
                .Fetch(m => m.Member));
            return messages
                .Where(m => messageId == null || string.CompareOrdinal(m.Id, messageId) > 0)
                .OrderBy(m => m.Id, StringComparer.Ordinal)
                .FirstOrDefault();
        }, key, messageId);
}
