/*
 * Lets the type map get and set the GradingOptions in a GradedMark's Options, which is ignored for
 * input and output but settable and inherited.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMarkObjectDescriptor_Options_Property : ZPropertyDescriptor
    {
        public GradedMarkObjectDescriptor_Options_Property( IZTypeMap typeMap ) : base( typeMap, "Options", "options", typeof( GradingOptions ) )
        {
            IsInputIgnored  =  true;
            IsOutputIgnored =  true;
            IsSettable      =  true;
            IsInherited     =  true;
        }

        public override object GetValue( object o ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).Options;

        /// <summary>
        /// val goes through as, so null or any value that is not a GradingOptions is stored as null
        /// with no exception; only o is type-checked with a throw.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).Options = val as GradingOptions;
    }
}
