/*
 * Builds artist seed stubs from WellKnownArtist.List, keeping only the first entry for each id and
 * caching the result for GetStubs. When a stub updates its data model, the stored Artist and its
 * matching well-known entry are linked to each other in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Seeds;

namespace Veldetro.Core.Songs.SongCredits {
    public class ArtistSeed : DataSeed<Artist, ArtistStub> {
        private List<ArtistStub> _artists;

        public List<ArtistStub> All => _artists ??= Load();

        private List<ArtistStub> Load() {
            var artists = new Dictionary<string, ArtistStub>();
            foreach (var wka in WellKnownArtist.List) {
                if (artists.ContainsKey(wka.Id)) {
                    ZContexts.Warning(Log, $"[ARTIST] duplicate id: {wka.Id}");
                    continue;
                }

                artists[wka.Id] = new ArtistStub(new(Context, wka));
            }

            return artists.Values.ToList();
        }

        /// <summary>
        /// Returns a new list each call, so callers that change it leave the cached All list
        /// untouched.
        /// </summary>
        protected override Task<List<ArtistStub>> GetStubs() => Task.FromResult(All.ToList());
    }

    public class ArtistStub : DataStubId<Artist> {
        public ArtistStub(Artist credit) : base(credit) { }
        
        protected override async Task UpdateDataModel(IZContext context, Artist data, bool isInsert) {
            await base.UpdateDataModel(context, data, isInsert);

            // Matching is by StubData.Id. If no well-known entry matches, Data keeps no source
            // link.
            var wka = WellKnownArtist.List.FirstOrDefault(wka => wka.Id == StubData.Id);
            if (wka == null) return;
            
            Data.SourceArtist = wka;
            wka.Artist = Data;
        }
    }
}
