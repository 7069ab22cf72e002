/*
 * Get/set descriptor for a Mark's Int64 Id with IsSettable, IsInherited and IsObservable set; it
 * matches the Measure Id descriptor except for IsObservable.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
namespace Veldetro.Core.Types.Objects;
public class MarkObjectDescriptor_Id_Property : ZPropertyDescriptor{
public MarkObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"Id","id",typeof(Int64),Long(0),new HashSet<string>() {},null,false){
IsSettable = true;
IsInherited = true;
IsObservable = true;
}public override Object GetValue(Object o){
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Id;
}
/// <summary>
/// (Int64)val unboxes, so only a boxed long works: a boxed int throws InvalidCastException and a
/// null val throws NullReferenceException.
/// </summary>
public override void SetValue(Object o, Object val){
(o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Id = (Int64)val;
}
}
