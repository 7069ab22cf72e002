/*
 * Exposes JamConnectionOption to the IZ type map. The object descriptor registers
 * "JamConnectionOption" with the input name "JamConnectionOptionInput" and loads fourteen property
 * descriptors and no methods. IpAddress, PortNumber, Accessibility and ContentType can be read and
 * written, as can the Member reference and the separate MemberId string. The Id, KeyId, ItemId,
 * Uuid, event dictionary and Log descriptors follow the same inherited pattern as those for
 * InstrumentSynthSection. Each accessor converts the untyped target with as, throws a
 * NullReferenceException naming the runtime type when the target is not a JamConnectionOption, and
 * otherwise reads or writes exactly one member.
 */
#pragma warning disable


namespace Veldetro.Core.Types.Objects {
    using Veldetro.Core;
    using Veldetro.Core.Types;
    using Veldetro.Core.Types.Objects;
    /// <summary>
    /// Carries no members of its own; the constructor's base arguments and load calls are all it
    /// adds.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        
        /// <summary>
        /// The flags and byte match InstrumentSynthSectionObjectDescriptor's: both flags false and
        /// the byte zero. Unlike that descriptor, nothing is passed to LoadMethod, so
        /// JamConnectionOption is exposed through properties only.
        /// </summary>
        public JamConnectionOptionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "JamConnectionOption", "JamConnectionOptionInput", typeof(global::Veldetro.Core.Jams.Data.JamConnectionOption), false, false, ((byte)(0))) {
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_IpAddress_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_PortNumber_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_Accessibility_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_ContentType_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_Member_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_MemberId_Property(typeMap));
            // Id, KeyId, ItemId, Uuid, EventProperties, EventTags and Log each set IsInherited;
            // the six members loaded above them do not.
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_Id_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_KeyId_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_ItemId_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_Uuid_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_EventProperties_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_EventTags_Property(typeMap));
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_Log_Property(typeMap));
            // Context is loaded last here too, matching the order the section descriptor uses for
            // the same set of members.
            this.LoadProperty(new JamConnectionOptionObjectDescriptor_Context_Property(typeMap));
        }
    }
    
    #region Object Property Descriptors
    /// <summary>
    /// IpAddress is a plain string with a null default. Nothing here parses or validates it, so any
    /// text is stored as given.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_IpAddress_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_IpAddress_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "IpAddress", "ipAddress", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).IpAddress;
        }
        
        /// <summary>
        /// The string cast accepts null and throws InvalidCastException for a non-string value,
        /// such as a System.Net.IPAddress object.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).IpAddress = ((string)(val));
        }
    }
    /// <summary>
    /// PortNumber is a ushort, so the type fixes its range at 0 to 65535. The base receives a boxed
    /// 0 as the default.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_PortNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_PortNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "PortNumber", "portNumber", typeof(ushort), ((object)(0)), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        /// <summary>
        /// Returns a boxed ushort; the value type means it can never be null.
        /// </summary>
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).PortNumber;
        }
        
        /// <summary>
        /// Unboxing demands an exact ushort. A boxed int 8080 throws InvalidCastException even
        /// though 8080 fits, and a null val throws NullReferenceException, so callers must convert
        /// to ushort first.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).PortNumber = ((ushort)(val));
        }
    }
    /// <summary>
    /// Accessibility takes its type from IZ.P2P.Data and passes null, boxed as object, as its
    /// default.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_Accessibility_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_Accessibility_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Accessibility", "accessibility", typeof(global::IZ.P2P.Data.ZP2PAccessibility), ((object)(null)), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        /// <summary>
        /// Returns whatever Accessibility holds, boxed if it is a value type.
        /// </summary>
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Accessibility;
        }
        
        /// <summary>
        /// Uses a direct cast rather than as, so a value of an unrelated type raises an exception
        /// instead of being stored as null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Accessibility = ((global::IZ.P2P.Data.ZP2PAccessibility)(val));
        }
    }
    /// <summary>
    /// Apart from KeyId, ContentType is the only member of this descriptor that passes true as the
    /// last base argument. Otherwise it follows the same string rules as IpAddress.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_ContentType_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_ContentType_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "ContentType", "contentType", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).ContentType;
        }
        
        /// <summary>
        /// The string cast accepts null and throws InvalidCastException for any non-string value.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).ContentType = ((string)(val));
        }
    }
    /// <summary>
    /// Member holds a JamMember object, while MemberId is a separate string. The descriptors set
    /// each on its own and do nothing to keep the two matched.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_Member_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_Member_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Member", "member", typeof(global::Veldetro.Core.Jams.Data.JamMember), default(global::Veldetro.Core.Jams.Data.JamMember), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Member;
        }
        
        /// <summary>
        /// Any value that is not a JamMember is stored as null through as.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Member = val as global::Veldetro.Core.Jams.Data.JamMember;
        }
    }
    /// <summary>
    /// MemberId is a plain string with a null default, settable through the same string cast as
    /// IpAddress.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_MemberId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_MemberId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "MemberId", "memberId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        /// <summary>
        /// Reads MemberId straight from the option; this descriptor does not derive it from Member.
        /// </summary>
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).MemberId;
        }
        
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).MemberId = ((string)(val));
        }
    }
    /// <summary>
    /// Id is the only inherited member here that stays visible to input and output and may be
    /// written.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Id", "id", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Id;
        }
        
        /// <summary>
        /// The string cast means null resets Id and a non-string value throws.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Id = ((string)(val));
        }
    }
    /// <summary>
    /// KeyId is hidden from input and output and has no SetValue override. Like the section's
    /// KeyId, it passes true as the last base argument.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "KeyId", "keyId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).KeyId;
        }
    }
    /// <summary>
    /// ItemId and the following Uuid differ from KeyId only in passing false as the last base
    /// argument.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "ItemId", "itemId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).ItemId;
        }
    }
    public class JamConnectionOptionObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Uuid", "uuid", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Uuid;
        }
    }
    /// <summary>
    /// EventProperties and EventTags are both Dictionary&lt;string, object&gt; with a null default.
    /// They are read-only through these descriptors and ignored for input and output.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), default(System.Collections.Generic.Dictionary<string, object>), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).EventProperties;
        }
    }
    public class JamConnectionOptionObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), default(System.Collections.Generic.Dictionary<string, object>), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).EventTags;
        }
    }
    /// <summary>
    /// The logger is read-only here and hidden from input and output, like KeyId, ItemId, Uuid and
    /// the event dictionaries.
    /// </summary>
    public class JamConnectionOptionObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public JamConnectionOptionObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Jams.Data.JamConnectionOption ?? throw new System.NullReferenceException($"{o.GetType()} is not a JamConnectionOption")).Log;
        }
    }
    #endregion
}
#pragma warning restore
