/*
 * Query method descriptor that takes no parameters, declares IZResult of Note array as its result
 * type and forwards to Mark.GetNotes; "Score" is the one entry in its string set.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
namespace Veldetro.Core.Types.Objects;
public class MarkObjectDescriptor_GetNotes_Method : ZMethodDescriptor{
public MarkObjectDescriptor_GetNotes_Method(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"GetNotes",ApiExecutionType.Query,new List<ZParameterDescriptor>(){},typeof(IZResult<Veldetro.Core.Songs.Scores.Note[]>),new HashSet<string>() {"Score"},null,false){
}public override Object Invoke(IZContext context, Object o, params Object[] args){
// context and args are ignored; whatever the Mark's GetNotes returns is passed back unchanged.
return (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).GetNotes();
}
}
