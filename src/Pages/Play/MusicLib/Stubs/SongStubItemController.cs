/*
 * Renders one SongStub list row by writing the stub's title into the row's "name" label. A row
 * without item data keeps its current text.
 */
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Songs.Seeds.Stubs;
using UnityEngine.UIElements;

namespace Pages.Play.MusicLib.Stubs
{
    public class SongStubItemController : ListItemController<SongStub>
    {
        private readonly Label _nameLabel;

        public SongStubItemController(IZContext context, VisualElement visualElement) : base(context, visualElement)
        {
            _nameLabel = visualElement.Q<Label>("name");
        }

        public override void RenderData()
        {
            if(ItemData == null) return;
            _nameLabel.text = Item.Title;
        }
    }
}
