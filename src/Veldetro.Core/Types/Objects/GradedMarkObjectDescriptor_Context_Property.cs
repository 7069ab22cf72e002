/*
 * Lets the type map get and set the IZContext in a GradedMark's Context, with input and output
 * ignored but the settable and inherited flags raised.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMarkObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public GradedMarkObjectDescriptor_Context_Property( IZTypeMap typeMap ) : base( typeMap, "Context", "context", typeof( IZContext ) )
        {
            IsInputIgnored  =  true;
            IsOutputIgnored =  true;
            IsSettable      =  true;
            IsInherited     =  true;
        }

        public override object GetValue( object o ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).Context;

        /// <summary>
        /// The as conversion of val does not throw: a value that is not an IZContext is stored as
        /// null and clears Context.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).Context = val as IZContext;
    }
}
