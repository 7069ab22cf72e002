/*
 * One row of the instrument list. It shows the device name, its synth's ItemId and a volume icon.
 * Any of three buttons opens the config popup, and the row re-renders once that popup closes so
 * edits made there show up.
 */
using System;
using Components.Popups;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;

namespace Pages.Account.HardwareSettings.Instruments
{
	public class InstrumentSelectionController : ListItemController<Audio.Instruments.InstrumentDevice>
	{
		private readonly InstrumentListController _controller;
		private readonly Label _nameLabel;
		private readonly Button _synthBtn;
		private readonly Button _configBtn;
		private readonly Button _configBtnMuted;
		private readonly VisualElement _volMuteIcon;
		private readonly VisualElement _volLowIcon;
		private readonly VisualElement _volFullIcon;

		public override void RenderData ()
		{
			// Rows can exist without bound data; nothing is drawn until an item is set.
			if (ItemData == null) return;
			var synth = Item.Instrument.Synthesizer ?? Tune.Me.SynthDefCache.DefaultForInstrumentCategory(Item.Instrument.InstrumentCategory);
			
			_nameLabel.text = Item.Instrument.DisplayName;
			_synthBtn.text = synth.ItemId;
			// Exactly one icon shows for any volume: 0 or below shows mute, 30 shows low (range
			// 1–49), and 50 or above shows full.
			_volMuteIcon.SetDisplayHidden(Item.Instrument.Volume > 0);
			_volLowIcon.SetDisplayHidden(Item.Instrument.Volume <= 0 || Item.Instrument.Volume >= 50);
			_volFullIcon.SetDisplayHidden(Item.Instrument.Volume < 50);
		}

		private async UniTask UpdateItem ()
		{
			// Waits for the popup to close, then redraws with the instrument's updated settings.
			await _controller.OnClickedConfig(Item).WaitForClose();
			RenderData();
		}
		
		private void OnClickedConfig () { UpdateItem().Forget(); }

		public InstrumentSelectionController (InstrumentListController controller, VisualElement visualElement) 
			: base (controller.Context, visualElement)
		{
			_controller = controller;
			_nameLabel = visualElement.Q<Label>("name");
			_synthBtn = visualElement.Q<Button>("synthBtn");
			_configBtn = visualElement.Q<Button>("configBtn");
			_configBtnMuted = visualElement.Q<Button>("configBtnMuted");

			// The volume icons are looked up inside the synth button, not the row root.
			_volMuteIcon = _synthBtn.Q("volMuteIcon");
			_volLowIcon = _synthBtn.Q("volLowIcon");
			_volFullIcon = _synthBtn.Q("volFullIcon");
			
			// All three buttons share one handler, and Dispose removes each of them.
			_configBtn.clicked += OnClickedConfig;
			_configBtnMuted.clicked += OnClickedConfig;
			_synthBtn.clicked += OnClickedConfig;
		}

		public override void Dispose ()
		{
			_configBtn.clicked -= OnClickedConfig;
			_configBtnMuted.clicked -= OnClickedConfig;
			_synthBtn.clicked -= OnClickedConfig;
			base.Dispose();
		}
	}
}
