/*
 * Builds one button per semitone in the keys container and turns pointer down, up and leave on a
 * button into Press and Release, which raise OnNotePressed and OnNoteReleased. Hint and clickable
 * marks are classes toggled on the buttons. ShowNextPrompt waits for NextPromptPassed, which is
 * set by the next button, by any key press or by Close. The panel starts hidden until one of the
 * Show methods is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Midi.Recording;

namespace Audio.Midi.VirtualKeyboard
{
    /// <summary>
    /// The on-screen piano keyboard: keys pressed and released with the pointer, hint and clickable keys, and a
    /// "next" prompt passed with its button or any key.
    /// </summary>
    public class VirtualKeyboardController : TuneUiController, IVirtualMidiUI
    {
        /// <summary>
        /// The range is inclusive, which gives 37 keys; pitches outside it have no button and are
        /// ignored when keys are marked.
        /// </summary>
        private const int LowestKey = 48, HighestKey = 84;
        private const string HintClass = "hint", ClickableClass = "clickable", PressedClass = "pressed";

        private readonly Dictionary<int, Button> _keys = new();
        /// <summary>
        /// Semitones currently held. This set makes repeated pointer events harmless, so each press
        /// raises one pressed event and one released event.
        /// </summary>
        private readonly HashSet<int> _pressed = new();
        private readonly VisualElement _nextPrompt;
        private readonly Label _keyLabel;

        public VirtualKeyboardController(IZContext context, VisualElement root) : base(context, root)
        {
            _nextPrompt = Q<VisualElement>("nextPrompt");
            _keyLabel = Q<Label>("keyLbl");
            AddButtonCallback(Q<Button>("nextBtn"), OnClickedNext);

            var keys = Q<VisualElement>("keys");
            for (var semitone = LowestKey; semitone <= HighestKey; semitone++)
            {
                var pitch = NotePitch.FromSemitoneNumber(context, semitone);
                var key = new Button { name = "key" + semitone, text = pitch.ToString() };
                key.AddToClassList(NoteNames.IsNatural(pitch.NoteName) ? "whiteKey" : "blackKey");
                // The copy is needed because the for variable is shared by all iterations. Without
                // it, every callback would see 85 after the loop, and 85 has no button.
                var s = semitone;
                key.RegisterCallback<PointerDownEvent>(_ => Press(s));
                key.RegisterCallback<PointerUpEvent>(_ => Release(s));
                // Leaving a key releases it, so dragging off a key does not leave its note held;
                // Release does nothing for a key that is not pressed.
                key.RegisterCallback<PointerLeaveEvent>(_ => Release(s));
                keys.Add(key);
                _keys[semitone] = key;
            }

            _nextPrompt.SetDisplayVisible(false);
            Root.SetDisplayVisible(false);
        }

        public event EventHandler<NotePitch> OnNotePressed;

        public event EventHandler<NotePitch> OnNoteReleased;

        public bool NextPromptPassed { get; private set; }

        private void Press(int semitone)
        {
            if (!_pressed.Add(semitone))
                return;
            _keys[semitone].AddToClassList(PressedClass);
            // Any key press passes the prompt, even when no prompt is shown; ShowNextPrompt clears
            // the flag before it waits.
            NextPromptPassed = true;
            OnNotePressed?.Invoke(this, NotePitch.FromSemitoneNumber(Context, semitone));
        }

        private void Release(int semitone)
        {
            if (!_pressed.Remove(semitone))
                return;
            _keys[semitone].RemoveFromClassList(PressedClass);
            OnNoteReleased?.Invoke(this, NotePitch.FromSemitoneNumber(Context, semitone));
        }

        private void OnClickedNext() => NextPromptPassed = true;

        /// <summary>Shows the keyboard with its "next" prompt until the prompt is passed or the keyboard closed.</summary>
        public async UniTask ShowNextPrompt()
        {
            NextPromptPassed = false;
            _nextPrompt.SetDisplayVisible();
            Root.SetDisplayVisible();
            // The condition is checked once per frame. The wait also ends if IsVisible turns
            // false, and the keyboard itself stays shown afterwards.
            await UniTask.WaitUntil(() => NextPromptPassed || !IsVisible);
            _nextPrompt.SetDisplayVisible(false);
        }

        public void ShowClickableNotes(params NotePitch[] pitches)
        {
            SetKeyClass(ClickableClass, pitches);
            Root.SetDisplayVisible();
        }

        /// <summary>Shows the keyboard with the keys of these notes marked, and the key they are in.</summary>
        public void ShowHintNotes(KeySignature key, params NotePitch[] pitches)
        {
            SetKeyClass(HintClass, pitches);
            _keyLabel.text = key?.ToString() ?? "";
            Root.SetDisplayVisible();
        }

        public void ClearHintNotes()
        {
            SetKeyClass(HintClass);
            _keyLabel.text = "";
        }

        private void SetKeyClass(string className, params NotePitch[] pitches)
        {
            // Each call replaces the marking. With pitches at semitones 60 and 64, only those two
            // keys get the class and all others lose it, so calling with no pitches clears it
            // everywhere.
            var semitones = pitches.Select(p => (int)p.ToSemitoneNumber()).ToHashSet();
            foreach (var (semitone, key) in _keys)
                key.EnableInClassList(className, semitones.Contains(semitone));
        }

        /// <summary>Hides the keyboard and releases its keys; a prompt waiting for the next key ends (quitting play closes it).</summary>
        public void Close()
        {
            // Set first so that a pending ShowNextPrompt finishes.
            NextPromptPassed = true;
            // Copied because Release removes from the set while the loop runs; each held key still
            // raises OnNoteReleased.
            foreach (var semitone in _pressed.ToList())
                Release(semitone);
            SetKeyClass(ClickableClass);
            ClearHintNotes();
            _nextPrompt.SetDisplayVisible(false);
            Root.SetDisplayVisible(false);
        }
    }
}
