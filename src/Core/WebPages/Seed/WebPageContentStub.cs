/*
 * Builds a seed description of one web page from a folder under the asset storage's web_pages
 * directory, and writes changes back to that folder. The constructor reads the sidecar files
 * (_meta.json, _preview.txt, _keywords.txt, _schema.json, _relationships.json) and turns each
 * numbered markdown file into a section stub. The fluent With* methods adjust title, preview and
 * sections in code, while SavePage and UpdateMeta write files back and recompute ContentHash from
 * the page fields and the section hashes. UpdateDataModel may split or rewrite sections, then
 * copies the stub onto the stored WebPageContent and upserts each section. The relationship
 * methods add WebPageRelated records through the context's data layer, using a list cached per
 * stub.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;
using IZ.Core.Navigation.SchemaOrg;
using IZ.Core.Utils;
using Serilog;
using Veldetro.Core.Files;

namespace Veldetro.Core.WebPages.Seed
{
    public class WebPageContentStub : DataStubId<WebPageContent>
    {
        /// <summary>
        /// Only the constructor and WithTitle set this.
        /// </summary>
        public string Title { get; private set; }

        public string Subtitle { get; set; }

        public string Preview { get; set; }

        public string Description { get; set; }

        public string RedirectToPath { get; set; }

        public string ContentHash { get; set; }

        public DateTime? CreatedAt { get; set; }

        public DateTime? ModifiedAt { get; set; }

        public DateTime? PublishedAt { get; set; }

        public List<string> Keywords { get; set; } = new List<string>();

        public WebPageContentStub Parent { get; set; }

        public List<WebPageSectionStub> Sections { get; } = new List<WebPageSectionStub>();

        public DataFileContent PreviewImage { get; set; }
        public List<SchemaItemJson> SchemaItems { get; } = new List<SchemaItemJson>();
        /// <summary>
        /// Holds whatever _relationships.json contains, as keys mapped to lists of strings; it
        /// stays empty when the file is absent.
        /// </summary>
        public Dictionary<string, List<string>> Relationships { get; private set; } =
            new Dictionary<string, List<string>>();

        /// <summary>
        /// Recomputed on every read: the parent comes first, then the parent's own ancestors, with
        /// Union dropping repeats. For example, C under B under A gives [B, A]. UpdateDataModel
        /// stores the titles in that order.
        /// </summary>
        public List<WebPageContentStub> Ancestors => Parent != null ? new List<WebPageContentStub> {Parent}.Union(Parent.Ancestors).ToList() : new List<WebPageContentStub>();


        // Discovery
        private List<WebPageRelated> _relateds;
        /// <summary>
        /// Static, so every stub in the process shares it. SplitSections hands out publish dates
        /// from it, six hours apart.
        /// </summary>
        private static DateTime? _publishAt;
        /// <summary>
        /// Filled lazily by GetMeta. SaveMeta serializes this cached object, not a fresh read of
        /// the file.
        /// </summary>
        private WebPageMeta _meta;

        /// <summary>
        /// Loads this page's WebPageRelated rows once per stub, with full tracking. SetRelated
        /// edits and appends to the returned list in place, so later calls see the links that were
        /// just added.
        /// </summary>
        private async Task<List<WebPageRelated>> GetRelateds(IZContext context) =>
            _relateds ??= await ZContexts.QueryFor<WebPageRelated>(context, null, DataModelTracking.Full)
                .Filter(r => r.PageId == ItemId)
                .LoadDataModelsAsync<WebPageRelated>();

        /// <summary>
        /// Links the pages both ways: this page points to each other page under the forward
        /// heading, and each other page points back under the backward heading. Each page uses its
        /// own cached list.
        /// </summary>
        public async Task SetBothRelated(IZContext context, string forward, string backward,
            params WebPageContentStub[] others)
        {
            if (!others.Any())
                return;
            
            foreach (var other in others)
            {
                await SetRelated(context, forward, other);
                await other.SetRelated(context, backward, this);
            }
        }

        /// <summary>
        /// Links one way only, all under one heading.
        /// </summary>
        public async Task SetRelateds(IZContext context, string heading, params WebPageContentStub[] others)
        {
            foreach (var other in others)
            {
                await SetRelated(context, heading, other);
            }
        }
        

        /// <summary>
        /// Adds a record only when none exists for this page and the other page, so calling it
        /// twice adds no duplicate. Title, preview and heading are overwritten on every call, so an
        /// existing link picks up the other page's current values and the latest heading.
        /// </summary>
        private async Task SetRelated(IZContext context, string heading, WebPageContentStub other)
        {
            var relateds = await GetRelateds(context);
            var relationship = relateds.FirstOrDefault(r => r.PageId == ItemId && r.OtherId == other.ItemId);
            if (relationship == null)
            {
                relationship = new WebPageRelated
                {
                    Context = context,
                    PageId = ItemId,
                    OtherId = other.ItemId,
                    Title = other.Title,
                    Preview = other.Preview
                };
                // Also appended to the cached list, so a later call in the same run finds this
                // record instead of adding a second one.
                await context.Data.AddAsync(relationship);
                relateds.Add(relationship);
            }

            relationship.Title = other.Title;
            relationship.Preview = other.Preview;
            relationship.Heading = heading;
        }

        public WebPageContentStub WithPreviewImage(DataFileContent image)
        {
            PreviewImage = image;
            return this;
        }

        /// <summary>
        /// A null or empty subtitle keeps the current subtitle rather than clearing it.
        /// </summary>
        public WebPageContentStub WithTitle(string title, string subtitle = null)
        {
            Title = title;
            if (!string.IsNullOrEmpty(subtitle))
                Subtitle = subtitle;
            return this;
        }

        /// <summary>
        /// Field copying happens in UpdateDataModel instead.
        /// </summary>
        protected override void CopyStubDataValues(WebPageContent destData)
        {
            // Nothing
        }
        // Constructors

        public WebPageContentStub(IZContext context, string id, WebPageContentStub parent = null) : base(id)
        {
            // The id is a relative path under web_pages, and its last segment is the slug. The
            // folder is created if missing, so the later reads and writes have a place to go.
            string webDir = GetWebPagesDir(context);
            var recordId = id;
            var slug = Path.GetFileName(recordId);
            var path = Path.Join(webDir, recordId);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            var metapath = Path.Combine(path, "_meta.json");
            var meta = !File.Exists(metapath)
                ? new WebPageMeta {Context = context}
                : ZJson.DeserializeObject<WebPageMeta>(context, File.ReadAllText(metapath));
            var files = Directory.GetFiles(path, "*.md").Order();
            // A blank meta title falls back to the slug converted to title words.
            var title = string.IsNullOrWhiteSpace(meta.Title) ? slug.ToTitleWords() : meta.Title;
            Description = meta.Description;
            Preview = meta.Preview;
            RedirectToPath = meta.RedirectToPath;
            ContentHash = meta.ContentHash;
            Subtitle = meta.Subtitle;
            ModifiedAt = meta.CreatedAt ?? ZEnv.Now;
            PublishedAt = meta.PublishedAt;
            Parent = parent;
            PreviewImage = DataFileContent.ReadFromMarkdownDir(context, recordId, "_preview.png");
            Title = title;
            var previewPath = Path.Combine(path, "_preview.txt");
            // _preview.txt overrides the preview taken from the meta file.
            if (File.Exists(previewPath))
                Preview = File.ReadAllText(previewPath);
            var keywordsPath = Path.Combine(path, "_keywords.txt");
            if (File.Exists(keywordsPath))
                Keywords = File.ReadAllText(keywordsPath).Split('\n').ToList();
            var schemaPath = Path.Combine(path, "_schema.json");
            if (File.Exists(schemaPath))
            {
                // A schema file that fails to parse is logged, and SchemaItems stays empty; a
                // WebPage item is then generated below.
                try
                {
                    SchemaItems = ZJson.DeserializeObject<List<SchemaItemJson>>(context, File.ReadAllText(schemaPath));
                }
                catch (Exception e)
                {
                    Log.Warning(e, "Failed to get schema items");
                }
            }

            var relpath = Path.Combine(path, "_relationships.json");
            if (File.Exists(relpath))
            {
                Relationships = ZJson.DeserializeObject<Dictionary<string, List<string>>>(context, File.ReadAllText(relpath));
            }

            // Makes sure one WebPage schema item exists. A newly created one has no description,
            // so it is written to disk below whenever Preview is not null.
            var webPageSchema = SchemaItems.FirstOrDefault(s => s.Type == "WebPage");
            if (webPageSchema == null)
            {
                webPageSchema = CreatePageSchema(context, id, Title, null);
                SchemaItems.Add(webPageSchema);
            }

            // Keeps the schema description equal to Preview, and rewrites _schema.json only when
            // the two differ.
            if (webPageSchema.Description != Preview)
            {
                webPageSchema.Description = Preview;
                File.WriteAllText(schemaPath, ZJson.PrettyPrintObject(SchemaItems));
            }

            // Files are taken in name order, and names starting with '_' are sidecars. Other names
            // must be "N-slug": for example, "2-major-scale" gives heading 2 and section
            // "major-scale". A name that does not start with an integer makes int.Parse throw.
            foreach (var file in files)
            {
                var basename = Path.GetFileNameWithoutExtension(file);
                if (basename.StartsWith("_"))
                    continue;

                var parts = basename.Split('-').ToList();
                var heading = int.Parse(parts.First());
                parts.RemoveAt(0);
                var section = string.Join('-', parts);
                // Sections named play-* or watch-* get no visible head.
                var sectionHead = section.StartsWith("play-") || section.StartsWith("watch-")
                    ? null
                    : section.ToTitleWords();
                var page = new WebPageSectionStub(context, id, section, sectionHead, heading)
                {
                    Body = File.ReadAllText(file),
                    WebPage = this
                };
                page.LoadActions(context, Path.Combine(webDir, recordId, basename + "_actions.json"));
                // Heading and flags stored in the meta file, matched by section ItemId, override
                // those taken from the file name.
                var pageMeta = meta.Sections.FirstOrDefault(s => s.Id == page.ItemId);
                if (pageMeta != null)
                {
                    page.Heading = pageMeta.Heading;
                    page.Flags = pageMeta.Flags;
                }

                Sections.Add(page);
            }

            // With no preview yet, the first section's text is used up to its first '.', then up
            // to its first newline. It is kept only if it fits the 160-character limit that
            // WithPreview and UpdateMeta enforce; otherwise a warning is logged.
            if (Sections.Any() && string.IsNullOrWhiteSpace(Preview))
            {
                var first = Sections.First().Body.Split('.').First().Split('\n').First();
                if (first.Length <= 160)
                {
                    Preview = first;
                }
                else
                {
                    ZContexts.Warning(context.Log, "[PAGE] {id} has no preview", id);
                }
            }
        }

        /// <summary>
        /// Blank input leaves Preview unchanged. The length check runs after trimming, so
        /// surrounding spaces do not count.
        /// </summary>
        public WebPageContentStub WithPreview(string preview)
        {
            if (!string.IsNullOrWhiteSpace(preview))
            {
                Preview = preview.Trim();
                if (Preview.Length > 160)
                    throw new ArgumentException($"Preview '{preview}' is too long.");
            }

            return this;
        }

        // SAVING
        public WebPageContentStub SavePage(IZContext context)
        {
            // Both timestamps are set to the same current time on every save.
            ModifiedAt = CreatedAt = ZEnv.Now;

            if (PreviewImage != null)
                PreviewImage.WriteToMarkdownDir(GetWebPageAssetDir(context), "_preview.png");

            foreach (var section in Sections)
            {
                section.SaveSection(context);
            }

            // UpdateMeta reads _preview.txt first, so a non-blank file there replaces the
            // in-memory Preview. WritePreviewText then writes that same value back.
            UpdateMeta(context);
            if (Preview != null)
                WritePreviewText(context);
            return this;
        }

        /// <summary>
        /// Replaces every section with sections parsed from the given markdown, and deletes the old
        /// section files.
        /// </summary>
        private void Rewrite(IZContext context, string markdown)
        {
            var actionOrders = new Dictionary<int, string>();
            // Start
            foreach (var s in Sections)
            {
                // Action-section slugs are remembered by order, so a regenerated section at the
                // same position keeps its action slug.
                if (WebPageSection.IsActionSection(s.Slug))
                    actionOrders[s.Order] = s.Slug;

                File.Delete(s.GetMarkdownPath(context));
            }

            Sections.Clear();
            // Splitting on "\n#" removes one '#' from every piece after the first. For example,
            // "## Chords" arrives as "# Chords", and CreateMarkdownSection then counts it back to
            // heading 2.
            var sectionDocs = markdown.Split("\n#").ToList();
            var order = 0;
            foreach (var md in sectionDocs)
            {
                order = CreateMarkdownSection(context, md, order, actionOrders.GetValueOrDefault(order));
            }
        }

        /// <summary>
        /// Each piece must contain a newline; with none, idx is -1 and Substring throws. The first
        /// piece (order 0) counts as a heading only if it starts with '#'; otherwise the whole
        /// piece is an untitled body.
        /// </summary>
        private int CreateMarkdownSection(IZContext context, string md, int order, string slug = null)
        {
            var heading = 1;
            var idx = md.IndexOf("\n", StringComparison.Ordinal);
            var title = md.Substring(0, idx);
            var body = "";

            // Heading starts at 1 and gains one per leading '#', making up for the '#' consumed by
            // the split.
            if (order > 0 || title.StartsWith("#"))
            {
                body = md.Substring(idx + 1).Trim();
                while (title.StartsWith("#"))
                {
                    title = title.Substring(1);
                    heading++;
                }

                title = title.Trim();
                // Uses the same 55-character limit as WithSection.
                if (title.Length > 55)
                    throw new ArgumentException($"Too long in {ItemId}: {title}");
            }
            else
            {
                body = md;
                title = "";
            }

            // A slug passed in by Rewrite is used as is. Otherwise the slug comes from the title,
            // with the music symbols spelled out as words before slugifying.
            if (slug == null)
            {
                slug = StringUtils.Slugify(title.Replace("♭", " Flat").Replace("♯", " Sharp")
                    .Replace("°", " Diminished").Replace("+", " Augmented").Replace("Ø", " Half Diminished"));

                // The "t-" prefix keeps an ordinary heading from being treated as an action
                // section.
                if (WebPageSection.IsActionSection(slug))
                    slug = "t-" + slug;
            }

            var sectionStub = new WebPageSectionStub(context, this, slug, title, order);
            sectionStub.Body = body;
            this.Sections.Add(sectionStub);
            sectionStub.SaveContents(context);
            // Returns the next free order, so callers can chain calls across pieces.
            order++;
            return order;
        }

        /// <summary>
        /// Breaks any section whose body contains "\n#" headings into separate sections, working
        /// through them in Order sequence.
        /// </summary>
        private void SplitSections(IZContext context)
        {
            var sections = Sections.ToList();
            sections.Sort((a, b) => a.Order.CompareTo(b.Order));
            Sections.Clear();
            var order = 0;
            for (var i = 0; i < sections.Count; i++)
            {
                var section = sections[i];
                var parts = section.Body.Split("\n#").ToList();
                File.Delete(section.GetMarkdownPath(context));
                var start = 1;

                var main = parts[0].Trim();
                // The text before the first heading stays in the original section. If the body
                // starts with a heading instead, the whole body becomes new sections starting at
                // part 0.
                if (!main.StartsWith("#"))
                {
                    ZContexts.Information(context.Log, "[PART] {id} = {o}", section.PageId, order);
                    // The first section keeps its own Order, and numbering continues after it;
                    // later kept sections are renumbered. For example, with sections at orders 0
                    // and 1 where section 0 is "Intro\n## A\ntext", "Intro" stays at 0, A becomes
                    // 1 and the old section 1 becomes 2.
                    if (i == 0)
                    {
                        order = section.Order + 1;
                    }
                    else
                    {
                        section.Order = order;
                        order++;
                    }

                    Sections.Add(section);
                    section.Body = main;
                    section.SaveContents(context);
                }
                else
                    start = 0;


                // Save each new one
                for (var j = start; j < parts.Count; j++)
                {
                    order = CreateMarkdownSection(context, parts[j], order);
                }
            }

            // Pages without a publish date get the shared slot, and the slot then moves six hours
            // later. The first such page in a run gets now, the next now+6h, and so on. The date
            // is also written into the meta file.
            if (!PublishedAt.HasValue)
            {
                _publishAt ??= ZEnv.Now;
                PublishedAt = _publishAt;
                var path = GetMetaPath(context).Replace("/piano", "");
                var meta = ZJson.DeserializeObject<WebPageMeta>(context, File.ReadAllText(path));
                meta.PublishedAt = PublishedAt;
                File.WriteAllText(path, ZJson.PrettyPrintObject(meta));
                _publishAt = _publishAt.Value + TimeSpan.FromHours(6);
            }

            UpdateMeta(context);
        }

        // UPSERTING

        protected override async Task UpdateDataModel(IZContext context, WebPageContent page, bool isInsert)
        {
            // ContentHash must already be set, either from the meta file by the constructor or by
            // UpdateMeta.
            if (string.IsNullOrWhiteSpace(ContentHash))
            {
                throw new SystemException("No content hash");
            }
            // Splitting applies only to ids containing "sheet-music/" but not "-scale/", and only
            // while some section body still holds a "\n#" heading.
            if (page.Id.Contains("sheet-music/") && !page.Id.Contains("-scale/"))
            {
                if (Sections.Any(s => s.Body?.Contains("\n#") == true))
                {
                    SplitSections(context);
                }
            }

            var aboutDir = Path.Join(GetWebPagesDir(context), ItemId);
            var rewritePath = Path.Combine(aboutDir, "_rewrite.md");
            // The rewrite runs on every upsert for as long as _rewrite.md exists.
            if (File.Exists(rewritePath))
            {
                Rewrite(context, await File.ReadAllTextAsync(rewritePath));
            }

            // Title, description and related fields are copied only when the hash differs, so
            // ModifiedAt moves forward only on a content change. The fields below are copied every
            // time.
            if (page.ContentHash != ContentHash)
            {
                page.Title = Title;
                page.Subtitle = Subtitle;
                page.Description = Description;
                page.RedirectToPath = RedirectToPath;
                page.ContentHash = ContentHash;
                page.ModifiedAt = ZEnv.Now;
            }

            page.Preview = Preview;
            page.Keywords = Keywords;
            page.Ancestors = Ancestors.Select(a => a.Title).ToList();
            if (PublishedAt.HasValue)
                page.PublishedAt = PublishedAt;

            page.SchemaJson = SchemaItems.Any() ? ZJson.SerializeObject(SchemaItems) : null;
            // Handle sections
            var newSections = new List<WebPageSection>();
            // Each section is upserted against the stored section with the same ItemId. Stored
            // sections not in this stub are left out of the new list.
            foreach (var section in Sections)
            {
                newSections.Add(await section.Upsert(context,
                    page.Sections.FirstOrDefault(s => s.ItemId == section.ItemId)));
            }

            page.Sections = newSections;
            if (PreviewImage != null)
                page.PreviewImageFile =
                    await TuneLib.FileSeed.UpdateFile(context, PreviewImage, DataFileAccess.PublicRead);
            var previewPath = Path.Combine(aboutDir, "_preview.txt");
            // _preview.txt is written only if it does not exist yet, so an existing file is never
            // overwritten here.
            if (!File.Exists(previewPath) && !string.IsNullOrWhiteSpace(Preview))
            {
                await File.WriteAllTextAsync(previewPath, Preview);
            }

            // This recomputes ContentHash and the meta file after the page has already received
            // the earlier hash value.
            UpdateMeta(context);
        }

        /// <summary>
        /// The URL is the site root followed by the page id, and the item is marked as part of the
        /// site. The constructor passes null for the image.
        /// </summary>
        public static SchemaItemJson CreatePageSchema(IZContext context, string webPageId, string title, string previewFn)
        {
            var url = $"https://music-pages.example/{webPageId}";
            var webPageSchema = new SchemaItemJson()
            {
                Context = context,
                Type = "WebPage",
                Id = webPageId,
                Image = previewFn,
                Name = title,
                Url = url
            }.AsPartOf("https://music-pages.example", "Music Pages");


            return webPageSchema;
        }


        /// <summary>
        /// An explicit id takes precedence over the slugified heading, and having neither throws. A
        /// slug that already exists returns that section instead of adding a duplicate. A new
        /// section gets order Sections.Count, so a page with three sections adds the new one at
        /// order 3.
        /// </summary>
        public WebPageSectionStub WithSection(IZContext context, string heading, string id = null)
        {
            var sectionId = id ?? (heading != null ? StringUtils.Slugify(heading) : null);
            if (sectionId == null)
                throw new SystemException("No heading or ID for section");
            var slug = sectionId;
            if (slug.Length > 55)
                throw new ArgumentException($"Section head '{slug}' too long.");

            if (slug.EndsWith("!"))
                throw new SystemException($"Launch section '{slug}' is reserved for control flow.");
            var section = Sections.FirstOrDefault(s => s.Slug == slug);
            if (section == null)
                Sections.Add(section = new WebPageSectionStub(context, this, slug, heading, Sections.Count));
            section.WebPage = this;
            return section;
        }

        /// <summary>
        /// When overwrite is false and the slug exists, the existing section is returned and the
        /// passed one is not attached.
        /// </summary>
        public WebPageSectionStub WithSection(WebPageSectionStub section, bool overwrite)
        {
            var existing = Sections.FirstOrDefault(s => s.Slug == section.Slug);
            if (existing != null && !overwrite)
                return existing;

            if (existing != null)
                Sections.Remove(existing);
            Sections.Add(section);
            section.WebPage = this;
            return section;
        }

        /// <summary>
        /// The "play-" prefix means the constructor gives this section no head when it is read
        /// back. Playable is added to the existing flags rather than replacing them.
        /// </summary>
        public WebPageSectionStub WithPlayableSection(IZContext context, string id, DataFileContent preview)
        {
            var section = WithSection(context, null, "play-" + id);
            section.PreviewImage = preview;
            section.Flags |= WebPageSectionFlags.Playable;
            return section;
        }


        private void UpdateMeta(IZContext context)
        {
            var meta = GetMeta(context);
            var previewPath = ReadPreviewText(context);
            // A non-blank _preview.txt takes precedence over the in-memory preview.
            Preview = !string.IsNullOrWhiteSpace(previewPath) ? previewPath : Preview;
            if (Preview?.Length > 160)
                throw new ArgumentException($"Preview {ItemId} is too long.");
            // The hash covers the page fields, the preview image checksum and each section's hash,
            // joined by '|'. Any change to these gives a new MD5, and that new value is what makes
            // UpdateDataModel copy the fields.
            var input = ItemId + "," + Title + "," + Subtitle + "," + Preview + "," + Description + "," +
                        PreviewImage?.Checksum + "," + RedirectToPath;
            input += string.Join("|", Sections.Select(s => s.GetSectionHash()));
            ContentHash = input.ToMd5Hash();
            meta.ContentHash = ContentHash;
            meta.Title = Title;
            meta.Subtitle = Subtitle;
            meta.Description = Description;
            meta.Preview = Preview;
            meta.RedirectToPath = RedirectToPath;
            if (PublishedAt != null)
                meta.PublishedAt = PublishedAt;
            meta.Sections = Sections.Select(s =>
                new WebSectionMeta {Context = context, Id = s.ItemId, Slug = s.Slug, Heading = s.Heading, Flags = s.Flags}).ToList();
            // CreatedAt is recorded only the first time; later saves keep the original value.
            if (!meta.CreatedAt.HasValue)
                meta.CreatedAt = CreatedAt;
            SaveMeta(context);
        }

        private string GetMetaPath(IZContext context)
        {
            return Path.Combine(GetWebPageAssetDir(context), "_meta.json");
        }

        private string GetPreviewPath(IZContext context)
        {
            return Path.Combine(GetWebPageAssetDir(context), "_preview.txt");
        }

        internal void SaveMeta(IZContext context)
        {
            File.WriteAllText(GetMetaPath(context), ZJson.PrettyPrintObject(_meta));
        }

        public void WritePreviewText(IZContext context)
        {
            File.WriteAllText(GetPreviewPath(context), Preview);
        }

        public string ReadPreviewText(IZContext context)
        {
            if (!File.Exists(GetPreviewPath(context)))
                return null;
            return File.ReadAllText(GetPreviewPath(context));
        }

        private WebPageMeta GetMeta(IZContext context)
        {
            if (_meta != null)
                return _meta;
            if (File.Exists(GetMetaPath(context)))
                _meta = ZJson.DeserializeObject<WebPageMeta>(context, File.ReadAllText(GetMetaPath(context)));

            return _meta ??= new WebPageMeta {Context = context};
        }

        private string GetWebPagesDir(IZContext context)
        {
            return Path.Combine(context.App.Storage.Assets.AssetDirectory, "web_pages");
        }

        /// <summary>
        /// Creates the folder if missing, so callers can write into it directly.
        /// </summary>
        internal string GetWebPageAssetDir(IZContext context)
        {
            var webDir = GetWebPagesDir(context);
            var recordId = ItemId;
            var path = Path.Combine(webDir, recordId);

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            return path;
        }

        public override string ToString()
        {
            return "<" + ItemId + " />";
        }
    }
}
