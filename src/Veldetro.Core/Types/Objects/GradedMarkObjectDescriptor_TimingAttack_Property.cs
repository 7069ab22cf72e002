/*
 * Exposes the decimal TimingAttack of a GradedMark to the type map for object-typed reads and
 * writes, with default 0 and the settable, inherited and observable flags.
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
    public class GradedMarkObjectDescriptor_TimingAttack_Property : ZPropertyDescriptor
    {
        public GradedMarkObjectDescriptor_TimingAttack_Property( IZTypeMap typeMap ) : base( typeMap, "TimingAttack", "timingAttack", typeof( decimal ), 0 )
        {
            IsSettable   =  true;
            IsInherited  =  true;
            IsObservable =  true;
        }

        public override object GetValue( object o ) => ( o as GradedMark )?.TimingAttack ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" );

        /// <summary>
        /// The decimal unboxing accepts only a boxed decimal; a boxed double or a boxed int throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).TimingAttack = (decimal) val;
    }
}
