/*
 * Gives get and set access to LyricSpan.SubType, a uint exposed as "SubType" / "subType" with a
 * boxed 0 default, settable and inherited.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
  public class LyricSpanObjectDescriptor_SubType_Property:ZPropertyDescriptor
  {
    public LyricSpanObjectDescriptor_SubType_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"SubType","subType",typeof(System.UInt32),(System.Object)0,new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),false )
    {
      IsSettable=true;
      IsInherited=true;
    }
    public override System.Object GetValue(System.Object o)
    {
      return (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).SubType;
    }
    /// <summary>
    /// Unboxing needs exactly a boxed uint. A boxed int such as 3 throws InvalidCastException, and
    /// null throws NullReferenceException.
    /// </summary>
    public override void SetValue(System.Object o,System.Object val)
    {
      (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).SubType=(System.UInt32)val;
    }
  }
}
