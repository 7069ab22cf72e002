/*
 * Drives one card view, showing its title on the select button, a cover image loaded
 * asynchronously and an about label shown only while hovered. A click anywhere on the card, or on
 * its select button, raises OnSelectedItem with the card's data. That event also carries the
 * optional callback passed in. RenderData refreshes all three elements from ItemData.
 */
using System;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Lib;
using Lib.Behaviours;
using Lib.UI;
using ZCore.Data;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.CardGrid
{
    public class CardItemController<T> : TuneUiItemController<T> where T : ICardItem
    {
        public UnityEvent<T> OnSelectedItem = new ();
        readonly Button _selectBtn;
        readonly Label _aboutLbl;
        readonly Image _coverImg;

        public CardItemController(IZContext context, VisualElement root, T item = default, Action<T> callback = null) : base(context, root)
        {
            _selectBtn = Q<Button>("selectBtn");
            _aboutLbl = Q<Label>("aboutLbl");
            _coverImg = Q<Image>("coverImg");

            // The image load is fire-and-forget, so the constructor does not wait for it and
            // RenderData starts a new load for each render.
            SetCardImage(_coverImg, item).Forget();

            ItemData = item;
            Root.style.width = GlobalStyles.CardSizeBordered;

            if (callback != null) OnSelectedItem.AddListener(v => callback(v)); 
            root.RegisterCallback<PointerEnterEvent>(OnHover);
            root.RegisterCallback<PointerLeaveEvent>(OnHoverOut);
            root.RegisterCallback<ClickEvent>(OnClick);
            AddButtonCallback(_selectBtn, OpenItem);
        }

        private void OnClick(ClickEvent evt)
        {
            // The select button already calls OpenItem through its own callback, so a click
            // targeted at it is skipped here to avoid raising the event twice.
            if (evt.target != _selectBtn) OpenItem();
        }

        private void OnHover(PointerEnterEvent evt) 
        {
            // An empty about text keeps the label hidden even while the pointer is over the card.
            VisualElements.SetDisplayVisible(_aboutLbl, _aboutLbl.text.Length > 0);
        }

        private void OnHoverOut(PointerLeaveEvent evt) 
        {
            VisualElements.SetDisplayVisible(_aboutLbl, false);
        }
        
        /// <summary>
        /// Builds its view from the app-wide theme's song card template, so this overload needs
        /// TuneUnityApp.Singleton to be set.
        /// </summary>
        public CardItemController(IZContext context, T item = default, Action<T> callback = null) : this(context, TuneUnityApp.Singleton.Theme.SongCardTemplate.Instantiate(), item, callback)
        {

        }

        private void OpenItem()
        {
            // Clicking a card that has no data only logs a warning, and listeners are not called.
            if (ItemData == null)
            {
                ZContexts.Warning(Log, "[ITEM] {t} had no data to click", this);
                return;
            }
            OnSelectedItem.Invoke(ItemData);
        }

        public override void RenderData()
        {
            base.RenderData();
            _selectBtn.text = ItemData?.Title;
            SetCardImage(_coverImg, ItemData).Forget();
            _aboutLbl.text = ItemData?.About;
        }
    }
}
