/*
 * Describes JamMember to the type map with per-property ZPropertyDescriptor subclasses. Each casts
 * the target to JamMember and reads one property, or writes it when the descriptor is flagged
 * settable. JamMemberObjectDescriptor's constructor registers its property descriptors through
 * LoadProperty in a fixed order, then two method descriptors through LoadMethod, all built with
 * the same IZTypeMap. UserId, User and ConnectionOptions carry the string member in their set, and
 * ConnectionOptions also names a child property and a cascade delete behavior. Name and
 * P2PConnectionOptions have no setter and are ignored for input and output.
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
    /// UserId is settable and, of the classes in this file, the only one flagged observable; its
    /// string set holds member.
    /// </summary>
    public class JamMemberObjectDescriptor_UserId_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_UserId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>() { "member" }, null)
        {
            IsSettable = true;
            IsObservable = true;
        }
        public override object GetValue(object o)
        {
            // Same guard as every accessor in this file: a target that is null or not a JamMember
            // ends in NullReferenceException.
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.UserId;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            // Null passes through; a non-string such as a boxed Guid throws InvalidCastException.
            obj.UserId = (string) val;
        }

    }

    /// <summary>
    /// Exposes the TuneUser reference next to UserId; the two are written by separate descriptors
    /// and are not kept in step here.
    /// </summary>
    public class JamMemberObjectDescriptor_User_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_User_Property(
            IZTypeMap typeMap)
            : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), null, new HashSet<string>() { "member" }, null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.User;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            // Any value that is not a TuneUser is stored as null.
            obj.User = val as Veldetro.Core.Users.TuneUser;
        }

    }

    /// <summary>
    /// Name is ignored for input and output and overrides only GetValue, so this descriptor reads
    /// it but defines no write.
    /// </summary>
    public class JamMemberObjectDescriptor_Name_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Name_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Name", "name", typeof(string), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.Name;
        }

    }

    /// <summary>
    /// Index is a ushort, and 0 in the base call's default position is the only non-null value
    /// passed there in this file.
    /// </summary>
    public class JamMemberObjectDescriptor_Index_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Index_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Index", "index", typeof(ushort), 0, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.Index;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            // Unboxing needs exactly a boxed ushort: a boxed ushort 3 is stored, a boxed int 3
            // throws InvalidCastException, and null throws NullReferenceException.
            obj.Index = (ushort) val;
        }

    }

    /// <summary>
    /// Nullable ushort like JamMemberLink's Ping, with the same trailing true.
    /// </summary>
    public class JamMemberObjectDescriptor_Ping_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Ping_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Ping", "ping", typeof(ushort?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.Ping;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            // A boxed int or any other non-ushort value becomes null, which clears Ping.
            obj.Ping = val as ushort?;
        }

    }

    /// <summary>
    /// List of JamConnectionOption with member in its string set, and the only descriptor in this
    /// file that sets child properties.
    /// </summary>
    public class JamMemberObjectDescriptor_ConnectionOptions_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_ConnectionOptions_Property(
            IZTypeMap typeMap)
            : base(typeMap, "ConnectionOptions", "connectionOptions", typeof(List<Veldetro.Core.Jams.Data.JamConnectionOption>), null, new HashSet<string>() { "member" }, null)
        {
            IsSettable = true;
            // ChildPropertyName is set to Member and ChildDeleteBehavior to
            // ApiDeleteBehavior.Cascade alongside it.
            ChildPropertyName = "Member";
            ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.ConnectionOptions;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            // Only a List<JamConnectionOption> is kept; an array or a List<object> of options
            // becomes null through the as cast.
            obj.ConnectionOptions = val as List<Veldetro.Core.Jams.Data.JamConnectionOption>;
        }

    }

    /// <summary>
    /// List of IZP2PConnectionOption, ignored for input and output and read through GetValue only.
    /// </summary>
    public class JamMemberObjectDescriptor_P2PConnectionOptions_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_P2PConnectionOptions_Property(
            IZTypeMap typeMap)
            : base(typeMap, "P2PConnectionOptions", "p2PConnectionOptions", typeof(List<IZ.P2P.Data.IZP2PConnectionOption>), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.P2PConnectionOptions;
        }

    }

    /// <summary>
    /// JamSession reference that passes the trailing true, as GuestSessionId and Ping do.
    /// </summary>
    public class JamMemberObjectDescriptor_GuestSession_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_GuestSession_Property(
            IZTypeMap typeMap)
            : base(typeMap, "GuestSession", "guestSession", typeof(Veldetro.Core.Jams.Data.JamSession), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.GuestSession;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            obj.GuestSession = val as Veldetro.Core.Jams.Data.JamSession;
        }

    }

    /// <summary>
    /// String id for GuestSession, set separately from the reference.
    /// </summary>
    public class JamMemberObjectDescriptor_GuestSessionId_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_GuestSessionId_Property(
            IZTypeMap typeMap)
            : base(typeMap, "GuestSessionId", "guestSessionId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.GuestSessionId;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            obj.GuestSessionId = (string) val;
        }

    }

    /// <summary>
    /// MemberState is typed JamMemberState, settable, with a null default argument.
    /// </summary>
    public class JamMemberObjectDescriptor_MemberState_Property
        : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_MemberState_Property(
            IZTypeMap typeMap)
            : base(typeMap, "MemberState", "memberState", typeof(JamMemberState), null, new HashSet<string>(), null)
        {
            IsSettable = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            return obj.MemberState;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as Veldetro.Core.Jams.Data.JamMember ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember");
            // Unboxing to the enum: a null value throws NullReferenceException.
            obj.MemberState = (JamMemberState) val;
        }

    }
    /// <summary>
    /// Object descriptor that ties the JamMember property and method descriptors together.
    /// </summary>
    public class JamMemberObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The base receives the names JamMember and JamMemberInput and the CLR type JamMember.
        /// </summary>
        public JamMemberObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "JamMember", "JamMemberInput", typeof(Veldetro.Core.Jams.Data.JamMember), false, false, 0)
        {
            // Properties are registered first, each built with the same type map, in the order
            // listed.
            LoadProperty(new JamMemberObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_User_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Index_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Ping_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_ConnectionOptions_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_P2PConnectionOptions_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_GuestSession_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_GuestSessionId_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_MemberState_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Install_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_InstallId_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_DayNum_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_MinutesConnected_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_ConnectedAt_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_DisconnectedAt_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new JamMemberObjectDescriptor_Context_Property(typeMap));
            // Method descriptors are loaded after every property, through LoadMethod instead of
            // LoadProperty.
            LoadMethod(new JamMemberObjectDescriptor_GetUser_Method(typeMap));
            LoadMethod(new JamMemberObjectDescriptor_GetConnectionOptions_Method(typeMap));
        }
    }
}
