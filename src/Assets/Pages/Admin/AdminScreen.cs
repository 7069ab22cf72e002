/*
 * Admin screen that lists the public synthesizers from the current user's synth definition cache
 * and hosts a form for opening any deep link by path. InflateUI builds both child controllers,
 * RenderData refreshes the list, and Dispose releases both children before the base screen.
 */
using Lib.Behaviours;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Admin;
using Veldetro.Core.Synths;
using UnityEngine.UIElements;



namespace Pages.Admin
{
    public class AdminScreen : TuneScreen
    {
        private SynthTesterListController _synthList;
        private DeepLinkForm _deepLinkForm;
        public override TuneSitePage Page => Tune.Sitemap.GetPage<AdminPage>();

        protected override void RenderData()
        {
            base.RenderData();
            // The list is reassigned and re-rendered on every render pass, so it shows whatever
            // the cache holds at that moment.
            _synthList.Items = Tune.Me.SynthDefCache.PublicSynthesizers;
            _synthList.RenderData();
        }

        protected override void InflateUI()
        {
            _synthList = new SynthTesterListController(Context, Q<ListView>("synthList"), null);
            _deepLinkForm = new DeepLinkForm(Context, Q<VisualElement>("deepLinkContainer"));
        }

        public override void Dispose()
        {
            _deepLinkForm.Dispose();
            _synthList.Dispose();
            base.Dispose();
        }
    }
}
