/*
 * Keeps a list of public instrument synthesizers and resolves synth files and category defaults
 * against it. Startup first fills the list from the user store's cache or, failing that, from
 * resource text at the catalog path. If that yields any synths, it refreshes from the server in
 * the background; otherwise it awaits the server fetch between task-timer calls. A loaded flag
 * gates file lookups and releases WaitUntilSynthsLoaded callers. When the list lacks a match,
 * lookups fall back on the SynthSeed found through TuneLib.
 */
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Json;
using Veldetro.Core;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;

namespace Lib.Users
{
    public class SynthDefinitionCache : LogicBase, IDefineSynths
    {
        public List<InstrumentSynthesizer> PublicSynthesizers { get; private set; } = new List<InstrumentSynthesizer>();
        private readonly UnityIdentityStore _userManager;
        /// <summary>
        /// Set by LoadCachedSynths to whether the list is non-empty, and set true after any server
        /// fetch completes.
        /// </summary>
        private bool _synthsLoaded = false;

        public SynthDefinitionCache(UnityIdentityStore userManager) : base(userManager.Context)
        {
            _userManager = userManager;
        }
        
        public UniTask WaitUntilSynthsLoaded()
        {
            // Completes once the flag is true and has no timeout, so callers wait until some load
            // succeeds.
            return UniTask.WaitUntil(() => _synthsLoaded);
        }

        private async UniTask LoadPublicSynths()
        {
            PublicSynthesizers = await Context.App.Storage.Assets.GetResourceFromServer<List<InstrumentSynthesizer>>(
                SynthSeed.SynthPublicCatalogJsonResourcePath);
            _synthsLoaded = true;
            // Each server fetch also writes its result back into the user store's cache, where
            // LoadCachedSynths reads it on a later startup.
            _userManager.Cache.PublicSynths = PublicSynthesizers;
        }

        public InstrumentSynthFile SynthesizerFileById(string id)
        {
            // Before any load this returns null without trying the seed.
            if (!_synthsLoaded) return null;
            // Searches every section of every synth in list order, skips sections with no file,
            // and returns the first file with a matching id.
            var file = PublicSynthesizers.SelectMany(s => s.Sections).Select(s => s.SynthFile).Where(s => s != null)
                .FirstOrDefault(s => s.Id == id);
            if (file == null)
            {
                file = TuneLib.Find<SynthSeed>().SynthesizerFileById(id);
                if (file != null)
                {
                    // The warning lists each section's file id, with null where a section has no
                    // file.
                    ZContexts.Warning(Log,
                        "[SYNTH] could not find {id}; fell back on seed ({public})",
                        id,
                        PublicSynthesizers.SelectMany(s => s.Sections).Select(s => s.SynthFile?.Id));
                }
                else
                {
                    ZContexts.Error(Log, "[SYNTH] could not find {id} in cache or seed", id);
                }
            }
            return file;
        }

        public InstrumentSynthesizer DefaultForInstrumentCategory(InstrumentCategory category)
        {
            // The default id wins only if it is in the public list; a missing category or id falls
            // through to the seed's default.
            if (SynthSeed.DefaultsForInstruments.TryGetValue(category, out var defaults))
            {
                var synth = PublicSynthesizers.FirstOrDefault(s => s.Id == defaults);
                if (synth != null) return synth;
            }

            var seed = TuneLib.Find<SynthSeed>();
            return seed.DefaultForInstrumentCategory(category);
        }

        /// <summary>
        /// Tries loading the cached synths from disk, and returns true if it succeeds.
        /// PublicSynths is guaranteed to exist,
        /// but might not have any synths if it fails.
        /// </summary>
        private bool LoadCachedSynths()
        {
            try
            {
                // A null cache becomes an empty list, so the Any checks below work.
                PublicSynthesizers = _userManager.Cache.PublicSynths ?? new List<InstrumentSynthesizer>();
                // this path might not exist if it's been a while, so we fall back
                // on the defaults included in the package
                if (!PublicSynthesizers.Any())
                {
                    var publicSynthJson = Context.App.Storage.Assets.GetResourceText(SynthSeed.SynthPublicCatalogJsonResourcePath);
                    if (publicSynthJson != null)
                    {
                        PublicSynthesizers = ZJson.DeserializeObject<List<InstrumentSynthesizer>>(Context,publicSynthJson.Trim())
                            ?? new List<InstrumentSynthesizer>();
                    }
                }
                // An empty list counts as failure, which makes Startup await a server fetch.
                _synthsLoaded = PublicSynthesizers.Any();
                return _synthsLoaded;
            }
            catch
            {
                // Any exception counts as not loaded, and the flag stays as it was.
                return false;
            }
        }

        public async UniTask Startup()
        {
            // pull down synths from service, as they could have changed
            var loaded = LoadCachedSynths();
            if (loaded)
            {
                // Cached data is usable, so the refresh is not awaited and replaces the list when
                // it arrives.
                LoadPublicSynths().Forget();
                return;
            }
            TuneUnity.Singleton.StartTaskTimer(GetType().Name, nameof(LoadPublicSynths));
            await LoadPublicSynths();
            TuneUnity.Singleton.StopTaskTimer(GetType().Name, nameof(LoadPublicSynths));
        }
    }
}
