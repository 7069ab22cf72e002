/*
 * Gives access to the nullable ushort Voice of a LyricSpan, named "Voice" / "voice", settable and
 * inherited.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
  public class LyricSpanObjectDescriptor_Voice_Property:ZPropertyDescriptor
  {
    public LyricSpanObjectDescriptor_Voice_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"Voice","voice",typeof(System.Nullable<System.UInt16>),default(System.Object),new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),true )
    {
      IsSettable=true;
      IsInherited=true;
    }
    public override System.Object GetValue(System.Object o)
    {
      return (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).Voice;
    }
    /// <summary>
    /// Using as with ushort? accepts only a boxed ushort or null. A boxed int such as 2 becomes
    /// null and clears Voice rather than throwing.
    /// </summary>
    public override void SetValue(System.Object o,System.Object val)
    {
      (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).Voice=val as System.Nullable<System.UInt16>;
    }
  }
}
