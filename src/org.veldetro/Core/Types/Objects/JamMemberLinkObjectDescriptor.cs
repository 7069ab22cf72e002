/*
 * Describes JamMemberLink to the type map with one ZPropertyDescriptor subclass per property. Each
 * subclass casts the target object to JamMemberLink in GetValue, and in SetValue where it has one,
 * then reads or writes that single property directly. JamMemberLinkObjectDescriptor's constructor
 * builds every one of them with the same IZTypeMap and registers it through LoadProperty. The link
 * members, their ids, Ping, the timestamps and Id are settable. KeyId, ItemId, Uuid,
 * EventProperties, EventTags and Log have no setter here and are ignored for input and output,
 * while Context is ignored both ways yet settable.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using System;
using System.Collections.Generic;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Exposes the FromMember object reference, typed as JamMember, under the names FromMember and
    /// fromMember with an empty string set; it is settable and carries no other flag.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_FromMember_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_FromMember_Property(
            IZTypeMap typeMap)
            : base(typeMap, "FromMember", "fromMember", typeof(Veldetro.Core.Jams.Data.JamMember), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            // The target is checked with as: a JamMemberLink passes, and any other type throws
            // NullReferenceException with its runtime type in the message. A null target also ends
            // in NullReferenceException, because o.GetType() is called while that message is
            // built.
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.FromMember;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            // Because of the as cast, a value that is not a JamMember, such as a string id passed
            // by mistake, is stored as null instead of raising; FromMemberId is not touched.
            obj.FromMember = val as Veldetro.Core.Jams.Data.JamMember;
        }

    }

    /// <summary>
    /// String counterpart of FromMember; this descriptor and the object one write their own
    /// properties independently, so setting one leaves the other as it was.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_FromMemberId_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_FromMemberId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "FromMemberId", "fromMemberId", typeof(string), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.FromMemberId;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            // A direct cast: null is stored as null, while any non-string value, for example a
            // boxed int, throws InvalidCastException rather than being converted.
            obj.FromMemberId = (string) val;
        }

    }

    /// <summary>
    /// Same shape as FromMember, for the JamMember on the other end of the link.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_ToMember_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_ToMember_Property(
            IZTypeMap typeMap)
            : base(typeMap, "ToMember", "toMember", typeof(Veldetro.Core.Jams.Data.JamMember), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.ToMember;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            obj.ToMember = val as Veldetro.Core.Jams.Data.JamMember;
        }

    }

    /// <summary>
    /// String id for ToMember; like the other id setters it casts directly, so only strings or null
    /// are accepted.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_ToMemberId_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_ToMemberId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "ToMemberId", "toMemberId", typeof(string), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.ToMemberId;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            obj.ToMemberId = (string) val;
        }

    }

    /// <summary>
    /// Exposes the JamSession the link points to; SetValue's as cast stores any value of another
    /// type as null.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_Session_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_Session_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Session", "session", typeof(Veldetro.Core.Jams.Data.JamSession), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.Session;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            obj.Session = val as Veldetro.Core.Jams.Data.JamSession;
        }

    }

    /// <summary>
    /// String id for Session, written separately from the Session reference.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_SessionId_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_SessionId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "SessionId", "sessionId", typeof(string), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.SessionId;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            obj.SessionId = (string) val;
        }

    }

    /// <summary>
    /// Nullable ushort; Ping, UpdatedAt and KeyId are the only descriptors in this file that pass
    /// the extra trailing true to the base constructor.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_Ping_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_Ping_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Ping", "ping", typeof(ushort?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.Ping;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            // as ushort? needs a boxed ushort: a boxed ushort 42 stores 42, but a boxed int 42 or
            // a long gives null, so Ping is cleared instead of an exception being thrown.
            obj.Ping = val as ushort?;
        }

    }

    /// <summary>
    /// Non-nullable DateTime, so unlike UpdatedAt it has no null state to fall back on.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_CreatedAt_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_CreatedAt_Property(
            IZTypeMap typeMap)
            : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.CreatedAt;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            // Unboxing cast: a boxed DateTime is stored, null throws NullReferenceException, and
            // any other type throws InvalidCastException, including a date string or a
            // DateTimeOffset.
            obj.CreatedAt = (DateTime) val;
        }

    }

    /// <summary>
    /// Nullable counterpart of CreatedAt; its setter clears the value when given null or anything
    /// that is not a boxed DateTime.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_UpdatedAt_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_UpdatedAt_Property(
            IZTypeMap typeMap)
            : base(typeMap, "UpdatedAt", "updatedAt", typeof(DateTime?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.UpdatedAt;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            obj.UpdatedAt = val as DateTime?;
        }

    }

    /// <summary>
    /// Id is settable and marked inherited; Context is the only other descriptor here with both
    /// flags.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_Id_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_Id_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.Id;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            obj.Id = (string) val;
        }

    }

    /// <summary>
    /// KeyId, ItemId, Uuid, EventProperties, EventTags and Log follow one pattern. Each is ignored
    /// for input and output, marked inherited, left unsettable and overrides only GetValue.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_KeyId_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_KeyId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.KeyId;
        }

    }

    /// <summary>
    /// Same read-only pattern as KeyId, returning ItemId, but without KeyId's trailing true.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_ItemId_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_ItemId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.ItemId;
        }

    }

    public class JamMemberLinkObjectDescriptor_Uuid_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_Uuid_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.Uuid;
        }

    }

    /// <summary>
    /// Typed Dictionary&lt;string, object&gt;; GetValue hands back whatever the link's
    /// EventProperties yields, with no copy made here.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_EventProperties_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_EventProperties_Property(
            IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.EventProperties;
        }

    }

    /// <summary>
    /// Same flags and declared type as EventProperties, reading EventTags instead.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_EventTags_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_EventTags_Property(
            IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.EventTags;
        }

    }

    /// <summary>
    /// Returns the link's IZLogger through GetValue only.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_Log_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_Log_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.Log;
        }

    }

    /// <summary>
    /// Context has the same input and output ignore flags as the read-only group but, unlike them,
    /// is settable and has a SetValue.
    /// </summary>
    public class JamMemberLinkObjectDescriptor_Context_Property
        : ZPropertyDescriptor
    {
        public JamMemberLinkObjectDescriptor_Context_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            return obj.Context;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamMemberLink ?? throw new NullReferenceException($"{o.GetType()} is not a JamMemberLink");
            // Anything that is not an IZContext, including null, leaves Context null.
            obj.Context = val as IZ.Core.Contexts.IZContext;
        }

    }
    /// <summary>
    /// Collects the seventeen property descriptors above into one object descriptor for
    /// JamMemberLink.
    /// </summary>
    public class JamMemberLinkObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The base receives the names JamMemberLink and JamMemberLinkInput and the CLR type
        /// JamMemberLink, plus false, false and 0.
        /// </summary>
        public JamMemberLinkObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "JamMemberLink", "JamMemberLinkInput", typeof(Veldetro.Core.Jams.Data.JamMemberLink), false, false, 0)
        {
            // Each property descriptor is created once here with the shared type map and
            // registered through LoadProperty, in the order listed.
            LoadProperty(new JamMemberLinkObjectDescriptor_FromMember_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_FromMemberId_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_ToMember_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_ToMemberId_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_Session_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_SessionId_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_Ping_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_UpdatedAt_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new JamMemberLinkObjectDescriptor_Context_Property(typeMap));
        }
    }
}
