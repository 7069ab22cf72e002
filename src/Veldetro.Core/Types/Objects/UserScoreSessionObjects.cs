/*
 * Describes UserScoreSession to the IZ API type system as a set of descriptor objects, one per
 * property or method. Each one fixes the member's external name, camel-case name, declared type
 * and flags in its base constructor call. At call time it casts the untyped instance it receives
 * back to UserScoreSession and calls the member directly. Property descriptors read the member
 * and, where IsSettable is set, write it. Method descriptors run a parameterless query and return
 * its result as object. Every accessor throws if it is handed anything other than a
 * UserScoreSession.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Gradings;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Id is the only property in this set left visible to both input and output, and it is also
    /// settable.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap
            , "Id"
            , "id"
            , typeof(string)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // If o is a non-null object of another type, the throw expression raises a
            // NullReferenceException whose message names o's runtime type. If o is null, the
            // as-cast yields null and the throw expression then calls o.GetType() itself, so a
            // plain NullReferenceException with no formatted message escapes instead.
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Id;
        }

        /// <summary>
        /// The cast to string accepts null, so Id can be cleared through this descriptor. A value
        /// of any other type throws InvalidCastException before the session is touched.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Id = (string)val;
        }

    }

    /// <summary>
    /// KeyId has no setter and is hidden from both input and output. It is the only property in
    /// this set whose eighth base argument is true rather than default(bool).
    /// </summary>
    public class UserScoreSessionObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap
            , "KeyId"
            , "keyId"
            , typeof(string)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , true
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).KeyId;
        }

    }

    public class UserScoreSessionObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap
            , "ItemId"
            , "itemId"
            , typeof(string)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ItemId;
        }

    }

    public class UserScoreSessionObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap
            , "Uuid"
            , "uuid"
            , typeof(string)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Uuid;
        }

    }

    /// <summary>
    /// EventProperties and EventTags share the declared type Dictionary&lt;string, object&gt;. Both
    /// are read-only here and hidden in both directions, so they are reachable only through
    /// GetValue.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap
            , "EventProperties"
            , "eventProperties"
            , typeof(Dictionary<string, object>)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).EventProperties;
        }

    }

    public class UserScoreSessionObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap
            , "EventTags"
            , "eventTags"
            , typeof(Dictionary<string, object>)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).EventTags;
        }

    }

    /// <summary>
    /// Log is typed IZLogger, has no setter, and is hidden from both input and output.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap
            , "Log"
            , "log"
            , typeof(IZLogger)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Log;
        }

    }

    /// <summary>
    /// Context is hidden from input and output, yet IsSettable is set, so SetValue can assign it
    /// without the member ever appearing in the API shape.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap
            , "Context"
            , "context"
            , typeof(IZContext)
            , default(object)
            , new HashSet<string>()
            , default(IApiAuthorize)
            , default(bool)
        )
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Context;
        }

        /// <summary>
        /// Because this uses an as-cast rather than a direct cast, a value that is not an IZContext
        /// is stored as null instead of raising an exception, unlike the Id setter.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Context = val as IZContext;
        }

    }

    /// <summary>
    /// Registers GetPracticeSession as a query with an empty parameter list and a declared result
    /// of IZResult&lt;UserPracticeSession&gt;. The string set holds one entry, default, which for
    /// string is null.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_GetPracticeSession_Method : ZMethodDescriptor
    {
        public UserScoreSessionObjectDescriptor_GetPracticeSession_Method(IZTypeMap typeMap) : base(typeMap
            , "GetPracticeSession"
            , ApiExecutionType.Query
            , new List<ZParameterDescriptor>() {}
            , typeof(IZResult<UserPracticeSession>)
            , new HashSet<string>(){ default }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
        }

        /// <summary>
        /// The context and args parameters are not used. The call goes straight to the instance
        /// method, and its result is returned as object without being wrapped again.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).GetPracticeSession();
        }
    }

    /// <summary>
    /// Same shape as the practice-session descriptor above: a parameterless query whose declared
    /// result is IZResult&lt;GradingOptions&gt;, with a string set holding a single null entry.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_GetNextGradingOptions_Method : ZMethodDescriptor
    {
        public UserScoreSessionObjectDescriptor_GetNextGradingOptions_Method(IZTypeMap typeMap) : base(typeMap
            , "GetNextGradingOptions"
            , ApiExecutionType.Query
            , new List<ZParameterDescriptor>() {}
            , typeof(IZResult<GradingOptions>)
            , new HashSet<string>(){ default }
            , default(IApiAuthorize)
            , default(bool)
        )
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
// The same cast rules as the property getters apply: a null or mistyped instance throws before
// GetNextGradingOptions is reached.
return (o as UserScoreSession ?? throw new NullReferenceException($"{o.GetType()} is not a UserScoreSession")).GetNextGradingOptions();
        }
    }

}
