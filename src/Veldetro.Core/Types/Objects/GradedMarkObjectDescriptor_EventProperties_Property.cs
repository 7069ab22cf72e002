/*
 * Gives read access to a GradedMark's EventProperties dictionary; the descriptor raises
 * IsInputIgnored, IsOutputIgnored and IsInherited but not IsSettable, and overrides only GetValue.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMarkObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public GradedMarkObjectDescriptor_EventProperties_Property( IZTypeMap typeMap ) : base( typeMap, "EventProperties", "eventProperties", typeof( Dictionary<string, object> ) )
        {
            IsInputIgnored  =  true;
            IsOutputIgnored =  true;
            IsInherited     =  true;
        }


        /// <summary>
        /// A null EventProperties comes back as null, because the type check happens before the
        /// member read.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMark ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMark" ) ).EventProperties;
    }
}
