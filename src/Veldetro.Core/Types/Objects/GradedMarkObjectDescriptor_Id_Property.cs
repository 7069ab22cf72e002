/*
 * Lets the type map read and write the string Id of a GradedMark, flagged settable and inherited,
 * with no default passed to the base.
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
    public class GradedMarkObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public GradedMarkObjectDescriptor_Id_Property( IZTypeMap typeMap ) : base( typeMap, "Id", "id", typeof( string ) )
        {
            IsSettable  =  true;
            IsInherited =  true;
        }

        public override object GetValue( object o ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).Id;

        /// <summary>
        /// The (string?) cast accepts null, which clears Id, and throws InvalidCastException for
        /// any other value that is not a string, such as a boxed int.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).Id = (string?) val;
    }
}
