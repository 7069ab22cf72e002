/*
 * Seeds web page content from a directory tree under the asset directory, where each subfolder
 * becomes a page stub and the stub for the enclosing folder is its parent. GetStubs sets the root
 * directory before the recursive scan, which builds paths from it. Exec loads diagrams, runs the
 * base seeding, then links each stub's named relationships to other stubs, writes stored markdown
 * to an _article.md file, and deletes database pages that have no stub.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Utils;
using Veldetro.Core.Files;
using Veldetro.Core.Songs.Diagrams;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.WebPages.Seed;

public class WebPageSeed : DataSeed<WebPageContent, WebPageContentStub>
{
    
    private static readonly List<string> _allowedLinks = new List<string>() { "exercises", "jam", "install", "contact" };
    private static readonly List<string> _allowedPaths = new List<string>() { "exercises/", "account/", "auth/" };

    private string _rootDir = "";

    /// <summary>
    /// Absolute http(s) links and fixed links or path prefixes pass without lookup. For example,
    /// "/jam" becomes "jam" and "/exercises/a" matches the "exercises/" prefix. Any other path
    /// needs a stub with that ItemId and a set PublishedAt. A missing or unpublished page is logged
    /// and returns false.
    /// </summary>
    public bool IsLinkSupported(string path)
    {

        
        if (path.StartsWith("http://") || path.StartsWith("https://"))
            return true;
        
        path = path.TrimStart('/');
        if (_allowedLinks.Contains(path))
            return true;
        if (_allowedPaths.Any(p => path.StartsWith(p)))
            return true;

        var page = Stubs.FirstOrDefault(s => s.ItemId == path);
        if (page == null)
        {
            Context.Log.Warning("[MD] {path} does not exist", path);
            return false;
        }
        if (page.PublishedAt == null)
        {
            Context.Log.Warning("[MD] {path} exists, but is not published", path);
            return false;
            
        }

        return true;
    }

    /// <summary>
    /// Builds "sheet-music/" plus the score slug and, when given, "/partId". FindPage throws
    /// ArgumentException if no stub has that id.
    /// </summary>
    public WebPageContentStub FindScore(Score score, string? partId = null)
    {
        var path = "sheet-music/" + score.GetFullSlug("/");
        if (partId!=null) path += "/"+partId;
        return FindPage(path);

    }
    
    public WebPageContentStub FindPage(string path)
    {
        // Trimming leading slashes makes "/a/b" and "a/b" find the same stub.
        path = path.TrimStart('/');
        return TuneLib.WebPageSeed.Stubs.FirstOrDefault(s => s.ItemId == path) ?? throw new ArgumentException("Unable to find WebPage " + path);
    }

    public WebPageSeed()
    {
    }
    
    public static string GetWebPageAssetDirForContext(IZContext context) =>
        Path.Combine(context.App.Storage.Assets.AssetDirectory, "web_pages");
    
    protected override IZQueryable<WebPageContent> FetchQuery()
    {
        return base.FetchQuery()
                .Fetch(wpc => wpc.Sections)
                .ThenFetch(s=>s.Actions)
                .Fetch(wpc => wpc.Sections)
                .ThenFetch(s => s.Diagram)
                .ThenFetch(d => d.Notes)
            ;
    }

    public List<Diagram> Diagrams { get; private set; } = new();
  
    protected override async Task<List<WebPageContentStub>> GetStubs()
    {  
        _rootDir = GetWebPageAssetDirForContext(Context);
        return await ScanMarkdownDir(Context);
    }

    /// <summary>
    /// The root call has no paths, so it creates no stub and only walks subdirectories. Each deeper
    /// call first creates its own stub, then passes that stub as the parent for its children. A
    /// tree root/a/b therefore yields the stub for "a" before the one for "a/b", so parents always
    /// precede children.
    /// </summary>
    private async Task<List<WebPageContentStub>> ScanMarkdownDir(IZContext context, WebPageContentStub? parent = null, params string[] paths)
    {

        var folder = string.Join(Path.DirectorySeparatorChar, paths);
        var path = Path.Join(_rootDir, folder);
        var subDirs = Directory.GetDirectories(path);
        var stubs = new List<WebPageContentStub>();
        if (paths.Any())
        {
            var res = LoadPage(context, parent, paths);
            parent = res;
            stubs.Add(res);
        }
        foreach (var subDir in subDirs)
        {
            // Removes the scanned path prefix, leaving only the child folder name to append to
            // paths.
            var relDir = subDir.Substring(path.Length).TrimStart(Path.DirectorySeparatorChar);
            stubs.AddRange(await ScanMarkdownDir(context, parent, paths.Append(relDir).ToArray() ));
        }

        return stubs;
    }

        private WebPageContentStub LoadPage(IZContext context, WebPageContentStub? parent, params string[] paths)
    {


        var folder = string.Join(Path.DirectorySeparatorChar, paths);

        var mdStub = new WebPageContentStub(Context, folder, parent);
        mdStub.SavePage(context);
        return mdStub;
    }

    protected override async Task Exec()
    {
        // Fills Diagrams, with their notes, before the base seeding runs.
        Diagrams = await DataModelLoader.LoadDataModelsAsync(
            Context.QueryFor<Diagram>().Fetch(d => d.Notes));
        
        await base.Exec();
        foreach (var stub in Stubs)
        {
            foreach (var rel in stub.Relationships.Keys)
            {
                // Every related id is resolved through FindPage, so one unknown id throws and
                // stops Exec.
                var relatedPages = stub.Relationships[rel].Select(FindPage) .ToArray();
                await stub.SetRelateds(Context, rel, relatedPages);
            }

            if (stub.DbData != null)
            {
                await File.WriteAllTextAsync(Path.Combine(stub.GetWebPageAssetDir(Context), "_article.md"), stub.DbData.Markdown);
            }
        }

        // A database page whose Id matches no stub's ItemId is logged and removed. Deleting a
        // folder therefore deletes its page on the next run.
        var extraPages = (await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<WebPageContent>())).Where(m => Stubs.All(s => s.ItemId != m.Id)).ToArray();
        if (extraPages.Any())
        {
            Log.Warning("[WEB] extra pages: {pages}", extraPages.Select(m => m.Id));
            await Context.Data.RemoveAsync(extraPages);
        }
        

    }
    

}
