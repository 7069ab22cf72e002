/*
 * Lists connected instrument devices whose category is known, and keeps at most one configuration
 * popup open. Device ready, disconnect and volume events from the instrument service each trigger
 * a full re-render, which reloads the device list before the base list draws it. Opening a config
 * first closes any previous one. Each new config controller reuses the same instrumentConfig
 * element.
 */
using System;
using System.Linq;
using Audio.Instruments;
using Components.Popups;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;
using Veldetro.Core.Users.Instruments;

namespace Pages.Account.HardwareSettings.Instruments
{
	public class InstrumentListController : ListController<InstrumentDevice, InstrumentSelectionController>
	{
		private readonly VisualElement _instrumentConfig;
		private InstrumentConfigController _instrumentConfigController;
		private Popup _configPopup;

		public InstrumentListController (IZContext context, ListView list, Action<InstrumentDevice> callback, VisualElement instrumentConfig) 
			: base (context, list, callback)
		{
			_instrumentConfig = instrumentConfig;
			// Starts hidden.
			_instrumentConfig.SetDisplayHidden(true);
			Tune.AudioVideo.Instruments.OnDeviceReady.AddListener(OnDeviceChange);
			Tune.AudioVideo.Instruments.OnDeviceDisconnected.AddListener(OnDeviceChange);
			Tune.AudioVideo.Instruments.OnDeviceVolumeChanged.AddListener(OnDeviceChange);
		}

		private void OnDeviceChange (InstrumentDevice device) { RenderData(); }
		
		public void CloseConfig ()
		{
			// Null-safe on both fields, so it can run with no popup open. It runs when the
			// config's own close button is clicked and again before every new config is opened.
			_configPopup?.OnClickedClose();
			_configPopup = null;
			_instrumentConfigController?.Dispose();
			_instrumentConfigController = null;
		}

		public Popup OnClickedConfig(InstrumentDevice instrument)
		{
			// Closing first disposes the previous config controller and releases its subscriptions
			// before a new one binds to the shared element.
			CloseConfig();
			_instrumentConfigController = new InstrumentConfigController(this, _instrumentConfig, instrument);
			// The popup is returned so callers can await its closing, as each row does.
			return _configPopup = Tune.AppFlow.Popups.ShowPopup(instrument.Instrument.DisplayName, _instrumentConfigController);
		}

		public override void RenderData ()
		{
			LoadDevices();
			base.RenderData();
		}

		private void LoadDevices ()
		{
			// Devices of category Unknown are left out of the list.
			var devices = Tune.AudioVideo.Instruments.ConnectedDevices
				.Where(d => d.Instrument.Category != DeviceCategory.Unknown)
				.ToList();

			// The doubled braces in the interpolated string produce the literal placeholder
			// "{devices}", which is filled with the device keys.
			ZContexts.Debug(Log, $"[DEVICES] {{devices}}", devices.Select(d => d.Instrument.DeviceKey));
			
			Items = devices;
		}

		/// <summary>
		/// Asks the service to refresh before reading the devices. Unlike RenderData, this only
		/// replaces Items and does not call base.RenderData.
		/// </summary>
		public async UniTask ReLoadDevices()
		{
			await Tune.AudioVideo.Instruments.Refresh(false);
			LoadDevices();
		}

		protected override InstrumentSelectionController CreateController (VisualElement container)
			=> new (this, container);

		public override void Dispose ()
		{
			Tune.AudioVideo.Instruments.OnDeviceReady.RemoveListener(OnDeviceChange);
			Tune.AudioVideo.Instruments.OnDeviceDisconnected.RemoveListener(OnDeviceChange);
			Tune.AudioVideo.Instruments.OnDeviceVolumeChanged.RemoveListener(OnDeviceChange);
			_instrumentConfigController?.Dispose();
			base.Dispose();
		}
	}
}
