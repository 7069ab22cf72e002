/*
 * Describes JamMessage to a type map so that its members can be reached by name. The top-level
 * descriptor's constructor builds one descriptor per member, each with the same typeMap, and
 * registers it through LoadProperty or LoadMethod. Each property descriptor casts the untyped
 * object to JamMessage in GetValue, and in SetValue where the member is settable. The casts throw
 * NullReferenceException when the object is not a JamMessage. Some members are read-only and
 * flagged as ignored for input and output. Others are settable and use either a hard cast or an
 * `as` conversion, which decides whether a mistyped value throws or is stored as null.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Registers JamMessage under the two names "JamMessage" and "JamMessageInput", with both
    /// boolean arguments false.
    /// </summary>
    public class JamMessageObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// All descriptors receive the typeMap given to this constructor. The properties are loaded
        /// first and the two method descriptors last.
        /// </summary>
        public JamMessageObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "JamMessage", "JamMessageInput", typeof(JamMessage), false, false, 0)
        {
            LoadProperty(new JamMessageObjectDescriptor_IsSessionClosed_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_IsNewMember_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Type_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Member_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_MemberId_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Session_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_SessionId_Property(typeMap));
            // From CreatedAt onward, every loaded property descriptor sets IsInherited in its
            // constructor. The seven loaded above it do not.
            LoadProperty(new JamMessageObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new JamMessageObjectDescriptor_Context_Property(typeMap));
            // Registers the GetMember and GetSession method descriptors after all sixteen
            // properties.
            LoadMethod(new JamMessageObjectDescriptor_GetMember_Method(typeMap));
            LoadMethod(new JamMessageObjectDescriptor_GetSession_Method(typeMap));
        }
    }
    
    /// <summary>
    /// A read-only flag with default false. There is no SetValue override, and it is ignored for
    /// both input and output.
    /// </summary>
    public class JamMessageObjectDescriptor_IsSessionClosed_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_IsSessionClosed_Property(IZTypeMap typeMap) : base(typeMap, "IsSessionClosed", "isSessionClosed", typeof(bool), (object)false, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            // A null o still ends in NullReferenceException, thrown by o.GetType() while the
            // message is being built. An object of the wrong type gets the explicit message
            // instead.
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).IsSessionClosed;
        }
    }

    /// <summary>
    /// Has the same read-only, default-false, ignored-both-ways setup as IsSessionClosed.
    /// </summary>
    public class JamMessageObjectDescriptor_IsNewMember_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_IsNewMember_Property(IZTypeMap typeMap) : base(typeMap, "IsNewMember", "isNewMember", typeof(bool), (object)false, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).IsNewMember;
        }
    }

    /// <summary>
    /// The member type is the JamMessageType enum, passed with a null default. SetValue unboxes the
    /// value, so a null val throws NullReferenceException instead of storing a value.
    /// </summary>
    public class JamMessageObjectDescriptor_Type_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Type_Property(IZTypeMap typeMap) : base(typeMap, "Type", "type", typeof(JamMessageType), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Type;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Type = (JamMessageType)val;
        }
    }

    /// <summary>
    /// The Member descriptor passes a set that holds a single null entry and a final flag of true,
    /// as MemberId does. SetValue uses `as JamMember`, so any other value stores null.
    /// </summary>
    public class JamMessageObjectDescriptor_Member_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Member_Property(IZTypeMap typeMap) : base(typeMap, "Member", "member", typeof(JamMember), null, new HashSet<string> { null }, null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Member;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Member = val as JamMember;
        }
    }

    /// <summary>
    /// MemberId uses a string cast. A null val is stored as null, and a non-string val throws
    /// InvalidCastException.
    /// </summary>
    public class JamMessageObjectDescriptor_MemberId_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_MemberId_Property(IZTypeMap typeMap) : base(typeMap, "MemberId", "memberId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).MemberId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).MemberId = (System.String)val;
        }
    }

    /// <summary>
    /// Passes the same one-null-entry set as Member, but its final flag is false. The `as
    /// JamSession` conversion stores null for any value that is not a session.
    /// </summary>
    public class JamMessageObjectDescriptor_Session_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Session_Property(IZTypeMap typeMap) : base(typeMap, "Session", "session", typeof(JamSession), null, new HashSet<string> { null }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Session;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Session = val as JamSession;
        }
    }

    /// <summary>
    /// SessionId uses a string cast, so a non-string val throws InvalidCastException and null is
    /// accepted.
    /// </summary>
    public class JamMessageObjectDescriptor_SessionId_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_SessionId_Property(IZTypeMap typeMap) : base(typeMap, "SessionId", "sessionId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).SessionId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).SessionId = (System.String)val;
        }
    }

    /// <summary>
    /// CreatedAt is flagged IsInherited here, unlike the CreatedAt descriptor for JamMember.
    /// Unboxing to DateTime makes a null val throw NullReferenceException.
    /// </summary>
    public class JamMessageObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).CreatedAt;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).CreatedAt = (System.DateTime)val;
        }
    }

    /// <summary>
    /// Id is settable and inherited, and a non-string val makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public class JamMessageObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Id;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Id = (System.String)val;
        }
    }

    /// <summary>
    /// A getter-only, ignored, inherited descriptor. Its final flag is true, while ItemId and Uuid
    /// below pass false.
    /// </summary>
    public class JamMessageObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).KeyId;
        }
    }

    /// <summary>
    /// ItemId is exposed only for reads, with no SetValue override.
    /// </summary>
    public class JamMessageObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).ItemId;
        }
    }

    /// <summary>
    /// Uuid is likewise read-only and ignored for both input and output.
    /// </summary>
    public class JamMessageObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Uuid;
        }
    }

    /// <summary>
    /// Returns the member's Dictionary&lt;string, object&gt; as the getter yields it, read-only.
    /// </summary>
    public class JamMessageObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).EventProperties;
        }
    }

    /// <summary>
    /// EventTags has the same declared type and read-only, ignored setup as EventProperties.
    /// </summary>
    public class JamMessageObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).EventTags;
        }
    }

    /// <summary>
    /// Exposes the message's IZLogger under the name "log" and offers no setter.
    /// </summary>
    public class JamMessageObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Log;
        }
    }

    /// <summary>
    /// Context is ignored for input and output yet settable. Through `as IZContext`, a value of any
    /// other type stores null.
    /// </summary>
    public class JamMessageObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public JamMessageObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Context;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage")).Context = val as IZContext;
        }
    }
}
