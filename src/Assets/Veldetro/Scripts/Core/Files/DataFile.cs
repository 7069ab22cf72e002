/*
 * Stores file assets as DataFile rows keyed by a path-derived id, each with a list of
 * DataFileVersion records holding bytes, checksum, size, MIME type and dimensions. UpsertContents
 * and UserUpload go through ChangeContents. It reads the bytes if none are given, maps the path to
 * an id with GetFileId and loads any existing file with its current version. It then returns that
 * file when the checksum matches, or calls CreateVersion to append a new current version.
 * DataFileContent carries bytes and metadata before upload, and can write them to or read them
 * from a markdown asset directory as a .png plus a .json sidecar.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Veldetro.Core.Coins;
using Veldetro.Core.Users;
using Veldetro.Core.WebPages.Seed;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Json;
using IZ.Core.Navigation;
using IZ.Core.Utils;
using IZ.Core.Utils.Drawing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Exceptions;

namespace Veldetro.Core.Files {
    /// <summary>
    /// A DataFile is a model that helps manages, stores, updates, tracks, and indexes arbitrary file
    /// assets (images, audio, etc.) used by this application.
    /// </summary>
    [Table("Files")]
    [ApiIndex(nameof(Checksum))]
    public class DataFile : DataFileBase, IMightBeOwned {
        /// <summary>
        /// MaxFileNameLength limits both the Id column and the raw path that ChangeContents
        /// accepts.
        /// </summary>
        public const int MaxFileNameLength = 235, SafeFileNameLength = 128;
        public const string CoverImgFn = "_cover.png";

        /// <summary>
        /// Holds the canonical id from GetFileId, e.g. "users/u1/uploads/a.png".
        /// </summary>
        [Key] [MaxLength(MaxFileNameLength)] public override string Id { get; set; } = null!;
        /// <summary>
        /// The URL differs per version, e.g. "media/a.png?v=3".
        /// </summary>
        [JsonIgnore] public override string HostedPath => Id + "?v=" + CurrentVersionNum;

        /// <summary>
        /// CreateVersion raises this until no entry in Versions uses it, so on a new file the first
        /// version is 0.
        /// </summary>
        public uint CurrentVersionNum { get; set; }

        [ApiParent(nameof(DataFileVersion.CurrentVersionFile), null!, ApiDeleteBehavior.Cascade)]
        public DataFileVersion? CurrentVersion { get; set; }

        [ApiFormat(ApiFormat.Full)]
        public Task<DataFileVersion> GetCurrentVersion() {
            // Finds the version whose CurrentVersionFileId points at this file; Required() demands
            // that one exists.
            return this.ResolveForeignId<DataFileVersion>(nameof(CurrentVersion), nameof(DataFileVersion.CurrentVersionFileId))!.Required();
        }

        [ApiParent(nameof(DataFileVersion.File), null!, ApiDeleteBehavior.Cascade)]
        public List<DataFileVersion> Versions { get; set; } = new List<DataFileVersion>();
        [DefaultValue(DataFileAccess.OwnerAdmin)] public DataFileAccess Access { get; set; }
        public DateTime ModifiedAt { get; set; }

        /// <summary>
        /// CurrentVersion must be loaded first, e.g. through FetchCurrentVersion, or this
        /// dereferences null.
        /// </summary>
        [NotMapped, JsonIgnore] public byte[] Contents => CurrentVersion!.Data;
        [NotMapped, JsonIgnore] public string ContentStr => Encoding.UTF8.GetString(Contents);

        [OutputIgnore, JsonIgnore] public TuneUser? User { get; set; }
        [ForeignKey(nameof(User)), MaxLength(255)]
        public string? UserId { get; set; }

        [MaxLength(128)] public string? ProductId { get; set; }
        public CoinProduct? Product { get; set; }

        [ApiFormat(null!, ApiFormat.Lite, ApiFormat.Me)]
        public Task<CoinProduct?> GetProduct() => ResolveLocalId<CoinProduct>(nameof(Product))!.Optional();

        /// <summary>
        /// Returns a value only when Access is PublicRead or later in the enum. It uses "#" rather
        /// than HostedPath's "?v=", e.g. "media/a.png#2", the same form as a version Id.
        /// </summary>
        public string? PublicPath => Access >= DataFileAccess.PublicRead ? GetVersionId(Id, CurrentVersionNum) : null;
        private string GetCurrentVersionId() => GetVersionId(Id, CurrentVersionNum);
        private static string GetVersionId(string id, uint v) => id + "#" + v;

        /// <summary>
        /// When the directory is missing, only the file name is kept under the temp directory, e.g.
        /// "seed/x/a.png" becomes TmpDir/"a.png".
        /// </summary>
        private string GetLocalFilePath(string filePath) {
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                filePath = Path.Combine(Context.App.Storage.TmpDir, Path.GetFileName(filePath));
            return filePath;
        }

        /// <summary>
        /// Empty contents are read from disk. Given bytes are written only when no file exists at
        /// the path, so MediaDimensions below has something to read. If a file is already there it
        /// is not overwritten, and the dimensions come from that file.
        /// </summary>
        private DataFileVersion CreateVersion(string filePath, string? title, string? caption, params byte[] contents) {
            if (!contents.Any()) {
                contents = File.ReadAllBytes(filePath);
            } else if (!File.Exists(filePath)) {
                // We might be constructing a nonexistent file (e.g., in seed methods)
                filePath = GetLocalFilePath(filePath);
                File.WriteAllBytes(filePath, contents);
            }

            // ChangeContents compares the file's Checksum with this kind of value to decide
            // whether a new version is needed.
            var checksum = contents.ToChecksum();

            // Always create a new version
            while (Versions.Any(v => v.Version == CurrentVersionNum))
                CurrentVersionNum++;

            // Title is cut to 64 characters and caption to 160, e.g. a 70-character title keeps
            // its first 64.
            if (title?.Length > 64)
                title = title.Substring(0, 64);
            if (caption?.Length > 160)
                caption = caption.Substring(0, 160);
            
            // Create it!
            var version = new DataFileVersion {
                Context = Context,
                Id = GetCurrentVersionId(),
                Version = CurrentVersionNum,
                Checksum = checksum,
                Size = contents.Length,
                Data = contents,
                MimeType = MimeTypeMap.GetMimeType(filePath),
                Title = title,
                Caption = caption,
                CreatedAt = ZEnv.Now
            };

            // Dimensions are read from the file at filePath and rounded up, e.g. 100.2 × 50.7
            // gives 101 × 51; when GetDimensions returns null, Width and Height keep their
            // defaults.
            var dim = MediaDimensions.GetDimensions(filePath);
            if (dim != null) {
                version.Width = (int)Math.Ceiling(dim.Width);
                version.Height = (int)Math.Ceiling(dim.Height);
            }

            Versions.Add(version); // Also sets .File
            // The new version becomes current, and ModifiedAt matches its creation time.
            CurrentVersion = version;
            ModifiedAt = version.CreatedAt;
            CopyFrom(version); // Copy the version's properties to the file itself
            return version;
        }

        /// <summary>
        /// Tries four rules in order: the user dir prefix, the asset dir prefix, a
        /// "/User/Generated/" segment, then a "/media/" segment; otherwise it returns the path
        /// unchanged. On '/' systems, "x/User/Generated/abc/song.svg" gives "abc/song.svg", and
        /// dropping the first segment gives "media/sheet-music/song.svg". If no separator remains,
        /// IndexOf gives -1, so nothing is dropped. "/srv/site/media/img/a.png" gives
        /// "media/img/a.png".
        /// </summary>
        public static string GetFileId(IZContext context, string filePath) {
            if (filePath.StartsWith(context.App.Storage.UserDir))
                return filePath.Remove(0, context.App.Storage.UserDir.Length).Trim('/');

            if (filePath.StartsWith(context.App.Storage.Assets.AssetDirectory))
                return filePath.Remove(0, context.App.Storage.Assets.AssetDirectory.Length).Trim('/');

            // Special case for sheet music file service, which doesn't use absolute links
            var sheetDir = Path.DirectorySeparatorChar + "User" + Path.DirectorySeparatorChar + "Generated" + Path.DirectorySeparatorChar;
            var sheetIdx = filePath.IndexOf(sheetDir, StringComparison.Ordinal);
            if (sheetIdx >= 0) {
                filePath = filePath[(sheetIdx + sheetDir.Length) ..];
                string prefix = "media" + Path.DirectorySeparatorChar + "sheet-music" + Path.DirectorySeparatorChar;
                return prefix + filePath[(filePath.IndexOf(Path.DirectorySeparatorChar) + 1) ..];
            }

            // Generic case for media/xxx files
            var dirSep = Path.DirectorySeparatorChar + "media" + Path.DirectorySeparatorChar;
            var dirIdx = filePath.IndexOf(dirSep, StringComparison.Ordinal);
            if (dirIdx >= 0)
                return filePath[(dirIdx + 1) ..];

            return filePath;
        }

        /// <summary>
        /// The length check runs on the raw path before it is mapped to an id. Bytes that are still
        /// empty after reading the disk throw. With allowChange false, a differing checksum throws
        /// and a matching one returns the file without a new version. With allowChange true, only a
        /// differing checksum creates a version.
        /// </summary>
        private static async Task<DataFile> ChangeContents(IZContext context, string filePath, bool allowChange, string? title, string? caption, params byte[] contents) {
            // Try loading data
            if (filePath.Length > MaxFileNameLength)
                throw new ArgumentException("Filename '" + filePath + "' is too long");
            if (!contents.Any())
                contents = (await File.ReadAllBytesAsync(filePath))!;
            if (!contents.Any())
                throw new ArgumentException("Content file '" + filePath + "' is empty");

            var fileChecksum = contents.ToChecksum();

            // Figure out the canonical path (identifier for this file) and load an existing file if available
            var fileId = GetFileId(context, filePath);
            // The current version is fetched with the file, so file.Checksum and CurrentVersion
            // can be used below.
            var file = await DataModelLoader.LoadDataModelAsync<DataFile>(DataModelLoader.QueryForId<DataFile>(context, fileId)
                .FetchCurrentVersion());
            
            if (file == null) {
                // Don't have a preexisting file -- create one
                await context.Data.AddAsync(file = new DataFile { Context = context, Id = fileId });
            } else {
                if (!allowChange) {
                    if (fileChecksum != file.Checksum)
                        throw new SystemException("Changing " + filePath + " not allowed");

                    return file;
                } else {
                    // Otherwise, check if it's changed.  If we're racing against another upload and already won, bail here
                    if (fileChecksum == file.Checksum)
                        return file;
                }
            }

            // The bytes are already loaded here, so CreateVersion does not reread the disk; it
            // writes them only if nothing exists at filePath.
            file.CreateVersion(filePath, title, caption, contents);
            return file;
        }

        /// <summary>
        /// E.g. user "u1" and "a.png" give "users/u1/uploads/a.png".
        /// </summary>
        public static string GetPathForUser(TuneUser user, string fn, string folder = "uploads")
            => "users/" + user.Id + "/" + folder + "/" + fn;

        /// <summary>
        /// Passing no contents makes ChangeContents read filePath from disk.
        /// </summary>
        public static Task<DataFile> UpsertContents(IZContext context, string filePath, params byte[] contents)
            => ChangeContents(context, filePath, allowChange: true, null, null, contents);

        /// <summary>
        /// With a User the file name is placed under that user's uploads folder; without one it is
        /// used as given.
        /// </summary>
        public static Task<DataFile> UpsertContents(DataFileContent content)
            => ChangeContents(content.Context, content.User == null ? content.FileName : GetPathForUser(content.User, content.FileName), allowChange: true, content.Title, content.Caption, content.Contents);

        public static Task<DataFile> UserUpload(TuneUser user, string fileName, params byte[] contents) => UpsertContents(user.Context, GetPathForUser(user, fileName), contents);
    }

    /// <summary>
    /// Shape of the .json sidecar that WriteToMarkdownDir and ReadFromMarkdownDir exchange.
    /// </summary>
    public class DataFileMeta : TransientObject {
        public string? Title { get; set; }
        public string? Caption { get; set; }
    }
    
    /// <summary>
    /// DataFileContent provides a temporary container for content that might be uploaded to the server
    /// </summary>
    public class DataFileContent : TransientObject {
        /// <summary>
        /// Lets callers such as FileSeed reassign Context after construction.
        /// </summary>
        protected override bool AllowContextChange => true;
        public string FileName { get; set; } = null!;
        public byte[] Contents { get; set; } = new byte[0];
        public string? Title { get; set; }
        public string? Caption { get; set; }
        public TuneUser? User { get; set; }

        /// <summary>
        /// Computed on first access and cached, so later changes to Contents do not change
        /// Checksum.
        /// </summary>
        private string? _checksum;
        public string Checksum => _checksum ??= Contents.ToChecksum();
        public string MediaPath => DataFile.GetFileId(Context, FileName);

        /// <summary>
        /// Whitespace-only title and caption count as absent, and then no sidecar is written.
        /// </summary>
        public bool HasMetadata => !string.IsNullOrWhiteSpace(Title) || !string.IsNullOrWhiteSpace(Caption);
        private DataFileMeta? GetMeta() => HasMetadata ? new DataFileMeta { Context = Context, Title = Title, Caption = Caption } : null;

        /// <summary>
        /// Throws above 160 characters, the same limit CreateVersion truncates captions to;
        /// WithTitle has no check, and CreateVersion cuts titles to 64.
        /// </summary>
        public DataFileContent WithCaption(string at) {
            if (at.Length > 160)
                throw new ArgumentException("Caption '" + at + "' is too long.");
            Caption = at;
            return this;
        }
        
        public DataFileContent WithTitle(string at) {
            Title = at;
            return this;
        }

        /// <summary>
        /// Empty contents are read from fn on disk right away, when the object is built.
        /// </summary>
        public static DataFileContent CreateFile(IZContext context, string fn, params byte[] contents) =>
            new DataFileContent { Context = context, FileName = fn, Contents = contents.Any() ? contents : File.ReadAllBytes(fn) };

        public static DataFileContent UploadFile(TuneUser user, string fn, params byte[] contents) =>
            new DataFileContent { Context = user.Context, FileName = fn, Contents = contents, User = user};

        /// <summary>
        /// The sidecar shares the image's base name, e.g. "logo.png" gets "logo.json". A stale
        /// sidecar is deleted when there is no metadata, so reading the pair back yields no title
        /// or caption.
        /// </summary>
        public void WriteToMarkdownDir(string dir, string fnImg) {
            var fnBase = Path.GetFileNameWithoutExtension(fnImg);
            File.WriteAllBytes(Path.Combine(dir, fnImg), Contents);
            var path = Path.Combine(dir, fnBase + ".json");

            var meta = GetMeta();
            if (meta != null)
                File.WriteAllText(path, ZJson.PrettyPrintObject(meta));
            else if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Appends ".png" when missing, e.g. "logo" becomes "logo.png" and "logo.jpg" becomes
        /// "logo.jpg.png". It returns null if the image is absent. When a sidecar exists, its Title
        /// and Caption replace the content's, nulls included.
        /// </summary>
        public static DataFileContent? ReadFromMarkdownDir(IZContext context, string relDir, string fn) {
            var srcPath = WebPageSeed.GetWebPageAssetDirForContext(context);
            var fnBase = Path.GetFileNameWithoutExtension(fn);
            var fnImg = fn.EndsWith(".png") ? fn : fn + ".png";
            var imgPath = Path.Combine(srcPath, relDir, fnImg);
            if (!File.Exists(imgPath))
                return null;

            // Read the image and construct the element
            var mediaPath = Path.Combine("media", relDir, fnImg);
            // The media path "media/relDir/logo.png" becomes the FileName, so GetFileId later uses
            // it as the id.
            var img = CreateFile(context, mediaPath, File.ReadAllBytes(imgPath));

            // Read meta
            var metaPath = Path.Combine(srcPath, relDir, fnBase + ".json");
            if (File.Exists(metaPath)) {
                var meta = ZJson.DeserializeObject<DataFileMeta>(context, File.ReadAllText(metaPath));
                img.Title = meta.Title;
                img.Caption = meta.Caption;
            }
            return img;
        }

        public override string ToString() => $"<DataFileContents {FileName} ({Contents.Length} bytes) >";
    }

    public static class DataFileExtensions {
        public static IZQueryable<DataFile> FetchCurrentVersion(this IZQueryable<DataFile> q)
            => q.Fetch(df => df.CurrentVersion);

        public static IPreFetched<T, DataFileVersion> ThenFetchCurrentVersion<T>(this IPreFetched<T, DataFile> q) where T : ApiObject
            => q.ThenFetch(df => df.CurrentVersion);
    }
}
