/*
 * Describes the GradeFinishArgs type to the IZ type map so that its members can be read and
 * written by name. The object descriptor builds eight property descriptors and registers them,
 * passing each one the same typeMap. Each property descriptor pairs a PascalCase name with a
 * camelCase name, a declared type and a null default, and casts the target object to
 * GradeFinishArgs before touching the member. ScoreSessionId, PackedNotes and Options are plain
 * settable members. The other five carry both ignore flags and IsInherited, and of those only
 * Context can be written.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects {
/// <summary>
/// The base constructor gets the name GradeFinishArgs, a second name with an Input suffix, and the
/// CLR type that every GetValue and SetValue in this namespace block casts to.
/// </summary>
public class GradeFinishArgsObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
public GradeFinishArgsObjectDescriptor(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"GradeFinishArgs",
@"GradeFinishArgsInput",
typeof(global::Veldetro.Core.Grading.GradeFinishArgs),
false,
false, 0)
{
// Every LoadProperty call passes the constructor's own typeMap, so the property descriptors and
// this object descriptor build on one shared map.
LoadProperty(new GradeFinishArgsObjectDescriptor_ScoreSessionId_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_PackedNotes_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_Options_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_Uuid_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_EventProperties_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_EventTags_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_Log_Property(typeMap));
LoadProperty(new GradeFinishArgsObjectDescriptor_Context_Property(typeMap));
}
}

public class GradeFinishArgsObjectDescriptor_ScoreSessionId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_ScoreSessionId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"ScoreSessionId",
@"scoreSessionId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// This flag goes with the SetValue override below. In this file, each descriptor without
// IsSettable also has no SetValue override.
IsSettable = true;
}
public override object GetValue(object o) {
// The as-cast gives null for any object that is not a GradeFinishArgs, and ?? turns that into a
// NullReferenceException naming the runtime type. For example, passing the string "x" throws
// "System.String is not a GradeFinishArgs". A null o also throws NullReferenceException, but that
// comes from o.GetType() while the message is built.
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).ScoreSessionId;}
/// <summary>
/// The (string) cast lets null through and throws InvalidCastException for any other non-string
/// value, so a value of the wrong type fails instead of being stored.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).ScoreSessionId = (string)val;
}
}

public class GradeFinishArgsObjectDescriptor_PackedNotes_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_PackedNotes_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"PackedNotes",
@"packedNotes",
typeof(global::System.Collections.Generic.List<string>),
(global::System.Collections.Generic.List<string>)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).PackedNotes;}
/// <summary>
/// Unlike the string setters, val is converted with as. A value of the wrong type, such as a
/// string[] instead of a List&lt;string&gt;, is stored as null without any error.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).PackedNotes = val as global::System.Collections.Generic.List<string>;
}
}

public class GradeFinishArgsObjectDescriptor_Options_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_Options_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"Options",
@"options",
typeof(global::Veldetro.Core.Grading.Gradings.GradingOptions),
(global::Veldetro.Core.Grading.Gradings.GradingOptions)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).Options;}
/// <summary>
/// The as-conversion works as it does for PackedNotes: anything that is not a GradingOptions sets
/// Options to null.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).Options = val as global::Veldetro.Core.Grading.Gradings.GradingOptions;
}
}

public class GradeFinishArgsObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_Uuid_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"Uuid",
@"uuid",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// Uuid carries both ignore flags and IsInherited, and this descriptor overrides only GetValue, not
// SetValue.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).Uuid;}

}

public class GradeFinishArgsObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_EventProperties_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"EventProperties",
@"eventProperties",
typeof(global::System.Collections.Generic.Dictionary<string, object>),
(global::System.Collections.Generic.Dictionary<string, object>)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// EventProperties follows the same pattern as Uuid, for a Dictionary<string, object> that defaults
// to null. Reads return the member's dictionary as is.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).EventProperties;}

}

public class GradeFinishArgsObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_EventTags_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"EventTags",
@"eventTags",
typeof(global::System.Collections.Generic.Dictionary<string, object>),
(global::System.Collections.Generic.Dictionary<string, object>)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// EventTags has the same flags and the same read-only override as EventProperties.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).EventTags;}

}

public class GradeFinishArgsObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_Log_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"Log",
@"log",
typeof(global::IZ.Core.Observability.Logging.IZLogger),
(global::IZ.Core.Observability.Logging.IZLogger)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// Log is a logger member with both ignore flags and no SetValue override here.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).Log;}

}

public class GradeFinishArgsObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradeFinishArgsObjectDescriptor_Context_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"Context",
@"context",
typeof(global::IZ.Core.Contexts.IZContext),
(global::IZ.Core.Contexts.IZContext)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// Context is the only member in this file that carries both ignore flags and is also settable, so
// it can still be assigned through SetValue.
IsInputIgnored = true;
IsOutputIgnored = true;
IsSettable = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).Context;}
/// <summary>
/// The as-conversion means a value that is not an IZContext sets Context to null instead of
/// throwing.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradeFinishArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradeFinishArgs")).Context = val as global::IZ.Core.Contexts.IZContext;
}
}

}
