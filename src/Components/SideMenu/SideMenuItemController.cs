/*
 * Renders one side-menu row by putting the item's name in the "label" element and its icon texture
 * in the "icon" image.
 */
using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Components.SideMenu
{
    public class SideMenuItemController : ListItemController<SideMenuItem>
    {
        private readonly Label _label;
        private readonly Image _image; 
        
        public SideMenuItemController(IZContext context, VisualElement root) : base(context, root)
        {
            _label = root.Q<Label>("label");
            _image = root.Q<Image>("icon");
        }

        /// <summary>
        /// Uses the raw Icon texture rather than IconSprite, and sets both fields before the base
        /// render.
        /// </summary>
        public override void RenderData()
        {
            _label.text = Item.Name;
            _image.image = Item.Icon;
            base.RenderData();
        }
    }
}
