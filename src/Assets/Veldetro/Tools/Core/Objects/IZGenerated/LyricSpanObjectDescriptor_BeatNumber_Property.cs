/*
 * Gives get and set access to LyricSpan.BeatNumber, a long exposed as "BeatNumber" / "beatNumber"
 * with a boxed 0 default, settable and inherited.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
  public class LyricSpanObjectDescriptor_BeatNumber_Property:ZPropertyDescriptor
  {
    public LyricSpanObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"BeatNumber","beatNumber",typeof(System.Int64),(System.Object)0,new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),false )
    {
      IsSettable=true;
      IsInherited=true;
    }
    public override System.Object GetValue(System.Object o)
    {
      return (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).BeatNumber;
    }
    /// <summary>
    /// Unboxing needs val to be exactly a boxed long. A boxed int such as 5 throws
    /// InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    public override void SetValue(System.Object o,System.Object val)
    {
      (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).BeatNumber=(System.Int64)val;
    }
  }
}
