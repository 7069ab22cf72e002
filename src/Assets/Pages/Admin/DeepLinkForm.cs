/*
 * Small admin form that reads a path typed into a text field and, when the open button is pressed,
 * turns it into a deep link and asks the app flow to open it.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Sitemap;
using UnityEngine.UIElements;



namespace Pages.Admin
{
    public class DeepLinkForm : TuneUiController
    {
        private readonly TextField _deepLinkPath;
        private readonly FormController _deepLinkForm;

        public DeepLinkForm(IZContext context, VisualElement root) : base(context, root)
        {
            _deepLinkPath = Q<TextField>("deepLinkPath");
            // The async handler is started with Forget, so the button callback returns at once and
            // the link opens in the background.
            _deepLinkForm = new FormController(Context, Q<Button>("openBtn"), () => OnClickOpenPath().Forget(), _deepLinkPath);
        }

        private async UniTask OnClickOpenPath()
        {
            await Tune.AppFlow.OpenLink(TuneDeepLink.FromPath(Context, _deepLinkPath.text), false);
        }

        public override void Dispose()
        {
            base.Dispose();
            _deepLinkForm.Dispose();
        }
    }
}
