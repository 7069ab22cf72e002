/*
 * Exposes the string KeyId of a SlipSpan for reading only. Unlike ItemId, it passes true as the
 * last base-constructor argument.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SlipSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public SlipSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Returns whatever the KeyId getter yields. A null or non-SlipSpan o throws
        /// NullReferenceException.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).KeyId;

    }
}
