/*
 * Seed stub for one web page section: it holds the heading, markdown body, order, flags, preview
 * image, optional diagram and action stubs, and copies them into a WebPageSection row on upsert.
 * Its id is the page id, then "#", then the slug. Its asset files sit in the page's asset
 * directory and are named by two-digit order and slug. The constructor loads any existing diagram
 * file, and on triad chord pages it builds and writes a chord diagram. SaveSection writes the
 * body, image and actions to disk, and UpdateDataModel pushes everything to the database and
 * shares diagrams through WebPageSeed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;
using IZ.Core.Utils;
using Markdig;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Veldetro.Core.Files;
using Veldetro.Core.Skills.Chords;
using Veldetro.Core.Sounds.Intervals;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Diagrams;
using Veldetro.Core.Songs.Diagrams.Seeds;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.WebPages.Seed;

namespace Veldetro.Core.WebPages.Seed;

public class WebPageSectionStub : DataStubId<WebPageSection>
{
    public string Heading { get; set; } = null!;
    public string? Slug { get; set; }

    private string? _body = null!;

    public string? Body
    {
        get => _body;
        // The markdown is parsed before the field is stored, so MdBody always matches Body; a null
        // body parses as empty text.
        set
        {
            MdBody = LoadMarkdown(value ?? string.Empty);
            _body = value;
        }
    }

    public MarkdownDocument MdBody { get;private set; } = null!;

    public List<string> GetMarkdownLinks() => GetMarkdownLinks(MdBody);

    /// <summary>
    /// Walks the markdown tree depth first and gathers link URLs in document order. Container
    /// blocks recurse into their children, leaf blocks into their inline content, and container
    /// inlines along their sibling chain. The links argument only seeds the list; recursive calls
    /// pass none.
    /// </summary>
    private static List<string> GetMarkdownLinks(MarkdownObject node, params string[] links)
    {
        var ret = links.ToList();
        if (node is LinkInline link && link.Url != null)
            ret.Add(link.Url);

        if (node is ContainerBlock cb)
            foreach (var child in cb)
                ret.AddRange(GetMarkdownLinks(child));
        else if (node is LeafBlock lb && lb.Inline != null)
            ret.AddRange(GetMarkdownLinks(lb.Inline));

        if (node is ContainerInline ci)
            for (var child = ci.FirstChild; child != null; child = child.NextSibling)
                ret.AddRange(GetMarkdownLinks(child));

        return ret;
    }

    /// <summary>
    /// Hides the base Order. It also gives the file prefix, so order 3 with slug "intro" names
    /// files "03-intro...".
    /// </summary>
    public new int Order { get; set; }
    public DataFileContent? PreviewImage { get; set; }
    public WebPageContentStub WebPage { get; set; }= null!;
    public string PageId { get; set; } = null!;
    public DiagramMeta? Diagram { get; set; }
    [OutputIgnore]
    public WebPageSectionFlags Flags { get; set; }
    [NotMapped]
    public uint FlagVal { get => (uint)Flags; set => Flags = (WebPageSectionFlags)value; }

    /// <summary>
    /// Action ids are the section ItemId, "|", then the slugified title, so two titles that slugify
    /// alike share one id.
    /// </summary>
    public string GetActionId(string title) => ItemId+"|"+title.Slugify();
    
    public void LoadActions(IZContext context, string fp)
    {
        // A missing file leaves the current action list untouched.
        if (!File.Exists(fp)) return;
        Actions = ZJson.DeserializeObject<List<WebPageActionStub>>(context, File.ReadAllText(fp));
    }
    public List<WebPageActionStub> Actions { get; private set; } = new List<WebPageActionStub>();

    public WebPageSectionStub(IZContext context, string pageId, string slug, string heading, int order) : base(pageId + "#" + slug)
    {
        Heading = heading;
        PageId = pageId;
        Slug = slug;
        Heading = heading;
        Order = order;
        PreviewImage = DataFileContent.ReadFromMarkdownDir(context, PageId,$"{Order:00}-{Slug}{"_preview.png"}");
        var diagPath = Path.Combine(WebPageSeed.GetWebPageAssetDirForContext(context), PageId, $"{Order:00}-{Slug}_diagram.json");
        if (File.Exists(diagPath))
            Diagram = ZJson.DeserializeObject<DiagramMeta>(context, File.ReadAllText(diagPath));
        
        
        // Only page ids containing "-triad-chords" with a slug that contains "-chord-" and starts
        // with "i" or "v" get a generated diagram. The text after "-chord-" has dashes turned to
        // spaces, "sharp" to "#" and "flat" to "b" before the root note and quality are parsed.
        // The key is the last path segment with the "-triad-chords" suffix cut off, so
        // "e-major-triad-chords" gives "e major".
        if ((pageId.Contains("-triad-chords"))&&(Slug.Contains("-chord-")))
        {
            //skills/instrument/guitar/key/e-major/e-major-triad-chords
            if (Slug.StartsWith("i")||Slug.StartsWith("v"))
            {
                var (note, quality) =
                    NoteProperNames.Parse(Slug.Split("-chord-")[1].Replace("-"," ").Replace("sharp","#").Replace("flat","b"));
                var quality2 = Enum.Parse<ChordQuality>(quality, true);
                var keySlug = pageId.Split("/")[^1];
                var key = new KeySignature(keySlug[..^"-triad-chords".Length].Replace("-"," ").Replace("sharp","#").Replace("flat","b"));
                // Only the first interval listed for the quality is used to build the chord.
                var interval = ChordQualities.ToMusicIntervals(quality2).First();
                var chord = new KeyedChord(note, interval, key);
                
                // Each note gets octave 5, but a note whose letter sorts before the root's letter
                // gets 6, so notes that wrap past G stay above the root.
                Diagram = new DiagramMeta()
                {
                    Title = $"{NoteProperNames.ToNoteString(note)} {quality2} Triad Chord",
                    Key = $"{key}",
                    Notes = string.Join(" ", chord.Notes.Select(n => $"{NoteProperNames.ToNoteString(n)}{((int)NoteProperNames.ToNoteLetter(n) < (int)NoteProperNames.ToNoteLetter(chord.Notes.First()) ? 6 : 5)}"))
                };
                // Overwrites any diagram file read above with the generated one.
                File.WriteAllText(diagPath, ZJson.PrettyPrintObject(Diagram));
            }
        }      
        
        
        
    }

    /// <summary>
    /// Chains to the main constructor with the page's ItemId, then sets WebPage, which
    /// GetMarkdownPath and SaveSection depend on.
    /// </summary>
    public WebPageSectionStub(IZContext context, WebPageContentStub content, string slug, string heading, int order) : this(context, content.ItemId,
        slug, heading, order)
    {
        WebPage = content;
    }
    public WebPageSectionStub WithBody(string body)
    {
        Body = body;
        return this;
    }

    protected override async Task UpdateDataModel(IZContext context, WebPageSection dbData, bool isInsert)
    {
        // Bodies of 4000 characters or more throw, and the error names the markdown file. Building
        // that path needs WebPage set.
        if (Body?.Length >= 4000)
        {
            throw new FileLoadException(GetMarkdownPath(context) + ": body too long");
        }
        

#pragma warning disable CS0618
        dbData.Heading = Heading;
        dbData.Body = Body;
        dbData.Slug = Slug;
        dbData.Flags = Flags;
        dbData.Order = Order;
        dbData.PageId = PageId;
        if (PreviewImage != null)
            dbData.PreviewImageFile = await TuneLib.FileSeed.UpdateFile(context, PreviewImage, DataFileAccess.PublicRead);


        // Rebuilds the action list. Each stub is upserted against the stored action with the same
        // ItemId, or one already added in this pass. Stored actions with no matching stub fall out
        // of dbData.Actions.
        var newActions = new List<WebPageAction>();
        foreach (var action in Actions)
        {
            newActions.Add((await action.Upsert(context,
                dbData.Actions.FirstOrDefault(s => s.ItemId == action.ItemId)
                ?? newActions.FirstOrDefault(s => s.ItemId == action.ItemId))).DbData);
        }
        dbData.Actions = newActions;

        if (Diagram is not null)
        {
            var diagStub = new DiagramStub(Diagram);
            // Upserts against the shared diagram list, then appends the result so later sections
            // can find it by id.
            dbData.Diagram = (await diagStub.Upsert(context,
                TuneLib.WebPageSeed.Diagrams.FirstOrDefault(d => d.Id == diagStub.ItemId))).DbData;
            TuneLib.WebPageSeed.Diagrams.Add(dbData.Diagram);
        }
        else
        {
            dbData.Diagram = null;
        }


#pragma warning restore CS0618
    }

    public WebPageSectionStub WithPreviewImage(DataFileContent image)
    {
        PreviewImage = image;
        return this;
    }
    /// <summary>
    /// For example, score "12" and a file whose MediaPath is "a.pdf" give
    /// "/downloads/purchases/score-12/a.pdf".
    /// </summary>
    public static string GetDownloadPath(string scoreId, DataFileContent file)
    {
        return "/downloads/purchases/score-" + scoreId + "/" + file.MediaPath;
    }
    public WebPageSectionStub WithSheetMusicPurchase(string scoreId, ushort coinCost, DataFileContent pdf)
    {
        return WithAction(pdf.Context,WebPageActionType.DownloadSheetMusicPdf, "Free Sheet Music PDF",  GetDownloadPath(scoreId, pdf), pdf.Caption!, coinCost);
    }
    /// <summary>
    /// Looks up the action by its title-derived id. A new action is ordered after the existing
    /// ones. Either way every field is overwritten, so repeated calls update in place instead of
    /// duplicating.
    /// </summary>
    public WebPageSectionStub WithAction(IZContext context, WebPageActionType type, string title, string url, string? preview = null, ushort coinCost=0)
    {
        var actionId = GetActionId(title);
        var action = Actions.FirstOrDefault(a => a.ItemId == actionId);
        if (action == null)
        {
            action = new WebPageActionStub(this, type, title, url, preview);
            action.Order = Actions.Count;
            Actions.Add(action);
        }
        action.Title = title;
        action.Url = url;
        action.ActionType = type;
        action.Preview = preview;
        action.Section = this;
        action.CoinCost = coinCost;
        return this;
    }

    /// <summary>
    /// The slug becomes "watch-" plus the URL up to any "#". The id is recomputed so it follows the
    /// new slug, and the Video flag is added.
    /// </summary>
    public WebPageSectionStub WithVideoUrl(string url, DataFileContent preview)
    {
        PreviewImage = preview;
        Slug = "watch-" + url.Split("#")[0];
        _id = PageId + "#" + Slug;
        Flags |= WebPageSectionFlags.Video;
        return this;
    }

    public string GetMarkdownPath(IZContext context) => Path.Combine(WebPage.GetWebPageAssetDir(context), $"{Order:00}-{Slug}.md");
    public void SaveContents(IZContext context)
    {
        File.WriteAllText(GetMarkdownPath(context), Body ?? "");
    }
    
    /// <summary>
    /// Built on first use and then shared by all parsing and HTML rendering.
    /// </summary>
    public static MarkdownPipeline MarkdownPipeline =>
        _markdownPipeline ??= new MarkdownPipelineBuilder().UsePreciseSourceLocation().UseEmphasisExtras().Build();
    private static MarkdownPipeline? _markdownPipeline = null;
    public static MarkdownDocument LoadMarkdown(string md) => Markdig.Markdown.Parse(md, MarkdownPipeline);
    public static string LoadMarkdownHtml(string? md) => md != null ? Markdig.Markdown.ToHtml(md, MarkdownPipeline) : "";

    /// <summary>
    /// The file on disk wins when it exists and replaces Body. Otherwise the current body is
    /// written out to create it.
    /// </summary>
    private string EnsureContents(IZContext context)
    {
        if (!File.Exists(GetMarkdownPath(context)))
            SaveContents(context);
        else Body = File.ReadAllText(GetMarkdownPath(context));
        return Body ?? "";
    }

    /// <summary>
    /// Returns the parent page so calls can chain. The actions file is written only when there is
    /// at least one action.
    /// </summary>
    public WebPageContentStub SaveSection(IZContext context)
    {
        EnsureContents(context);
        var assetDir = WebPage.GetWebPageAssetDir(context);
        if (PreviewImage != null)
            PreviewImage.WriteToMarkdownDir(assetDir, $"{Order:00}-{Slug}{"_preview.png"}");

        var actionJson = ZJson.PrettyPrintObject(Actions);
        var actionFp= Path.Combine(assetDir, $"{Order:00}-{Slug}_actions.json");
        if (Actions.Any())
            File.WriteAllText(actionFp, actionJson);
        return WebPage;
    }

    /// <summary>
    /// Joins the id, slug, order, heading, full body, image checksum, flags and each action's title
    /// and URL. A change to any of these changes the string.
    /// </summary>
    public string GetSectionHash()
    {
        var actions = string.Join(",",Actions.Select(a => a.Title + "|" + a.Url));
        return $"{ItemId},{Slug},{Order},{Heading},{Body},{PreviewImage?.Checksum},{Flags}," + actions;
    }
}
