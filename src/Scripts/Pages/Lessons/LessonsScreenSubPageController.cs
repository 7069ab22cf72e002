/*
 * Base for lessons sub-page controllers, keeping a typed `LessonsScreen` reference alongside the
 * screen passed to the base constructor.
 */
using Lib.Behaviours;
using Veldetro.Core.Sitemap.Lessons;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    public class LessonsScreenSubPageController<T> : TuneScreenSubPageController<T> where T : LessonsSubPage
    {
        public readonly LessonsScreen LessonsScreen;

        protected LessonsScreenSubPageController(LessonsScreen screen, VisualElement root)
            : base(screen, root)
        {
            LessonsScreen = screen;
        }
    }
}
