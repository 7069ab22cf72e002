/*
 * Seeds synthesizers from the bundled synth-file catalog and manages which of them are public.
 * Load reads files.json from the asset resources once, sorts the files by Id and wraps each in a
 * one-section synthesizer stub. All caches that list, and the lookups by id, category and sound
 * font all run over it. Exec runs the base seeding and then marks complete, unowned synths public,
 * while SavePublicSynths writes the current public list back to resource JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;
using IZ.Core.Utils;
using Veldetro.Core.Songs;

namespace Veldetro.Core.Synths;

public class SynthStub : DataStubId<InstrumentSynthesizer>
{
    private SynthStub(string id, InstrumentSynthesizer sf) : base(id, sf)
    {
    }

    /// <summary>
    /// The synthesizer, its single section and the file share one Id, so a file id found by
    /// SynthesizerFileById is also the id of its synth and section.
    /// </summary>
    public static SynthStub FromSynthFile(InstrumentSynthFile sf)
    {
        var context = sf.Context;
        var synth = new InstrumentSynthesizer
        {
            Id = sf.Id,
            Package = sf.PackageName,
            Name = sf.Name,
            InstrumentCategory = sf.InstrumentCategory,
            Sections = new List<InstrumentSynthSection>
            {
                new()
                {
                    Id = sf.Id,
                    Context = context,
                    SynthFile = sf,
                    SynthFileId = sf.Id
                }
            },
            Context = context
        };
        return new SynthStub(sf.Id, synth);
    }
}

public class SynthSeed : DataSeed<InstrumentSynthesizer, SynthStub>, IDefineSynths
{
    public const string DefaultSoundFont = "GeneralUserGS";

    /// <summary>
    /// These ids use the listing-bank-preset-name form built by InstrumentSynthFile, and a fresh
    /// dictionary is built on each access.
    /// </summary>
    public static Dictionary<InstrumentCategory, string> DefaultsForInstruments => new()
    {
        [InstrumentCategory.Piano] = "GeneralUserGS-000-000-Stereo_Grand",
        [InstrumentCategory.Percussion] = "GeneralUserGS-000-115-Wood_Block"
    };


    private List<SynthStub> _synths;

    public override bool StubOnClient => true;

    public const string SynthFilesJsonFn = "files.json";

    public const string SynthPublicCatalogJsonFn = "public-catalog.json";


    /// <summary>
    /// Loaded on first access and then cached; if loading failed, the cached empty list stays for
    /// the life of this seed.
    /// </summary>
    public List<SynthStub> All => _synths ?? (_synths = Load());

    public List<InstrumentSynthFile> AllFiles =>
        All.SelectMany(s => s.Data.Sections).Select(s => s.SynthFile).ToList();

    protected override IZQueryable<InstrumentSynthesizer> FetchQuery()
    {
        return base.FetchQuery().Fetch(s => s.Sections)
            .ThenFetch(s => s.SynthFile);
    }

    private List<SynthStub> Load()
    {
        try
        {
            var data = GetSynthFileData();
            var list = ZJson.DeserializeObject<List<InstrumentSynthFile>>(Context, data);
            // An ordinal sort keeps the stub order independent of culture and of the order in the
            // JSON.
            list.Sort((a, b) => string.Compare(a.Id, b.Id, StringComparison.Ordinal));
            return list.Select(SynthStub.FromSynthFile).ToList();
        }
        catch (Exception e)
        {
            Log.Error(e, "[SYNTH] failed to load stubs");
            return new List<SynthStub>();
        }
    }

    public static string SynthFilesJsonResourcePath => Path.Combine("synths", SynthFilesJsonFn);
    public static string SynthPublicCatalogJsonResourcePath => Path.Combine("synths", SynthPublicCatalogJsonFn);

    public static string SynthBackupJsonResourcePath => Path.Combine("synths", "public-catalog-backup.json");

    private string GetSynthFileData()
    {
        var data = Context.App.Storage.Assets.GetResourceText(SynthFilesJsonResourcePath);
        return data ?? throw new NullReferenceException($"File {SynthFilesJsonResourcePath} not found in resources");
    }

    public List<SynthStub> AllForInstrumentCategory(InstrumentCategory instrumentCategory)
    {
        return All.Where(ss =>
                ss.Data.Sections.Any(s => s.SynthFile.InstrumentCategory == instrumentCategory))
            .ToList();
    }

    public List<SynthStub> ForSoundFont(string fileName)
    {
        // Keeps synths whose every section uses the given listing file name; stubs from Load have
        // exactly one section each.
        return All.Where(s => s.Data.Sections.All(a => a.SynthFile.FileName == fileName)).ToList();
    }

    public InstrumentSynthFile SynthesizerFileById(string id)
    {
        return All.SelectMany(s => s.Data.Sections).Select(s => s.SynthFile).FirstOrDefault(s => s.Id == id);
    }

    /// <summary>
    /// Picks a default in this order: the configured id for the category, then a synth made only
    /// from GeneralUserGS files, then the first match. First throws when the configured id is
    /// absent or no synth fits the category, so Piano either resolves to
    /// "GeneralUserGS-000-000-Stereo_Grand" or throws.
    /// </summary>
    public InstrumentSynthesizer DefaultForInstrumentCategory(InstrumentCategory instrumentCategory)
    {
        var available = AllForInstrumentCategory(instrumentCategory);

        if (DefaultsForInstruments.TryGetValue(instrumentCategory, out var defId))
            return available.First(v => v.Data.Id == defId).Data;

        var fluidSynths = available.Where(s => s.Data.Sections.All(a => a.SynthFile.FileName == DefaultSoundFont))
            .ToList();
        if (fluidSynths.Any())
        {
            if (fluidSynths.Count > 1)
                Log.Debug("[SYNTH] multiple Fluid options: {opts}",
                    fluidSynths.SelectMany(f => f.Data.Sections.Select(s => s.SynthFile.Id)));
            return fluidSynths.First().Data;
        }

        return available.First().Data;
    }

    protected override Task<List<SynthStub>> GetStubs()
    {
        return Task.FromResult(All.ToList());
    }

    private string PublicCatalogResourcePath => Path.Combine(Context.App.Storage.Assets.ResourceDirectory,
        SynthPublicCatalogJsonResourcePath);

    /// <summary>
    /// Writes the same list twice in the Seed format: compact to the public catalog path and
    /// pretty-printed to the backup path, both under the assets resource directory.
    /// </summary>
    public static async Task<List<InstrumentSynthesizer>> SavePublicSynths(IZContext context)
    {
        var activeSynths = await SynthQuery.GetPublicSynths(context);

        var resourcePath = Path.Combine(context.App.Storage.Assets.ResourceDirectory, SynthPublicCatalogJsonResourcePath);
        var activeJson = ZJson.SerializeObject(activeSynths, new ZJsonSerializationOpts
        {
            ApiFormat = "Seed"
        });
        await ZFile.WriteAllTextAsync(resourcePath, activeJson);

        var backupResourcePath = Path.Combine(context.App.Storage.Assets.ResourceDirectory,
            SynthBackupJsonResourcePath);
        var backupJson = ZJson.SerializeObject(activeSynths, new ZJsonSerializationOpts
        {
            PrettyPrint = true,
            ApiFormat = "Seed"
        });
        await ZFile.WriteAllTextAsync(backupResourcePath, backupJson);

        return activeSynths;
    }

    private async Task RestoreSynths()
    {
        var contents = await ZFile.ReadAllTextAsync(PublicCatalogResourcePath);
        var synths = ZJson.DeserializeObject<List<InstrumentSynthesizer>>(Context, contents);

        var numActivated = 0;
        var numRemoved = 0;
        foreach (var info in synths)
        {
            if (!Models.TryGetValue(info.Id, out var synth) || synth.PublicOrder == info.PublicOrder) continue;

            if (info.PublicOrder > 0)
                numActivated++;
            else if (info.PublicOrder < 0)
                numRemoved++;
            else
                continue;
            synth.PublicOrder = info.PublicOrder;
        }

        if (numActivated > 0 || numRemoved > 0)
            Log.Information("[SYNTH] seeded {cnt} public & {priv} private synths", numActivated,
                numRemoved);

        await Context.Data.SaveIfNeededAsync();
    }

    /// <summary>
    /// Only unowned synths are considered. One becomes public with order 1 when every section's
    /// file has a WebId and its order is still zero; negative orders are left alone.
    /// </summary>
    private async Task AssumePublicSynths()
    {
        var synths = (await DataModelLoader.LoadDataModelsAsync(FetchQuery()
            .Filter(s => s.UserId == null)));
        foreach (var synth in synths)
        {
            // make sure the user instruments have someplace to go
            if (synth.Sections.All(s => s.SynthFile.WebId != null) && synth.PublicOrder == 0)
                synth.PublicOrder = 1;
        }

        await Context.Data.SaveAsync();
    }

    protected override async Task Exec()
    {
        // Base seeding runs before the public-order pass, which reads the synths back from the
        // data store.
        await base.Exec();
        await AssumePublicSynths();
    }
}
