/*
 * Get/set Int64 descriptor for Measure.Id, with IsSettable and IsInherited set; GetValue and
 * SetValue cast the target to Measure and throw NullReferenceException naming the type for
 * anything else.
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
public class MeasureObjectDescriptor_Id_Property : ZPropertyDescriptor{
public MeasureObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"Id","id",typeof(Int64),Long(0),new HashSet<string>() {},null,false){
IsSettable = true;
IsInherited = true;
}public override Object GetValue(Object o){
return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).Id;
}
/// <summary>
/// The (Int64) unbox accepts only a boxed long; a boxed int raises InvalidCastException.
/// </summary>
public override void SetValue(Object o, Object val){
(o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).Id = (Int64)val;
}
}
