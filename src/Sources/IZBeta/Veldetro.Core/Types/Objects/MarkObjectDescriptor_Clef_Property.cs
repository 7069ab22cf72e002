/*
 * Get/set descriptor for Mark.Clef, typed as MusicClef; IsSettable is set here and paired with a
 * SetValue override that writes straight to the Mark.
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
public class MarkObjectDescriptor_Clef_Property : ZPropertyDescriptor{
public MarkObjectDescriptor_Clef_Property(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"Clef","clef",typeof(MusicClef),null,new HashSet<string>() {},null,true){
IsOutputIgnored = true;
IsSettable = true;
}public override Object GetValue(Object o){
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Clef;
}
/// <summary>
/// val is converted with as, so a value that is not a MusicClef sets Clef to null instead of
/// throwing.
/// </summary>
public override void SetValue(Object o, Object val){
(o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Clef = val as MusicClef;
}
}
