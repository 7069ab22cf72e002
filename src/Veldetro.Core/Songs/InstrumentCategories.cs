using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldetro.Core.Songs
{
    public static class InstrumentCategories
    {
        /// <summary>Every category an instrument can be in (not <see cref="InstrumentCategory.Unset"/>).</summary>
        public static readonly IReadOnlyList<InstrumentCategory> All = Enum.GetValues(typeof(InstrumentCategory))
            .Cast<InstrumentCategory>().Where(c => c != InstrumentCategory.Unset).ToList();
    }
}
