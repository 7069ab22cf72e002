/*
 * Shows the lessons as a card grid, requesting them from the server each time this sub-page
 * becomes visible.
 */
using System;
using System.Linq;
using Components.CardGrid;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Lessons;
using Veldetro.Core.Sitemap.Lessons;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    /// <summary>The lessons ("lessons"): a card a lesson, loaded from the server when shown; a card opens its lesson.</summary>
    public class BrowseLessonsController : LessonsScreenSubPageController<LessonsSubPage>
    {
        private readonly CardGridController<Lesson> _lessons;

        public BrowseLessonsController(LessonsScreen screen, VisualElement root) : base(screen, root)
        {
            _lessons = new CardGridController<Lesson>(screen, Q<ListView>("lessons"));
        }

        protected override void OnBecameVisible()
        {
            base.OnBecameVisible();
            // This call is not awaited, so showing the sub-page does not wait on the request; the
            // grid fills when the request returns.
            LoadLessons().Forget();
        }

        private async UniTask LoadLessons()
        {
            try
            {
                var lessons = await ZContexts.BeginRequest<LessonQuery>(Context).GetLessons().Execute();
                _lessons.SetItems(lessons.ToArray());
            }
            catch (Exception e)
            {
                // On failure the grid keeps whatever items it had, and the error is also passed to
                // OnApiException.
                ZContexts.Warning(Log, e, "[LESSONS] could not load the lessons");
                OnApiException(e);
            }
        }

        public override void Dispose()
        {
            // The grid was created here, not through AddController, so it is disposed here before
            // the base.
            _lessons.Dispose();
            base.Dispose();
        }
    }
}
