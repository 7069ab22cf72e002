/*
 * Exposes a LessonChallenge's Context to the type map: GetValue reads it, SetValue assigns it, and
 * the constructor flags it as settable, inherited and ignored for input and output.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Lessons;

namespace  Veldetro.Core.Types.Objects
{
  public
          class LessonChallengeObjectDescriptor_Context_Property : ZPropertyDescriptor
  {
    public
            LessonChallengeObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsSettable = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      // A null o fails at o.GetType() with a bare NullReferenceException, while a
      // non-LessonChallenge gets one whose message names its type.
      var value = o as LessonChallenge ?? throw new System.NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
      return value.Context;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as LessonChallenge ?? throw new System.NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
      // The `as` cast turns null or a non-IZContext value into null instead of throwing.
      value.Context = val as IZContext;
    }
  }
}
