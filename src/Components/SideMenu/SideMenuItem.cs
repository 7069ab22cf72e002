/*
 * A serializable side-menu entry set up in the Unity inspector. It holds a label, an icon texture,
 * a disabled flag and a target screen. GetDeepLink prefers an explicit path and otherwise uses the
 * screen page's link. IconSprite builds a sprite from the whole texture the first time it is read,
 * then reuses it.
 */
using System;
using Components.Screens;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Sitemap;
using UnityEngine;
using IItemizable = IZ.Core.Data.IItemizable;

namespace Components.SideMenu
{
    [Serializable]
    public class SideMenuItem : IItemizable
    {
        [SerializeField] public string Name;
        [SerializeField] public Texture2D Icon;
        [SerializeField] public bool Disabled;
        [SerializeField] public TuneScreen Screen;
        [SerializeField] public string DeepLinkPath = "";

        private Sprite _icon;

        /// <summary>
        /// A blank or whitespace DeepLinkPath falls back to the screen's page link.
        /// </summary>
        public TuneDeepLink GetDeepLink(IZContext context) =>
            !string.IsNullOrWhiteSpace(DeepLinkPath)
                ? TuneDeepLink.FromPath(context, DeepLinkPath)
                : Screen.Page.GetTuneDeepLink();

        /// <summary>
        /// Covers the full texture with the pivot at the origin, and is cached after the first
        /// call.
        /// </summary>
        public Sprite IconSprite => _icon ??
                                    (_icon = Sprite.Create(Icon,
                                        new Rect(0.0f, 0.0f, Icon.width, Icon.height),
                                        Vector2.zero));

        public string ItemId => Name;
    }
}
