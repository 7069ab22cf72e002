/*
 * Drives the side navigation menu. It shows a list of configured items, highlights the item for
 * the current screen, and opens an item's deep link when it is clicked. The visible items are
 * recomputed from Items on every access. Items that are disabled are dropped. Items whose screen
 * needs admin rights are dropped unless the current user's role is at least Dev. The list rows and
 * the selection index both come from this same filtered list. The menu starts hidden and hides
 * again after each click.
 */
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Zenject;
using UnityEngine;
using UnityEngine.UIElements;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Components.SideMenu
{
    public class SideMenuController : TuneUiBehaviour
    {
        public List<SideMenuItem> Items = new List<SideMenuItem>();

        private SideMenuListController _listController;
        private Label _versionLabel;

        /// <summary>
        /// A new filtered list is built on each access, so it follows changes to the signed-in
        /// user.
        /// </summary>
        private List<SideMenuItem> MenuItems =>
            Items
                .Where(i => !i.Disabled)
                .Where(i => !i.Screen.AdminRequired ||
                            (Tune.Me.CurrentUser != null && Tune.Me.CurrentUser.Role >= Veldetro.Core.Users.TuneUserRole.Dev))
                .ToList();
        
        /// <summary>
        /// The menu starts hidden until something shows it.
        /// </summary>
        protected override bool DefaultHidden => true;

        [Inject]
        public void Constructor(Pages.AppFlow flow)
        {
            gameObject.SetActive(true);
        }
        
        protected override void InflateUI()
        {
            _listController = new SideMenuListController(Context, this.Q<ListView>("list"),
                OnClickedMenuItem, MenuItems.ToArray());
            _versionLabel = this.Q<Label>("version");
        }

        public void OnScreenChanged(TuneScreen screen)
        {
            // Selection is skipped until the list controller exists, since InflateUI creates it.
            if(IsInflated)UpdateSelection(screen);
        }
        
        private void UpdateSelection(TuneScreen screen)
        {
            // The index refers to the filtered MenuItems, which matches the rows restored in
            // RenderData. A null screen or a screen missing from the menu clears the selection.
            int selectonIndex = screen == null
                ? -1
                : MenuItems.FindIndex(i => i.Screen == screen);

            if (selectonIndex >= 0)
            {
                _listController.Root.SetSelectionWithoutNotify(new List<int>() { selectonIndex });
            }
            else
            {
                _listController.Root.ClearSelection();
            }
        }

        /// <summary>
        /// Opens the item's link without awaiting it, then hides the menu.
        /// </summary>
        private void OnClickedMenuItem(SideMenuItem menuItem)
        {
            Navigator.AppFlow.OpenLink(menuItem.GetDeepLink(Context)).Forget();
            IsHidden = true;
        }

        protected override void RenderData()
        {
            base.RenderData();
            // Rebuilds the rows from the current filter so that role changes appear on the next
            // render.
            _listController.RestoreList(MenuItems);
            var smv = Tune.Install.SemVer;
            // Shows the semantic version as major.minor.patch followed by its build metadata after
            // a '#'.
            _versionLabel.text = $"v{smv.Major}.{smv.Minor}.{smv.Patch} #{smv.Metadata}";
        }
    }
}
