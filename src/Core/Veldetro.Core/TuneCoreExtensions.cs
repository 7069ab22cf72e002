/*
 * Builds paths to music theme resources and reads their bytes or text through the asset provider.
 * Paths nest as themes, then music, then the theme name, then the file, and sit under the
 * provider's resource directory when it is not blank.
 */
using System.IO;
using IZ.Core.Assets;

namespace Veldetro.Core
{
	public static class TuneCoreExtensions
	{
		public static string GetThemeDir(this IAssetProvider ap)
		{
			if (string.IsNullOrWhiteSpace(ap.ResourceDirectory)) {
				return "themes";
			}
			return Path.Combine(ap.ResourceDirectory, "themes");
		}
		public static string GetMusicThemeResourcesDir(this IAssetProvider ap, string themeName = null)
		{
			// A null theme name falls back to "default", giving themes/music/default when there is
			// no resource directory.
			return Path.Combine(ap.GetThemeDir(), "music", themeName??"default");
		}

		public static byte[] GetMusicThemeFileContents(this IAssetProvider ap, string musicThemeFilePath, string themeName = null)
		{
			return ap.GetResourceContents(Path.Combine(ap.GetMusicThemeResourcesDir(themeName), musicThemeFilePath));
		}
		public static string GetMusicThemeFileText(this IAssetProvider ap, string musicThemeFilePath, string themeName = null)
		{
			return ap.GetResourceText(Path.Combine(ap.GetMusicThemeResourcesDir(themeName), musicThemeFilePath));
		}
	}
}
