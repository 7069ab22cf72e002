/*
 * Exposes the members of a JamMember to a type map as named descriptors, so a caller can read,
 * write or invoke them by name instead of through the typed class. Each property descriptor passes
 * a Pascal-case name, a camel-case name, the member type and an optional default to
 * ZPropertyDescriptor, then sets flags in its constructor. GetValue and SetValue cast the untyped
 * object to JamMember and box or unbox the member value. The two method descriptors forward Invoke
 * to the matching JamMember method. The last class registers JamMemberState as an object type with
 * no members of its own.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Users.Installs;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Maps JamMember.Install as "install". SetValue converts with `as`, so a value that is not a
    /// UserInstall stores null instead of throwing.
    /// </summary>
    public class JamMemberObjectDescriptor_Install_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Install_Property(IZTypeMap typeMap) : base(typeMap, "Install", "install", typeof(UserInstall), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // The `as` cast plus throw expression turns an object of another type into a
            // NullReferenceException that names its runtime type. A null o also ends in
            // NullReferenceException, raised by o.GetType() while the message is built. Every
            // accessor in this file uses this same pattern.
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Install;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Install = val as UserInstall;
        }
    }

    /// <summary>
    /// InstallId is a string. The (string) cast lets null through and throws InvalidCastException
    /// for any other type.
    /// </summary>
    public class JamMemberObjectDescriptor_InstallId_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_InstallId_Property(IZTypeMap typeMap) : base(typeMap, "InstallId", "installId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).InstallId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).InstallId = (System.String)val;
        }
    }

    /// <summary>
    /// SetValue unboxes to DateTime, so a null val throws NullReferenceException and a boxed value
    /// of another type throws InvalidCastException. Unlike the CreatedAt descriptor for JamMessage,
    /// this one is not flagged IsInherited.
    /// </summary>
    public class JamMemberObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).CreatedAt;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).CreatedAt = (System.DateTime)val;
        }
    }

    /// <summary>
    /// Unboxing needs a boxed uint exactly. A boxed int 5 throws InvalidCastException, while
    /// (object)5u sets DayNum to 5, so a caller must convert before calling SetValue.
    /// </summary>
    public class JamMemberObjectDescriptor_DayNum_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_DayNum_Property(IZTypeMap typeMap) : base(typeMap, "DayNum", "dayNum", typeof(uint), (object)0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).DayNum;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).DayNum = (System.UInt32)val;
        }
    }

    /// <summary>
    /// The same exact-type rule applies to double. A boxed int 30 fails the cast, while a boxed
    /// 30.0 sets MinutesConnected to 30.
    /// </summary>
    public class JamMemberObjectDescriptor_MinutesConnected_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_MinutesConnected_Property(IZTypeMap typeMap) : base(typeMap, "MinutesConnected", "minutesConnected", typeof(double), (object)0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).MinutesConnected;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).MinutesConnected = (System.Double)val;
        }
    }

    /// <summary>
    /// For this nullable DateTime, SetValue uses `as DateTime?`. A boxed DateTime stores its value,
    /// and null or a value of any other type stores null, so this setter never throws on the type
    /// of val.
    /// </summary>
    public class JamMemberObjectDescriptor_ConnectedAt_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_ConnectedAt_Property(IZTypeMap typeMap) : base(typeMap, "ConnectedAt", "connectedAt", typeof(DateTime?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).ConnectedAt;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).ConnectedAt = val as DateTime?;
        }
    }

    /// <summary>
    /// Converts the value the same way as ConnectedAt, so an unrecognised value clears
    /// DisconnectedAt instead of throwing.
    /// </summary>
    public class JamMemberObjectDescriptor_DisconnectedAt_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_DisconnectedAt_Property(IZTypeMap typeMap) : base(typeMap, "DisconnectedAt", "disconnectedAt", typeof(DateTime?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).DisconnectedAt;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).DisconnectedAt = val as DateTime?;
        }
    }

    /// <summary>
    /// Id is both settable and flagged IsInherited. Its setter follows the same string-cast rule as
    /// InstallId.
    /// </summary>
    public class JamMemberObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Id;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Id = (System.String)val;
        }
    }

    /// <summary>
    /// This descriptor has no SetValue override and is flagged as ignored for both input and
    /// output. ItemId, Uuid, EventProperties, EventTags and Log below follow the same getter-only,
    /// ignored, inherited pattern.
    /// </summary>
    public class JamMemberObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).KeyId;
        }
    }

    public class JamMemberObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).ItemId;
        }
    }

    public class JamMemberObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Uuid;
        }
    }

    /// <summary>
    /// Declared as Dictionary&lt;string, object&gt;. The getter returns whatever the member
    /// returns.
    /// </summary>
    public class JamMemberObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).EventProperties;
        }
    }

    public class JamMemberObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).EventTags;
        }
    }

    /// <summary>
    /// Exposes the member's IZLogger under the name "log", read-only.
    /// </summary>
    public class JamMemberObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Log;
        }
    }

    /// <summary>
    /// Context is the only input- and output-ignored member here that is also settable. Because of
    /// the `as IZContext` conversion, a non-context value stores null.
    /// </summary>
    public class JamMemberObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public JamMemberObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Context;
        }

        public override void SetValue(object o, object val)
        {
            ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).Context = val as IZContext;
        }
    }

    /// <summary>
    /// Registered as a Query with an empty parameter list and a declared result of
    /// IZResult&lt;TuneUser&gt;. Invoke ignores both context and args and returns whatever GetUser
    /// returns on the cast member.
    /// </summary>
    public class JamMemberObjectDescriptor_GetUser_Method : ZMethodDescriptor
    {
        public JamMemberObjectDescriptor_GetUser_Method(IZTypeMap typeMap) : base(typeMap, "GetUser", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<TuneUser>), new HashSet<string> { null }, null, false)
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).GetUser();
        }
    }

    /// <summary>
    /// Has the same shape as GetUser, with the declared result
    /// IZResult&lt;JamConnectionOption[]&gt;. The context and args are likewise unused.
    /// </summary>
    public class JamMemberObjectDescriptor_GetConnectionOptions_Method : ZMethodDescriptor
    {
        public JamMemberObjectDescriptor_GetConnectionOptions_Method(IZTypeMap typeMap) : base(typeMap, "GetConnectionOptions", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<JamConnectionOption[]>), new HashSet<string> { null }, null, false)
        {
        }

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            return ((o as JamMember) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMember")).GetConnectionOptions();
        }
    }

    /// <summary>
    /// Registers JamMemberState with the same string for both name arguments and loads no
    /// properties or methods. Its second boolean argument is true, where the JamMessage descriptor
    /// passes false.
    /// </summary>
    public class JamMemberStateObjectDescriptor : ZObjectDescriptor
    {
        public JamMemberStateObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "JamMemberState", "JamMemberState", typeof(JamMemberState), false, true, 0)
        {
        }
    }
}
