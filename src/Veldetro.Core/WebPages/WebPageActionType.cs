/*
 * What a page action does; zero means no action.
 */
namespace Veldetro.Core.WebPages;

public enum WebPageActionType
{
    None = 0,
    DownloadSheetMusicPdf,
}
