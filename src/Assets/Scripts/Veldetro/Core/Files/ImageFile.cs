/*
 * Lets data models point at an optional image file, a cover or a preview, for display. The
 * navigation's parent is named as DataFileVersion.CurrentVersionFile, with cascade delete. The
 * extension methods add a fetch of that DataFile and then its current version to a query, so the
 * image bytes come with the model.
 */
using System.Linq.Expressions;
using IZ.Core.Api;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Navigation;

namespace Veldetro.Core.Files {
    [ApiDocs("Implemented by data models that can optionally store an image for visual display/contextual priming")]
    public interface IMightHaveCoverImageFile {
        [ApiParent(nameof(DataFileVersion.CurrentVersionFile), null!, ApiDeleteBehavior.Cascade)]
        public DataFile? CoverImageFile { get; set; }
    }

    [ApiDocs("Implemented by data models that can optionally store an image for visual display/contextual priming")]
    public interface IMightHavePreviewImageFile {
        [ApiParent(nameof(DataFileVersion.CurrentVersionFile), null!, ApiDeleteBehavior.Cascade)]
        public DataFile? PreviewImageFile { get; set; }
    }

    public static class ImageFileExtensions {
        /// <summary>
        /// Both steps are needed: without ThenFetchCurrentVersion the file's CurrentVersion is not
        /// requested, and DataFile.Contents reads through CurrentVersion.
        /// </summary>
        public static IZQueryable<T> FetchPreviewImageFile<T>(this IZQueryable<T> q) where T : ApiObject, IMightHavePreviewImageFile
            => q.Fetch(i => i.PreviewImageFile).ThenFetchCurrentVersion();
        
        public static IZQueryable<T> FetchCoverImageFile<T>(this IZQueryable<T> q) where T : ApiObject, IMightHaveCoverImageFile
            => q.Fetch(i => i.CoverImageFile).ThenFetchCurrentVersion();
    }
}
