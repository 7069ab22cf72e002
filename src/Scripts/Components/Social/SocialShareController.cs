/*
 * Wires four share buttons to one Share method, each passing its network name. Share logs the
 * network and the link, then opens the Shareable's link for that network through
 * Application.OpenURL. Shareable is assigned after construction and may be null, in which case
 * clicks only log.
 */
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Sitemap;
using UnityEngine;
using UnityEngine.UIElements;

namespace Components.Social
{
    public class SocialShareController : TuneUiController
    {
        public SocialShareable Shareable { get; set; }

        public SocialShareController(
            IZContext context,
            VisualElement root)
            : base(context, root)
        {
            AddButtonCallback(this.Q<Button>("linkedin"), () =>
            {
                Share("linkedin");
            });
            AddButtonCallback(this.Q<Button>("facebook"), () =>
            {
                Share("facebook");
            });
            AddButtonCallback(this.Q<Button>("twitter"), () =>
            {
                Share("twitter");
            });
            AddButtonCallback(this.Q<Button>("reddit"), () =>
            {
                Share("reddit");
            });
        }

        private void Share(string to)
        {
            // The log line runs before the null check, so clicks are recorded even when there is
            // nothing to share.
            ZContexts.Information(Log, "[SHARE] {to} => {url}", to, Shareable?.GetShareHref(to));
            if (Shareable == null) return;
            Application.OpenURL(Shareable.GetShareHref(to));
        }
    }
}
