/*
 * Supplies per-member property descriptors for GradedStaff. Each one casts its target to
 * GradedStaff and overrides GetValue, and writable members also override SetValue. Dynamics
 * (short), TimingAttack and TimingRelease (decimal), and NotesHit, NoteCount and NotesExtra (uint)
 * are settable, inherited and IsObservable, each with a typed zero default. NotesMissed has the
 * same uint type but carries both ignore flags and is read-only here. Id is settable and
 * inherited, while Options and Context are settable despite both ignore flags. KeyId, ItemId,
 * Uuid, EventProperties, EventTags and Log are ignored both ways and expose only GetValue.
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
/// The default is a boxed (short)0, so it has the same CLR type as the declared typeof(short) and
/// as any value SetValue accepts.
/// </summary>
public class GradedStaffObjectDescriptor_Dynamics_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_Dynamics_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"Dynamics",
@"dynamics",
typeof(short),
(short)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
IsInherited = true;
// Dynamics is one of the six settable grading figures in this file that set IsObservable.
// NotesMissed does not set it.
IsObservable = true;
}
public override object GetValue(object o) {
// A target of any other type throws NullReferenceException with the message "<runtime type> is not
// a GradedStaff". The short value comes back boxed as object.
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Dynamics;}
/// <summary>
/// (short)val unboxes; it does not convert, so val must be a boxed short. A boxed int 3 throws
/// InvalidCastException even though 3 fits in a short, and a null val throws
/// NullReferenceException. Callers must box an actual short.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Dynamics = (short)val;
}
}

public class GradedStaffObjectDescriptor_TimingAttack_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_TimingAttack_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"TimingAttack",
@"timingAttack",
typeof(decimal),
(decimal)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// TimingAttack is settable, inherited and observable, like Dynamics, but has a decimal type with a
// (decimal)0 default.
IsSettable = true;
IsInherited = true;
IsObservable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).TimingAttack;}
/// <summary>
/// The unboxing rule applies again: only a boxed decimal such as 0.25m is accepted. A boxed double
/// 0.25 or a boxed int 1 throws InvalidCastException.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).TimingAttack = (decimal)val;
}
}

public class GradedStaffObjectDescriptor_TimingRelease_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_TimingRelease_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"TimingRelease",
@"timingRelease",
typeof(decimal),
(decimal)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
IsInherited = true;
IsObservable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).TimingRelease;}
/// <summary>
/// TimingRelease follows the same decimal unboxing rule as TimingAttack, and a null val throws
/// NullReferenceException.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).TimingRelease = (decimal)val;
}
}

public class GradedStaffObjectDescriptor_NotesHit_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_NotesHit_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"NotesHit",
@"notesHit",
typeof(uint),
(uint)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// NotesHit is a uint counter with a (uint)0 default. It is settable, inherited and observable.
IsSettable = true;
IsInherited = true;
IsObservable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NotesHit;}
/// <summary>
/// Unboxing requires a boxed uint. A boxed int 12 throws InvalidCastException even though it is
/// non-negative, so counts must be cast to uint before boxing.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NotesHit = (uint)val;
}
}

public class GradedStaffObjectDescriptor_NoteCount_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_NoteCount_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"NoteCount",
@"noteCount",
typeof(uint),
(uint)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
IsInherited = true;
IsObservable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NoteCount;}
/// <summary>
/// NoteCount uses the same uint unboxing as NotesHit. A boxed long or int is rejected with
/// InvalidCastException.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NoteCount = (uint)val;
}
}

public class GradedStaffObjectDescriptor_NotesExtra_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_NotesExtra_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"NotesExtra",
@"notesExtra",
typeof(uint),
(uint)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
IsInherited = true;
IsObservable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NotesExtra;}
/// <summary>
/// NotesExtra is the third settable uint counter, with the same unboxing requirement.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NotesExtra = (uint)val;
}
}

public class GradedStaffObjectDescriptor_NotesMissed_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_NotesMissed_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"NotesMissed",
@"notesMissed",
typeof(uint),
(uint)0,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// Unlike the other uint counters, NotesMissed is neither settable nor observable and carries both
// ignore flags. It overrides only GetValue, which returns the member boxed as uint.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).NotesMissed;}

}

public class GradedStaffObjectDescriptor_Options_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_Options_Property(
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
// Options carries both ignore flags yet stays settable, and its SetValue uses as, so a value that
// is not a GradingOptions stores null instead of throwing.
IsInputIgnored = true;
IsOutputIgnored = true;
IsSettable = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Options;}
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Options = val as global::Veldetro.Core.Grading.Gradings.GradingOptions;
}
}

public class GradedStaffObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_Id_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"Id",
@"id",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// Id is settable and inherited, with neither ignore flag. Its setter uses a direct string cast, so
// a non-string value throws InvalidCastException.
IsSettable = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Id;}
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Id = (string)val;
}
}

public class GradedStaffObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_KeyId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"KeyId",
@"keyId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
true
)
{
// KeyId passes true as the last base argument, unlike the other descriptors in this file. It
// carries both ignore flags and has only a getter override.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).KeyId;}

}

public class GradedStaffObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_ItemId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"ItemId",
@"itemId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// ItemId has the same flags as KeyId except for that last base argument, which is false here.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).ItemId;}

}

public class GradedStaffObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_Uuid_Property(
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
// Uuid is ignored for input and output, inherited, and read-only through this descriptor.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Uuid;}

}

public class GradedStaffObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_EventProperties_Property(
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
// EventProperties is a Dictionary<string, object> defaulting to null, with both ignore flags. The
// getter returns the member as is.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).EventProperties;}

}

public class GradedStaffObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_EventTags_Property(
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
// EventTags has the same flags and the same getter-only override as EventProperties.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).EventTags;}

}

public class GradedStaffObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_Log_Property(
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
// Log is a logger member that is ignored both ways and inherited, and has no setter override.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Log;}

}

public class GradedStaffObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradedStaffObjectDescriptor_Context_Property(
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
IsInputIgnored = true;
IsOutputIgnored = true;
// Like Options, Context is hidden from input and output but still settable through SetValue.
IsSettable = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Context;}
/// <summary>
/// The as-conversion means any value that is not an IZContext sets Context to null instead of
/// throwing.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.Graded.GradedStaff) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradedStaff")).Context = val as global::IZ.Core.Contexts.IZContext;
}
}

}
