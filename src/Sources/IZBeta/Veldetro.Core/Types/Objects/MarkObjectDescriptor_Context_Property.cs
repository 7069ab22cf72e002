/*
 * Get/set descriptor for the IZContext held by a Mark, with IsInputIgnored, IsOutputIgnored,
 * IsSettable and IsInherited all set; GetValue and SetValue both cast the target to Mark first.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
namespace Veldetro.Core.Types.Objects;
public class MarkObjectDescriptor_Context_Property : ZPropertyDescriptor{
public MarkObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"Context","context",typeof(IZContext),null,new HashSet<string>() {},null,false){
IsInputIgnored = true;
IsOutputIgnored = true;
IsSettable = true;
IsInherited = true;
}public override Object GetValue(Object o){
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Context;
}
/// <summary>
/// Because of the as cast, a val that is not an IZContext clears the Mark's Context to null rather
/// than failing.
/// </summary>
public override void SetValue(Object o, Object val){
(o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Context = val as IZContext;
}
}
