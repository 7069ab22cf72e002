/*
 * Base for row controllers; ListController creates one per row and sets its ItemData.
 */
using IZ.Core.Contexts;

using UnityEngine.UIElements;

namespace Lib.Behaviours
{
	public abstract class ListItemController<TItem> : TuneUiItemController<TItem>
	{
		protected ListItemController(IZContext context, VisualElement root)
			: base(context, root)
		{
		}
	}
}
