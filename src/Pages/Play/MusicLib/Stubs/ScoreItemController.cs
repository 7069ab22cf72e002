/*
 * Renders one score as a list row: its title, followed by the subtitle in parentheses when the
 * subtitle has visible text, so "Sonata" with subtitle "Allegro" shows "Sonata (Allegro)".
 */
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Songs.Seeds.Stubs;
using UnityEngine.UIElements;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Seeds;
using Veldetro.Core.Time;

namespace Pages.Play.MusicLib.Stubs
{
    public class ScoreItemController : ListItemController<Score>
    {
        private readonly Label _nameLabel;

        public ScoreItemController(IZContext context, VisualElement visualElement) : base(context, visualElement)
        {
            _nameLabel = visualElement.Q<Label>("name");
        }

        public override void RenderData()
        {
            // A row without item data keeps whatever text its label already had.
            if(ItemData == null) return;
            _nameLabel.text = Item.Title;
            if(!string.IsNullOrWhiteSpace(Item.Subtitle))
            {
                _nameLabel.text += $" ({Item.Subtitle})";
            }
        }
    }
}
