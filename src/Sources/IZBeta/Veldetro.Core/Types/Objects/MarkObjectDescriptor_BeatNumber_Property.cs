/*
 * Read-only Int64 descriptor for Mark.BeatNumber: GetValue casts the object to Mark and returns
 * its BeatNumber, boxed.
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
public class MarkObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor{
public MarkObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"BeatNumber","beatNumber",typeof(Int64),Long(0),new HashSet<string>() {},null,false){
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}public override Object GetValue(Object o){
// A non-Mark object throws with its runtime type named in the message; a null o also throws, from
// o.GetType() while that message is built.
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).BeatNumber;
}
}
