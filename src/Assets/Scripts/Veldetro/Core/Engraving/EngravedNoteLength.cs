using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Engraving {
    [ApiDocs("Parsed version of a BeatDiv that is applicable for sheet music")]
    public class EngravedNoteLength : TransientObject, IAmInternal {
        public EngravedNoteLength(long beats, long divisions) {
            // Set the beat fragment to include the dominant singular piece using integer math
            BeatFragment = BeatFragments.FromMilliBeats(beats, divisions);

            var singularSize = BeatFragments.GetMilliBeatCount(BeatFragment, divisions);
            var remainder = beats - singularSize;
            
            // Now count dots; dots are partition values that are "one higher" than the previous partition
            if (remainder <= 0) {
                Remainder = remainder;
                return;
            }
            
            // divide our number by two again -- equivalent to a dot for our current length
            for (var dot = singularSize / 2; remainder > 0 && dot > 0 && remainder >= dot; remainder -= dot, dot /= 2)
                DotCount++;
            
            Remainder = remainder;
        }

        [ApiDocs("The top-level whole/half/quarter/etc. note length")]
        public BeatFragment BeatFragment { get; set; }

        [ApiDocs("How many dots are in the partition?")]
        public int DotCount { get; set; }

        [ApiDocs("Hopefully this is always zero...")]
        public long Remainder { get; set; }

        public bool HasStaff => BeatFragments.HasStem(BeatFragment);
        public int FlagCount => BeatFragments.FlagCount(BeatFragment);

        private string GetDots() {
            var ret = "";
            for (var i = 0; i < DotCount; i++)
                ret += ".";
            
            return ret;
        }

        public override string ToString() => $"<{BeatFragment}{GetDots()} Flags={FlagCount}{(Remainder == 0 ? "" : $"Remainder={Remainder}")}>";
    }
}
