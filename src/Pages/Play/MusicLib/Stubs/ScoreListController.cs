/*
 * Binds Score items to a UI Toolkit ListView, building a ScoreItemController for each row
 * container and handing the callback to the base list controller.
 */
using System;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Songs.Seeds.Stubs;
using Veldetro.Core.Songs.Scores;
using UnityEngine.UIElements;

namespace Pages.Play.MusicLib.Stubs
{
    public class ScoreListController : ListController<Score, ScoreItemController>
    {
        public ScoreListController(IZContext context, UnityEngine.UIElements.ListView list, Action<Score> callback) : base(context, list, callback)
        {
        }

        protected override ScoreItemController CreateController(VisualElement container)
        {
            return new ScoreItemController(Context, container);
        }
    }
}
