/*
 * Read-only Boolean descriptor for Mark.IsPrimaryMelody, with input and output both ignored and
 * Bool(false) passed to the base constructor.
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
public class MarkObjectDescriptor_IsPrimaryMelody_Property : ZPropertyDescriptor{
public MarkObjectDescriptor_IsPrimaryMelody_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"IsPrimaryMelody","isPrimaryMelody",typeof(Boolean),Bool(false),new HashSet<string>() {},null,false){
IsInputIgnored = true;
IsOutputIgnored = true;
}public override Object GetValue(Object o){
// There is no SetValue override, matching IsSettable being left unset, so this descriptor only
// reads the value.
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).IsPrimaryMelody;
}
}
