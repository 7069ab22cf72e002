/*
 * Maps the long Id of a SlipSpan for both reading and writing, with IsSettable and IsInherited
 * turned on in the constructor.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SlipSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public SlipSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) 
            : base(typeMap, "Id", "id", typeof(long), 0, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).Id;

        /// <summary>
        /// The (long) unboxing cast needs exactly a boxed long: a boxed int 5 throws
        /// InvalidCastException, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).Id = (long)val;
        }

    }
}
