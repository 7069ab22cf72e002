/*
 * Exposes the long ItemId of a SlipSpan for reading only, with the input-ignored, output-ignored
 * and inherited flags set in the constructor.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SlipSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public SlipSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(long), 0, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Fails with NullReferenceException when o is null or is not a SlipSpan.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).ItemId;

    }
}
