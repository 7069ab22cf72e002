/*
 * Registers the exercises section as the top-level page at path "exercises".
 */
namespace Veldetro.Core.Sitemap.Exercises;

public class ExercisesPage : TuneSitePage
{
    public ExercisesPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Exercises, "exercises", "Exercises")
    {
    }
}
