/*
 * Hosts the lessons section. The screen shows either the lesson browser or a single lesson,
 * according to the deep-link sub page. `GetSubPage` resolves link parts after the first into a
 * preview, step or completion sub page. `SetCurrentSubPageVisible` then hands the lesson to
 * `LessonController` and starts `LoadStep` without awaiting. The screen also creates the browser's
 * lesson cards, and selecting a card navigates to that lesson's preview page.
 */
using System.Linq;
using Components.CardGrid;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Navigation;
using Lib.Behaviours;
using Veldetro.Core.Lessons;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Lessons;
using Veldetro.Core.Users;
using UnityEngine.UIElements;

namespace Pages.Lessons
{
    public class LessonsScreen : TuneScreen<LessonsSubPage>, IDataControllerFactory<Lesson, CardItemController<Lesson>>
    {
        private BrowseLessonsController _browseLessonsController;
        private LessonController _lessonController;

        /// <summary>
        /// Both properties resolve the lessons page from the sitemap on each access.
        /// </summary>
        public override TuneSitePage<LessonsSubPage> SitePage => LessonsPage;
        public LessonsPage LessonsPage => Tune.Sitemap.GetPage<LessonsPage>();

        public CardItemController<Lesson> CreateController(Lesson data) =>
            new(Context, data, OnSelectedLesson);

        public override TuneDeepLink GetCurrentDeepLink()
        {
            // Only the step sub page defers to the lesson controller's web page link. Other pages,
            // or a null link from it, fall back to the base link.
            return (SubPage is PlayStepLessonsPage
                ? _lessonController.GetCurrentDeepLink()
                : null) ?? base.GetCurrentDeepLink();
        }


        private void OnSelectedLesson(Lesson item)
        {
            // Selection navigates rather than showing directly; the lesson appears when the
            // resulting sub page is applied.
            Tune.Navigator.OpenPage<LessonsPage, PreviewLessonsPage>(item.Id);
        }

        protected override async UniTask<TuneSubPage?> GetSubPage(TuneDeepLink link)
        {
            // The first part addresses this screen; a link with only that part means no sub page,
            // which shows the browser.
            if (link.Parts.Length < 2)
            {
                return null;
            }

            var parts = link.Parts.Skip(1).ToArray();
            return await LessonsPage.LoadSubPageData(parts);
        }

        protected override void InflateUI()
        {
            _browseLessonsController =
                AddController(new BrowseLessonsController(this, Q<VisualElement>("browseLessons")));

            _lessonController =
                AddController(new LessonController(this, Q<VisualElement>("lesson")));
        }

        /// <summary>
        /// With no explicit step, resumes from the user's saved `CurrentStepId` and goes straight
        /// to completion if the saved progress is complete. `firstLoad` stops this initial load
        /// from being saved back as a new step.
        /// </summary>
        private void ShowLesson(Lesson item, string? loadStepId)
        {
            bool challengesComplete = false;
            _lessonController.ItemData = item;
            if (loadStepId == null)
            {
                var lessonProgress = Tune.Me.CurrentUser?.Lessons.FirstOrDefault(s => s.LessonId == item.Id);
                if (lessonProgress != null)
                {
                    loadStepId = lessonProgress.CurrentStepId;
                    challengesComplete = lessonProgress.IsComplete;
                }
            }

            _lessonController.LoadStep(loadStepId, firstLoad: true, setComplete: challengesComplete).Forget();

            _lessonController.IsVisible = true;
            _browseLessonsController.IsVisible = false;
        }


        /// <summary>
        /// Only checks that a lesson is showing and logs; it changes no state.
        /// </summary>
        public void JoinLesson()
        {
            if (!_lessonController.IsVisible || _lessonController.ItemData == null)
            {
                ZContexts.Warning(Log, "[LESSON] lesson not visible {data}", _lessonController.ItemData);
                return;
            }

            ZContexts.Information(Log, "[LESSON] joined?");
        }

        protected override void SetCurrentSubPageVisible(TuneDeepLink deepLink)
        {
            if (SubPage is PreviewLessonsPage previewLessonsPage)
            {
                ShowLesson(previewLessonsPage.Data, null);
            }
            else if (SubPage is PlayStepLessonsPage lessonStepPage)
            {
                ShowLesson(lessonStepPage.Lesson, lessonStepPage.Data.Id);
            }
            else if (SubPage is LessonCompletePage lessonCompletePage)
            {
                _lessonController.ItemData = lessonCompletePage.Data;
                // Completion page: loads with no step and `setComplete`, so the lesson's
                // completion content is shown.
                _lessonController.LoadStep(null, true, true).Forget();

                _lessonController.IsVisible = true;
                _browseLessonsController.IsVisible = false;
            }
            else if (SubPage == null)
            {
                _lessonController.IsVisible = false;
                _browseLessonsController.IsVisible = true;
            }
            else
            {
                ZContexts.Warning(Log, "[LESSONS] handle sub page: {type}", SubPage.GetType().Name);
            }
        }
    }
}
