/*
 * Asks the user to pick an input device. SelectInstrument renders either the device prompt or the
 * missing-device panel, starts the instrument listener, and optionally offers the virtual
 * keyboard. It then waits for the listener to finish, for cancellation, or for the virtual prompt
 * to be passed. It resolves to the selected device's MIDI input, which also becomes the current
 * instrument, or to a new virtual MIDI input device. It resolves to null when hidden mid-wait or
 * when no device was chosen and virtual input is disallowed. Hiding the controller sets the cancel
 * flag and stops the listener.
 */
using System.Collections.Generic;
using System.Linq;
using Audio.Instruments;
using Audio.Midi;
using Audio.Midi.VirtualKeyboard;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Midi.Recording;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Pages.Play.Prompts
{
    public class SelectInstrumentController : TuneUiController
    {
        /// <summary>
        /// Set by OnBecameHidden and cleared at the start of each SelectInstrument call.
        /// </summary>
        private bool _cancelled = false;
        
        private List<InstrumentDevice> _validInstruments = new();
        private readonly VisualElement _prompt;
        private readonly VisualElement _missing;
        private readonly VisualElement _virtual;
        private readonly Button _virtualBtn;
        private readonly ListenForAnyInstrument _instrumentListener;

        public SelectInstrumentController(IZContext context, VisualElement root) : base(context, root)
        {
            _prompt = Q<VisualElement>("prompt");
            _missing = Q<VisualElement>("missing");
            _virtual = Q<VisualElement>("virtual");
            _virtualBtn = Q<Button>("virtualBtn");
            _instrumentListener = new ListenForAnyInstrument(Tune);
            AddButtonCallback(Q<Button>("missingBtn"), OnClickedMissing);
        }

        private void OnClickedMissing()
        {
            Tune.AppFlow.Contact();
        }

        public override void RenderData()
        {
            base.RenderData();
            _validInstruments = Tune.AudioVideo.Instruments.ConnectedMidiDevices;

            // The two checks are complementary, so exactly one of the prompt and the missing panel
            // is displayed.
            _prompt.SetDisplayVisible(_validInstruments.Count > 0);
            _missing.SetDisplayVisible(_validInstruments.Count <= 0);
        }
        
        protected override void OnBecameHidden()
        {
            base.OnBecameHidden();
            _cancelled = true;
            _instrumentListener.Stop();
        }

        public async UniTask<IRecordingInputDevice> SelectInstrument(bool allowVirtual = true)
        {
            RenderData();
            // Reset here because an earlier hide leaves the flag true.
            _cancelled = false;
            _instrumentListener.SelectDevice();
            _virtual.SetDisplayVisible(allowVirtual);
            if(allowVirtual)
            {
                Tune.AppFlow.VirtualKeyboard.ShowNextPrompt().Forget();
            }
            try
            {
                // When allowVirtual is false, the keyboard prompt is never started and is ignored
                // in the condition.
                await UniTask.WaitUntil(() =>
                    _instrumentListener.HasFinishedPressing ||
                    _cancelled ||
                    allowVirtual && Tune.AppFlow.VirtualKeyboard.NextPromptPassed);
            }
            finally
            {
                // Runs even if the wait throws, so the keyboard is closed and the listener stopped
                // on every exit.
                Tune.AppFlow.VirtualKeyboard.Close();
                _instrumentListener.Stop();
            }
            // Cancellation wins even if a device was selected before the hide.
            if(_cancelled)
                return null;

            if(_instrumentListener.SelectedDevice != null)
            {
                Tune.AudioVideo.Instruments.CurrentInstrument = _instrumentListener.SelectedDevice;
                return _instrumentListener.SelectedDevice.MidiInputDevice;
            }
            // Reached when the wait ended without a selected device.
            if(allowVirtual == false)
                return null;
            
            // Reached when virtual input is allowed and no physical device was chosen, including
            // when the virtual prompt was passed.
            return new UnityVirtualMidiInputDevice(Tune);
        }

        public override void Dispose()
        {
            _instrumentListener.Dispose();
            base.Dispose();
        }
    }
}
