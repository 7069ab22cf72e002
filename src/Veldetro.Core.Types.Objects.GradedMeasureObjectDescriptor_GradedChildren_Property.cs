/*
 * Exposes GradedMeasure.GradedChildren, a List<IGradedObject>, through GetValue alone, flagged as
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
    public class GradedMeasureObjectDescriptor_GradedChildren_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_GradedChildren_Property( IZTypeMap typeMap ) : base( typeMap, "GradedChildren", "gradedChildren", typeof( List<IGradedObject> ) )
        {
            IsInputIgnored  = true;
            IsOutputIgnored = true;
            IsInherited     = true;
        }

        public override object GetValue( object o )
        {
            // Only the cast is checked: a null GradedChildren comes back as null, and any object
            // that is not a GradedMeasure throws.
            return ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).GradedChildren;
        }
    }
}
