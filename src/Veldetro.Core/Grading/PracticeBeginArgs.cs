/*
 * Transient holder for an instrument type, an instrument id and a practice plan id.
 */
using IZ.Core.Data;
using Veldetro.Core.Songs;

namespace Veldetro.Core.Grading
{
    public class PracticeBeginArgs : TransientObject
    {
        public InstrumentType InstrumentType { get; set; }
        public string InstrumentId { get; set; }
        public string PracticePlanId { get; set; }
    }
}
