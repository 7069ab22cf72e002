/*
 * Supplies layout sizes that switch between a mobile and a desktop value, and adds a TextField
 * extension that runs an action when Enter is pressed. Because IsMobile is fixed to false, every
 * size resolves to its desktop value.
 */
using UnityEngine;
using UnityEngine.UIElements;
using Lib.Behaviours;
using System;

namespace Lib.UI
{
    public static class GlobalStyles
    {
        public static int GapSm => IsMobile ? 4 : 6;
        public static int GapMd => IsMobile ? 6 : 10;
        public static int CardSize => IsMobile ? 108 : 292;
        public static int CardSizeBordered => CardSize + 4;
        public static int BtnDiaMd => IsMobile ? 28 : 48;
        /// <summary>
        /// On desktop this is 292 + 4 + 48 = 344.
        /// </summary>
        public static int CardHeightButton => CardSizeBordered + BtnDiaMd;
        public static bool IsMobile => false;
    }

    public static class TextFields
    {
        public static void RegisterEnterAction(this TextField textField, Action onEnter, bool stopPropagation = true)
        {
            textField.RegisterCallback<KeyDownEvent>(evt =>
            {
                // Both the main Return key and the keypad Enter key trigger the action.
                if (evt.keyCode is KeyCode.Return or KeyCode.KeypadEnter)
                {
                    onEnter();
                    if (stopPropagation)
                        evt.StopPropagation();
                }
            });
        }
    }
}
