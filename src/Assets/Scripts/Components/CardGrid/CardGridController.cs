/*
 * Closes the generic masonry grid over card items, so each cell is a CardItemController and rows
 * are laid out by MasonryController.
 */
using Lib.Behaviours;
using Lib.UI;
using ZCore.Data;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.CardGrid
{
    public class CardGridController<T> : MasonryController<T, CardItemController<T>> where T : ICardItem
    {
        public CardGridController(IDataControllerFactory<T, CardItemController<T>> creator, ListView root) : base(creator, root)
        {
        }
    }
}
