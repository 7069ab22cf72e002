/*
 * Wraps a dropdown that lists an "Any" entry followed by every key signature from the circle of
 * fifths. It maps the dropdown index back to a KeySignature, or to null for "Any". Changes are
 * raised through OnKeySignatureChanged.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Intervals;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.Music
{
    public class KeySignatureController : TuneUiController
    {
        private readonly DropdownField _keyDropdown;
        private readonly List<string> _extraChoices = new List<string>() { "Any" };

        /// <summary>
        /// Indexes below the count of extra choices mean "Any" and give null. Index 3, for example,
        /// maps to KeySignatures[2].
        /// </summary>
        public KeySignature CurrentKeySignature => _keyDropdown.index < _extraChoices.Count ? null : KeySignatures[_keyDropdown.index - _extraChoices.Count];
        public readonly List<KeySignature> KeySignatures;
        public readonly UnityEvent<KeySignature> OnKeySignatureChanged = new();

        public KeySignatureController(IZContext context, VisualElement root, KeySignature selected = null) : base(context, root)
        {
            _keyDropdown = Q<DropdownField>("keyDropdown");
            KeySignatures = CircleOfFifths.GetKeySignatures();

            _keyDropdown.choices = _extraChoices.Union(KeySignatures.Select(c => c.GetShortName(" "))).ToList();

            // Starts on "Any". A selected key that is not found also falls back to "Any". A key
            // that is found is shifted past the extra entries.
            var selectedIdx = 0;
            if (selected != null)
            {
                selectedIdx = KeySignatures.FindIndex(s => s.IsSameKey(selected));
                if (selectedIdx < 0) selectedIdx = 0;
                else selectedIdx += _extraChoices.Count;
            }

            // Sets the initial value without notifying, so listeners are not called during
            // construction.
            _keyDropdown.SetValueWithoutNotify(_keyDropdown.choices[selectedIdx]);
            _keyDropdown.RegisterValueChangedCallback(OnInstrumentCategoryChanged);
        }

        void OnInstrumentCategoryChanged(ChangeEvent<string> evt)
        {
            OnKeySignatureChanged.Invoke(CurrentKeySignature);
        }
    }
}
