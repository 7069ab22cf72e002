/*
 * Gives access to the nullable char Elision of a LyricSpan, named "Elision" / "elision", settable
 * but marked ignored for output.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
  public class LyricSpanObjectDescriptor_Elision_Property:ZPropertyDescriptor
  {
    /// <summary>
    /// The last argument is true here and for Voice, the other Nullable-typed property shown, and
    /// false for the rest.
    /// </summary>
    public LyricSpanObjectDescriptor_Elision_Property(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"Elision","elision",typeof(System.Nullable<System.Char>),default(System.Object),new System.Collections.Generic.HashSet<System.String>(),default(IZ.Core.Data.Attributes.IApiAuthorize),true )
    {
      IsOutputIgnored=true;
      IsSettable=true;
    }
    public override System.Object GetValue(System.Object o)
    {
      return (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).Elision;
    }
    /// <summary>
    /// Using as with char? yields null both for null and for any value that is not a boxed char. So
    /// a boxed string "a" clears Elision instead of throwing.
    /// </summary>
    public override void SetValue(System.Object o,System.Object val)
    {
      (o as Veldetro.Core.Songs.Scores.Spans.LyricSpan??throw new System.NullReferenceException($"{o.GetType()} is not a LyricSpan")).Elision=val as System.Nullable<System.Char>;
    }
  }
}
