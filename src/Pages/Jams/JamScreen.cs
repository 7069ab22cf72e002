/*
 * Hosts, joins or leaves a jam session through the jam mutations, either from its buttons or from
 * a deep link whose second and third parts are the verb and the join key. Each attempt, whether it
 * succeeds, fails or does nothing, ends by redrawing the key, the member names and the leave
 * button from Session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Jams;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Jams;
using UnityEngine.UIElements;

namespace Pages.Jams
{
    /// <summary>
    /// A jam session: "jam/host" opens one (its key is shown for others), "jam/join/KEY" joins one, "jam/leave" leaves it.
    /// </summary>
    public class JamScreen : TuneScreen
    {
        public const string HostVerb = "host", JoinVerb = "join", LeaveVerb = "leave";

        private Label _keyLbl;
        private Label _membersLbl;
        private TextField _codeField;
        private Button _leaveBtn;

        public override TuneSitePage Page => Tune.Sitemap.GetPage<JamPage>();

        public override bool RequiresInstruments => true;

        public JamSession Session { get; private set; }

        protected override void InflateUI()
        {
            _keyLbl = Q<Label>("keyLbl");
            _membersLbl = Q<Label>("membersLbl");
            _codeField = Q<TextField>("codeField");
            _leaveBtn = Q<Button>("leaveBtn");
            AddButtonCallback(Q<Button>("hostBtn"), () => Open(HostVerb).Forget());
            // The join button sends the field's text as typed, and Open trims and upper-cases it.
            AddButtonCallback(Q<Button>("joinBtn"), () => Open(JoinVerb, _codeField.value).Forget());
            AddButtonCallback(_leaveBtn, () => Open(LeaveVerb).Forget());
        }

        public override async UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            await base.HandleDeepLink(link, isWebNav);
            // For "jam/join/AB12" the verb is "join" and the code "AB12"; for plain "jam" both are
            // null and the current session is only shown again.
            await Open(link.Parts.ElementAtOrDefault(1), link.Parts.ElementAtOrDefault(2));
        }

        /// <summary>Hosts, joins or leaves a jam (by the verb); with no verb, only shows the current one.</summary>
        public async UniTask Open(string verb = null, string code = null)
        {
            // Activates the screen first, which inflates it, so the labels RenderData writes to
            // exist.
            await Activate();
            var jams = ZContexts.BeginRequest<JamMutation>(Context);
            try
            {
                switch (verb)
                {
                    case HostVerb:
                        Session = await jams.CreateJamSession("jam", Tune.Install, new List<string>()).Execute(ApiFormat.Full);
                        break;
                    // A blank code skips the request; " ab12 " is sent as "AB12".
                    case JoinVerb when !string.IsNullOrWhiteSpace(code):
                        Session = (await jams.JoinJamSession(code.Trim().ToUpperInvariant(), Tune.Install, new List<string>())
                            .Execute(ApiFormat.Full)).Session;
                        break;
                    // Without a session there is nothing to leave, so no request is made; unknown
                    // verbs also fall through.
                    case LeaveVerb when Session != null:
                        await jams.LeaveJamSession(Session.Key).Execute();
                        Session = null;
                        break;
                }
                ZContexts.Information(Log, "[JAM] {verb} {code}: {session}", verb, code, Session);
            }
            catch (Exception e)
            {
                // On failure Session keeps its previous value, and the error's message is shown in
                // a toast.
                ZContexts.Warning(Log, e, "[JAM] {verb} {code} failed", verb, code);
                Tune.AppFlow.Toasts.ShowError("Jam", e.Message);
            }

            RenderData();
        }

        protected override void RenderData()
        {
            base.RenderData();
            _keyLbl.text = Session?.Key ?? "";
            // Members without a name are listed by their id.
            _membersLbl.text = Session == null ? "" : string.Join(", ", Session.Members.Select(m => m.Name ?? m.Id));
            _leaveBtn.SetDisplayVisible(Session != null);
        }
    }
}
