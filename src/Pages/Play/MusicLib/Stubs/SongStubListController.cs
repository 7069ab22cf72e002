/*
 * Binds SongStub items to a ListView, creating a SongStubItemController per row container and
 * passing the callback to the base list controller.
 */
using System;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.Songs.Seeds.Stubs;
using UnityEngine.UIElements;

namespace Pages.Play.MusicLib.Stubs
{
    public class SongStubListController : ListController<SongStub, SongStubItemController>
    {
        public SongStubListController(IZContext context, ListView list, Action<SongStub> callback) : base(context, list, callback)
        {
        }

        protected override SongStubItemController CreateController(VisualElement container)
        {
            return new SongStubItemController(Context, container);
        }
    }
}
