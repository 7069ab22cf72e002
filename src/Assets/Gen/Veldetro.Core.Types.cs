/*
 * Describes the TransposeSpan and TuneSession types to an IZ.Core.Api type map, so their members
 * can be read, written and invoked by name through direct member access rather than reflection.
 * Each member gets its own ZPropertyDescriptor subclass. Its constructor passes the base the
 * member's PascalCase and camelCase names, CLR type, default value, a string set, an optional
 * authorization attribute and a final boolean, then sets flags such as IsSettable, IsInputIgnored,
 * IsOutputIgnored and IsInherited. TuneSessionObjectDescriptor builds one of each TuneSession
 * property descriptor plus the GetUser method descriptor, all sharing one typeMap, and registers
 * them through LoadProperty and LoadMethod. Every accessor downcasts its untyped target and throws
 * NullReferenceException when the target is the wrong class.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;
using UnityEngine;
using Zenject;
using IZ.Core.Api;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils;
using IZ.Core.Data;
using IZ.Core.Auth;
using Veldetro.Core.Types.Objects;
using System.Text.Json;
using Veldetro.Core.Auth;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Installs;
using Veldetro.Core.Songs.Scores;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores.Spans;
using IZ.Core.Observability.Logging;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// TransposeSpanObjectDescriptor:ScorePartScore_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_ScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// ScorePartScore is excluded from input and output, yet it still sets IsSettable and
        /// overrides SetValue, unlike the read-only ignored members further down. Its SetValue uses
        /// an as-cast, so any value that is not a Score is stored as null rather than rejected.
        /// </summary>
        public TransposeSpanObjectDescriptor_ScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            // The as-cast plus ?? throw turns a target of the wrong type into a
            // NullReferenceException whose message names that runtime type. A null o also ends in
            // a NullReferenceException, but it is raised by o.GetType() while the message is being
            // built, so that exception carries no type name. Every accessor in the file repeats
            // this pattern.
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePartScore;
        }
        public override void SetValue(object o, object val)
        {
            (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePartScore = val as Score;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:ParentUuid_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_ParentUuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// ParentUuid and TuneSession's UserId are the only members here whose set holds "Full".
        /// Most others pass an empty set, and User and GetUser pass a set holding null and "Me".
        /// </summary>
        public TransposeSpanObjectDescriptor_ParentUuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(string), null, new HashSet<string> {"Full"}, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ParentUuid;
        }
        /// <summary>
        /// SetValue uses (string)val as a hard cast. A null val passes through and clears
        /// ParentUuid, while any non-string value throws InvalidCastException instead of being
        /// turned into null as the as-casts do.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ParentUuid = (string)val;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:KeyId_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId is the only TransposeSpan member whose last base argument is true. It has no
        /// SetValue override and its constructor does not set IsSettable, so this descriptor only
        /// reads it.
        /// </summary>
        public TransposeSpanObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string> {}, null, true)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).KeyId;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:ItemId_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// On TransposeSpan, ItemId is typed long with a default of 0. TuneSession's ItemId is a
        /// string defaulting to null, so code reading ItemId through the type map gets a different
        /// kind of value depending on the target type.
        /// </summary>
        public TransposeSpanObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(long), 0, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            // The long comes back boxed as object. Unboxing it requires (long): an (int) unbox of
            // a boxed long throws InvalidCastException.
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ItemId;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:Uuid_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Uuid follows the same read-only pattern as KeyId and ItemId: ignored for input and
        /// output, inherited, and with no SetValue.
        /// </summary>
        public TransposeSpanObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Uuid;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:EventProperties_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// EventProperties is typed Dictionary&lt;string, object&gt;. With no SetValue override,
        /// this descriptor can read the dictionary but cannot replace it.
        /// </summary>
        public TransposeSpanObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).EventProperties;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:EventTags_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// EventTags has the same dictionary type and read-only shape as EventProperties. The two
        /// differ only in names and in the member read.
        /// </summary>
        public TransposeSpanObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).EventTags;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:Log_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The logger is exposed as IZLogger, excluded from input and output, and cannot be
        /// assigned through this descriptor.
        /// </summary>
        public TransposeSpanObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Log;
        }
    }
    /// <summary>
    /// TransposeSpanObjectDescriptor:Context_Property Type Descriptor
    /// </summary>
    public class TransposeSpanObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Context is one of three settable TransposeSpan members, alongside ScorePartScore and
        /// ParentUuid. Like ScorePartScore, it stays hidden from both input and output.
        /// </summary>
        public TransposeSpanObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Context;
        }
        /// <summary>
        /// The as-cast means any object that does not implement IZContext clears Context to null
        /// instead of throwing, and a null val does the same.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TransposeSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Context = val as IZContext;
        }
    }
}
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// TuneSessionObjectDescriptor Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// Registers TuneSession under the name "TuneSession" with "TuneSessionInput" as the second
        /// name. It then loads 18 property descriptors and one method descriptor, each built on the
        /// spot with the same typeMap. A new TuneSession member is described only if its descriptor
        /// is constructed and loaded here.
        /// </summary>
        public TuneSessionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "TuneSession", "TuneSessionInput", typeof(TuneSession), false, false, 0)
        {
            LoadProperty(new TuneSessionObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_Install_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_InstallId_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_Token_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_IZUser_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_RecommendedVersion_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_ExpiresAt_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_DeletedAt_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_User_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new TuneSessionObjectDescriptor_Context_Property(typeMap));
            // GetUser is the only method descriptor for TuneSession. It goes through LoadMethod,
            // whereas every property goes through LoadProperty.
            LoadMethod(new TuneSessionObjectDescriptor_GetUser_Method(typeMap));
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:Id_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Id is settable and inherited and passes false as the last base argument. By contrast,
        /// Install, InstallId, RecommendedVersion, DeletedAt and KeyId pass true.
        /// </summary>
        public TuneSessionObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string> {}, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Id;
        }
        /// <summary>
        /// Hard string cast: null clears Id, while a non-string value throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Id = (string)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:Install_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_Install_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Install and InstallId are both settable and both pass true as the last base argument.
        /// Neither sets IsInherited, unlike Id and UserId.
        /// </summary>
        public TuneSessionObjectDescriptor_Install_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Install", "install", typeof(UserInstall), null, new HashSet<string> {}, null, true)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Install;
        }
        /// <summary>
        /// The as-cast stores null when val is not a UserInstall, so a wrongly typed value silently
        /// clears Install.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Install = val as UserInstall;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:InstallId_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_InstallId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public TuneSessionObjectDescriptor_InstallId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstallId", "installId", typeof(string), null, new HashSet<string> {}, null, true)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).InstallId;
        }
        /// <summary>
        /// (string)val throws InvalidCastException for a non-string value, and a null val clears
        /// InstallId.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).InstallId = (string)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:Token_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_Token_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Token is the only member in the file given an ApiAuthorizeAttribute, built with
        /// ZPolicy.CurrentUser and an empty ZUserRole array. Every other descriptor passes null in
        /// that position.
        /// </summary>
        public TuneSessionObjectDescriptor_Token_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Token", "token", typeof(string), null, new HashSet<string> {}, new IZ.Core.Data.Attributes.ApiAuthorizeAttribute(IZ.Core.Auth.ZPolicy.CurrentUser, new IZ.Core.Auth.ZUserRole[] {}), false)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Token;
        }
        /// <summary>
        /// Token uses the same hard string cast as Id and InstallId.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Token = (string)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:IZUser_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_IZUser_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// IZUser is ignored for input and output and has no SetValue. Among the read-only
        /// TuneSession members it is the only one that does not set IsInherited. It is typed
        /// IZUser, while the separate User property is typed TuneUser.
        /// </summary>
        public TuneSessionObjectDescriptor_IZUser_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "IZUser", "iZUser", typeof(IZUser), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).IZUser;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:RecommendedVersion_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_RecommendedVersion_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// RecommendedVersion is a settable string that passes true as the last base argument and
        /// does not set IsInherited.
        /// </summary>
        public TuneSessionObjectDescriptor_RecommendedVersion_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "RecommendedVersion", "recommendedVersion", typeof(string), null, new HashSet<string> {}, null, true)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).RecommendedVersion;
        }
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).RecommendedVersion = (string)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:ExpiresAt_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_ExpiresAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// ExpiresAt is a non-nullable DateTime, and null is passed to the base as its default
        /// value.
        /// </summary>
        public TuneSessionObjectDescriptor_ExpiresAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ExpiresAt", "expiresAt", typeof(DateTime), null, new HashSet<string> {}, null, false)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).ExpiresAt;
        }
        /// <summary>
        /// (DateTime)val unboxes. A null val throws NullReferenceException, and a boxed value of
        /// any other type, a DateTimeOffset or string included, throws InvalidCastException.
        /// Callers must therefore pass a boxed DateTime.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).ExpiresAt = (DateTime)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:DeletedAt_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_DeletedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// DeletedAt is DateTime? and passes true as the last base argument, matching InstallId and
        /// RecommendedVersion.
        /// </summary>
        public TuneSessionObjectDescriptor_DeletedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "DeletedAt", "deletedAt", typeof(DateTime?), null, new HashSet<string> {}, null, true)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).DeletedAt;
        }
        /// <summary>
        /// val as DateTime? yields null both for a null val and for anything that is not a boxed
        /// DateTime. A wrong type therefore clears DeletedAt, unlike the unboxing casts on
        /// ExpiresAt and CreatedAt.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).DeletedAt = val as DateTime?;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:CreatedAt_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// CreatedAt mirrors ExpiresAt: a non-nullable DateTime, settable, not inherited, with null
        /// given to the base as its default.
        /// </summary>
        public TuneSessionObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string> {}, null, false)
        {
            this.IsSettable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).CreatedAt;
        }
        /// <summary>
        /// The same unboxing rule as ExpiresAt applies: a null or non-DateTime val throws rather
        /// than being ignored.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).CreatedAt = (DateTime)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:UserId_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// UserId is the only member in the file with IsObservable set. It is also settable and
        /// inherited, and it is one of the two members given the "Full" set.
        /// </summary>
        public TuneSessionObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string> {"Full"}, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).UserId;
        }
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).UserId = (string)val;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:User_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// User is typed TuneUser and shares the {null, "Me"} set with the GetUser method.
        /// HashSet&lt;string&gt; accepts a null element, so this set has two entries.
        /// </summary>
        public TuneSessionObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(TuneUser), null, new HashSet<string> {null, "Me"}, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).User;
        }
        /// <summary>
        /// A value that is not a TuneUser becomes null through the as-cast and clears User.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).User = val as TuneUser;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:KeyId_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId mirrors the TransposeSpan version: read-only, ignored for input and output,
        /// inherited, and passing true as the last base argument.
        /// </summary>
        public TuneSessionObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string> {}, null, true)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).KeyId;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:ItemId_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Here ItemId is a string with a null default rather than the long with default 0 used on
        /// TransposeSpan.
        /// </summary>
        public TuneSessionObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).ItemId;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:Uuid_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Uuid is read-only and excluded from input and output, the same as on TransposeSpan.
        /// </summary>
        public TuneSessionObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Uuid;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:EventProperties_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// EventProperties is read-only through this descriptor and typed Dictionary&lt;string,
        /// object&gt;.
        /// </summary>
        public TuneSessionObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).EventProperties;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:EventTags_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// EventTags has the same shape as EventProperties.
        /// </summary>
        public TuneSessionObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).EventTags;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:Log_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The logger is readable here but cannot be assigned and is excluded from input and
        /// output.
        /// </summary>
        public TuneSessionObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Log;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:Context_Property Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Context is the only TuneSession member that is both ignored for input and output and
        /// settable.
        /// </summary>
        public TuneSessionObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string> {}, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        public override object GetValue(object o)
        {
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Context;
        }
        /// <summary>
        /// A val that does not implement IZContext is stored as null instead of raising an error.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).Context = val as IZContext;
        }
    }
    /// <summary>
    /// TuneSessionObjectDescriptor:GetUser_Method Type Descriptor
    /// </summary>
    public class TuneSessionObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor
    {
        /// <summary>
        /// Declares GetUser as a Query with an empty parameter list and an IZResult&lt;TuneUser&gt;
        /// return type. It passes the same {null, "Me"} set as the User property, null in the
        /// authorization position and false as the last argument.
        /// </summary>
        public TuneSessionObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetUser", ApiExecutionType.Query, new List<IZ.Core.Api.Types.ZParameterDescriptor> {}, typeof(IZResult<TuneUser>), new HashSet<string> {null, "Me"}, null, false)
        {
        }
        /// <summary>
        /// Invoke uses neither the context nor args. It only downcasts the target and calls
        /// GetUser(), so any arguments supplied are ignored rather than matched against the empty
        /// parameter list.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // The IZResult<TuneUser> is returned as object. A target that is not a TuneSession
            // throws NullReferenceException, as the property accessors do.
            return (o as TuneSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneSession")).GetUser();
        }
    }
}
