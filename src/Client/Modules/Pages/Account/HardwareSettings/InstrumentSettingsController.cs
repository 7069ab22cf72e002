/*
 * Account sub-page for instruments. It hosts the device list controller and a refresh button.
 */
using Audio.Instruments;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Sitemap.Account;
using UnityEngine.UIElements;

namespace Pages.Account.HardwareSettings.Instruments 
{

	public class InstrumentSettingsController : AccountScreenSubPageController<InstrumentsAccountPage>
	{
		private readonly Button 						_refreshButton;
		private readonly InstrumentListController 		_deviceList;

		public InstrumentSettingsController (AccountScreen context, VisualElement root, VisualElement instrumentConfig, int tabIdx = -1) 
			: base(context, root, tabIdx)
		{
			// The list gets no selection callback. The config element is passed through for the
			// list's popups.
			_deviceList = AddController<InstrumentListController>(new (Context, this.Q<ListView>("deviceList"), callback: null, instrumentConfig));
			_refreshButton = this.Q<Button>("refreshDevicesBtn");
			// Refresh calls this page's RenderData rather than the list's ReLoadDevices, so it
			// does not ask the instrument service to refresh itself.
			_refreshButton.clicked += RenderData;
			_refreshButton.SetEnabled(true);
		}

		public override void Dispose ()
		{
			_refreshButton.clicked -= RenderData;
			base.Dispose();
		}
	}
}
