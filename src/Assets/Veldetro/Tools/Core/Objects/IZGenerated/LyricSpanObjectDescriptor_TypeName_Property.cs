/*
 * Describes the TypeName string of a LyricSpan as a get-only descriptor, inherited and marked
 * ignored for both input and output, as EventTags is on LoginArgs.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
  public class LyricSpanObjectDescriptor_TypeName_Property:ZPropertyDescriptor
  {
    public LyricSpanObjectDescriptor_TypeName_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"TypeName","typeName",typeof(System.String),default(System.Object),new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),false )
    {
      IsInputIgnored=true;
      IsOutputIgnored=true;
      IsInherited=true;
    }
    /// <summary>
    /// Only GetValue is overridden here. A non-LyricSpan or null argument throws
    /// NullReferenceException.
    /// </summary>
    public override System.Object GetValue(System.Object o)
    {
      return (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).TypeName;
    }
  }
}
