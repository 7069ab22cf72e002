/*
 * Get/set Int64 descriptor for Mark.MeasureId with IsSettable, IsInherited and IsObservable set,
 * following the same pattern as the Mark Id descriptor.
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
public class MarkObjectDescriptor_MeasureId_Property : ZPropertyDescriptor{
/// <summary>
/// Its string set holds "Full", unlike the empty sets of the other Mark properties here.
/// </summary>
public MarkObjectDescriptor_MeasureId_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"MeasureId","measureId",typeof(Int64),Long(0),new HashSet<string>() {"Full"},null,false){
IsSettable = true;
IsInherited = true;
IsObservable = true;
}public override Object GetValue(Object o){
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).MeasureId;
}
/// <summary>
/// Same unboxing rule as Id: val must be a boxed Int64.
/// </summary>
public override void SetValue(Object o, Object val){
(o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).MeasureId = (Int64)val;
}
}
