/*
 * Describes the GradePrepareArgs type to the IZ type map. The object descriptor builds nine
 * property descriptors and registers them, handing each the same typeMap. The four string
 * identifiers PracticeSessionId, ScoreId, ScorePartId and ChallengeId are settable: they override
 * GetValue and SetValue, casting the target to GradePrepareArgs. ChallengeId stands apart because
 * it is also marked IsInherited and passes true as its last base argument. Uuid, EventProperties
 * and EventTags carry both ignore flags and IsInherited, and override only GetValue.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects {
public class GradePrepareArgsObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
/// <summary>
/// The base receives the name GradePrepareArgs, the input-side name GradePrepareArgsInput, and the
/// CLR type that the property accessors in this namespace block cast to.
/// </summary>
public GradePrepareArgsObjectDescriptor(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"GradePrepareArgs",
@"GradePrepareArgsInput",
typeof(global::Veldetro.Core.Grading.GradePrepareArgs),
false,
false, 0)
{
// Every descriptor receives this constructor's typeMap. Each LoadProperty call hands one
// descriptor instance to the base object descriptor.
LoadProperty(new GradePrepareArgsObjectDescriptor_PracticeSessionId_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_ScoreId_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_ScorePartId_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_ChallengeId_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_Uuid_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_EventProperties_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_EventTags_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_Log_Property(typeMap));
LoadProperty(new GradePrepareArgsObjectDescriptor_Context_Property(typeMap));
}
}

public class GradePrepareArgsObjectDescriptor_PracticeSessionId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_PracticeSessionId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"PracticeSessionId",
@"practiceSessionId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
// IsSettable goes with the SetValue override below. Here, descriptors without the flag also have
// no setter override.
IsSettable = true;
}
public override object GetValue(object o) {
// An object of any other type makes the as-cast yield null, and ?? then throws
// NullReferenceException with the full runtime type name. For example, a GradeFinishArgs instance
// gives "Veldetro.Core.Grading.GradeFinishArgs is not a GradePrepareArgs". A null o throws from
// o.GetType() instead.
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).PracticeSessionId;}
/// <summary>
/// The direct (string) cast accepts null but throws InvalidCastException for a non-string value,
/// such as a boxed int 7.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).PracticeSessionId = (string)val;
}
}

public class GradePrepareArgsObjectDescriptor_ScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_ScoreId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"ScoreId",
@"scoreId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).ScoreId;}
/// <summary>
/// ScoreId is handled the same way as PracticeSessionId: it is stored through a direct string cast,
/// so a null val clears it.
/// </summary>
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).ScoreId = (string)val;
}
}

public class GradePrepareArgsObjectDescriptor_ScorePartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_ScorePartId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"ScorePartId",
@"scorePartId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
false
)
{
IsSettable = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).ScorePartId;}
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).ScorePartId = (string)val;
}
}

public class GradePrepareArgsObjectDescriptor_ChallengeId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_ChallengeId_Property(
IZ.Core.Api.IZTypeMap typeMap
) : base
(
typeMap,
@"ChallengeId",
@"challengeId",
typeof(string),
(string)null,
new global::System.Collections.Generic.HashSet<string>() { },
null, //no authorization
true
)
{
// Of the four settable identifiers, ChallengeId is the only one that also sets IsInherited. Its
// base call is also the only one in this file that passes true as the last argument.
IsSettable = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).ChallengeId;}
public override void SetValue(object o, object val) {
((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).ChallengeId = (string)val;
}
}

public class GradePrepareArgsObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_Uuid_Property(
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
// Uuid has both ignore flags and IsInherited, and this descriptor gives it only a GetValue
// override.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).Uuid;}

}

public class GradePrepareArgsObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_EventProperties_Property(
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
// EventProperties has the same flags as Uuid for a Dictionary<string, object> with a null default.
// Reads return the member as is.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).EventProperties;}

}

public class GradePrepareArgsObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
public GradePrepareArgsObjectDescriptor_EventTags_Property(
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
// EventTags matches EventProperties in its flags and in having only a getter override.
IsInputIgnored = true;
IsOutputIgnored = true;
IsInherited = true;
}
public override object GetValue(object o) {
// The same cast-or-throw guard as the other getters applies here, so a wrong target type throws
// NullReferenceException rather than returning null.
return ((o as global::Veldetro.Core.Grading.GradePrepareArgs) ?? throw new global::System.NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).EventTags;}

}

}
