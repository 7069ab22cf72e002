/*
 * Turns a set of UI Toolkit text fields and a submit button into a keyboard-friendly form. Enter
 * in a field moves focus to the next field, and Enter in the last field submits only while the
 * button is enabled. ApiFormController builds a FormController on the parent's "submit" button and
 * sends each submission to the parent's SubmitForm. The button stays disabled while that call is
 * awaited and is re-enabled according to its result. Dispose detaches every handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine;
using UnityEngine.UIElements;

namespace Lib.UI
{
    public class ApiFormController : TuneUiController
    {
        public readonly TuneUiController Parent;
        public readonly FormController Form;
        public readonly Button SubmitButton;

        public ApiFormController(TuneUiController parent, params TextField[] textFields) : base(parent.Context, parent.Root)
        {
            Parent = parent;
            SubmitButton = Q<Button>("submit");
            // The click handler starts OnPressedSubmit without awaiting it, and Forget lets it run
            // on its own.
            Form = new FormController(parent.Context, SubmitButton, () => OnPressedSubmit().Forget(), textFields);
        }

        private async UniTask OnPressedSubmit()
        {
            // Starts true so an exception leaves the button enabled; only a false result from
            // SubmitForm keeps it disabled.
            var reEnable = true;
            try
            {
                // Disabling first blocks repeated clicks and Enter-key submits while the request
                // is pending, because OnTextFieldKeyPress checks IsEnabled.
                Form.IsEnabled = false;
                reEnable = await Parent.SubmitForm(this);
            }
            catch (Exception e)
            {
                Parent.OnApiException(e);
            }
            finally
            {
                Form.IsEnabled = reEnable;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            Form.Dispose();
        }
    }

    public class FormController : LogicBase
    {
        private readonly Action _onSubmit;
        public readonly Button SubmitButton;
        private readonly List<TextField> _textFields;
        /// <summary>
        /// The form's enabled state is simply the submit button's own enabledSelf flag.
        /// </summary>
        public bool IsEnabled
        {
            get => SubmitButton.enabledSelf;
            set => SubmitButton.enabledSelf = value;
        }

        public FormController(IZContext context, Button submitButton, Action onSubmit, params TextField[] textFields)
            : base(context)
        {
            SubmitButton = submitButton;
            _onSubmit = onSubmit;
            SubmitButton.clicked += _onSubmit;

            // Copied to a list so IndexOf can find each field's position for Enter navigation.
            _textFields = textFields.ToList();
            for (var i = 0; i < _textFields.Count; i++)
            {
                var textField = _textFields[i];
                textField.multiline = false;
                // Registered for the trickle-down phase, so the handler runs ahead of bubble-phase
                // handlers for the same key.
                textField.RegisterCallback<KeyDownEvent>(OnTextFieldKeyPress, TrickleDown.TrickleDown);
            }
        }

        private void OnTextFieldKeyPress(KeyDownEvent evt)
        {
            if (evt.currentTarget is not TextField textField)
                return;

            var index = _textFields.IndexOf(textField);
            if (index < 0)
                return;

            if (evt.keyCode is KeyCode.Return or KeyCode.KeypadEnter)
            {
                // Example: with three fields, Enter in index 0 or 1 focuses the next field, and
                // Enter in index 2 submits.
                if (index >= _textFields.Count - 1)
                {
                    if (IsEnabled) _onSubmit();
                }
                else
                {
                    _textFields[index + 1].Focus();
                }
            }
        }

        public override void Dispose()
        {
            SubmitButton.clicked -= _onSubmit;

            for (var i = 0; i < _textFields.Count; i++)
            {
                var textField = _textFields[i];
                // The TrickleDown flag must match the one used at registration, or the callback
                // stays attached.
                textField.UnregisterCallback<KeyDownEvent>(OnTextFieldKeyPress, TrickleDown.TrickleDown);
            }

            base.Dispose();
        }
    }
}
