/*
 * Exposes GradedMeasure.PlayedNotes, a List<PlayedNote>, through a getter only, flagged as
 * inherited and ignored for input and output.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_PlayedNotes_Property( IZTypeMap typeMap ) : base( typeMap, "PlayedNotes", "playedNotes", typeof( List<PlayedNote> ) )
        {
            IsInputIgnored  = true;
            IsOutputIgnored = true;
            IsInherited     = true;
        }


        /// <summary>
        /// Only the cast is checked: a GradedMeasure with no PlayedNotes list yields null, while
        /// any other object type throws NullReferenceException.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).PlayedNotes;
    }
}
