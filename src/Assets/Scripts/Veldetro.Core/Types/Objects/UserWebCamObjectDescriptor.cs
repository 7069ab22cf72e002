/*
 * Describes UserWebCam to the IZ type system. The top-level descriptor names the type "UserWebCam"
 * with input name "UserWebCamInput" and, in its constructor, loads one descriptor per member
 * through 22 LoadProperty calls and one LoadMethod call. Each member descriptor casts a UserWebCam
 * to read or write its field, using the same guard and casting rules as the UserSkillSong
 * descriptors.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Storage;
using MessagePack;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Core.Users;
using Veldetro.Core.Users.WebCams;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Types.Objects {
    /// <summary>
    /// Adds no overrides; all of its work is the registration its constructor performs.
    /// </summary>
    public class UserWebCamObjectDescriptor : ZObjectDescriptor {

        /// <summary>
        /// The base call runs before any member is loaded, so each LoadProperty below attaches to a
        /// descriptor that already carries the type name, input name and CLR type.
        /// </summary>
        public UserWebCamObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UserWebCam", "UserWebCamInput", typeof(Veldetro.Core.Users.WebCams.UserWebCam), false, false, 0) {
            // Properties are handed to the base one after another in this order, followed by the
            // single GetUser method.
            this.LoadProperty(new UserWebCamObjectDescriptor_Id_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_DeviceName_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Index_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Flags_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_FlagVal_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Install_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_InstallId_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Resolutions_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_ResolutionsArr_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Resolution_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_ResolutionStr_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_CreatedAt_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_UpdatedAt_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_UserId_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_User_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_KeyId_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_ItemId_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Uuid_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_EventProperties_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_EventTags_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Log_Property(typeMap));
            this.LoadProperty(new UserWebCamObjectDescriptor_Context_Property(typeMap));
            this.LoadMethod(new UserWebCamObjectDescriptor_GetUser_Method(typeMap));
        }
    }


    // Param: Id [System.String]
    public class UserWebCamObjectDescriptor_Id_Property : ZPropertyDescriptor {

        /// <summary>
        /// Id is settable and inherited; DeviceName, Index, Flags, FlagVal and Install are settable
        /// but not marked inherited.
        /// </summary>
        public UserWebCamObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(System.String), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            // An object that is not a UserWebCam throws NullReferenceException naming its type; a
            // null o throws while GetType is called, without the custom message.
            return (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Id;
        }

        /// <summary>
        /// Direct cast: null is accepted, a non-string throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Id = (System.String)val;
        }
    }


    // Param: DeviceName [System.String]
    public class UserWebCamObjectDescriptor_DeviceName_Property : ZPropertyDescriptor {

        public UserWebCamObjectDescriptor_DeviceName_Property(IZTypeMap typeMap) : base(typeMap, "DeviceName", "deviceName", typeof(System.String), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).DeviceName;
        }

        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).DeviceName = (System.String)val;
        }
    }


    // Param: Index [System.UInt16]
    public class UserWebCamObjectDescriptor_Index_Property : ZPropertyDescriptor {

        /// <summary>
        /// (ushort)0 boxes the default as UInt16 to match the declared type.
        /// </summary>
        public UserWebCamObjectDescriptor_Index_Property(IZTypeMap typeMap) : base(typeMap, "Index", "index", typeof(System.UInt16), (ushort)0, new HashSet<string>(), null, false) {
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Index;
        }

        /// <summary>
        /// Only a boxed ushort unboxes; a boxed int 1 throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Index = (System.UInt16)val;
        }
    }


    // Param: Flags [Veldetro.Core.Users.WebCams.WebCamFlags]
    public class UserWebCamObjectDescriptor_Flags_Property : ZPropertyDescriptor {

        /// <summary>
        /// Marked output-ignored yet settable; FlagVal, a separate UInt32 member, carries neither
        /// ignore flag.
        /// </summary>
        public UserWebCamObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Users.WebCams.WebCamFlags), null, new HashSet<string>(), null, false) {
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Flags;
        }

        /// <summary>
        /// A cast, so a val of the wrong type throws rather than being stored.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Flags = (Veldetro.Core.Users.WebCams.WebCamFlags)val;
        }
    }


    // Param: FlagVal [System.UInt32]
    public class UserWebCamObjectDescriptor_FlagVal_Property : ZPropertyDescriptor {

        /// <summary>
        /// 0u boxes the default as UInt32.
        /// </summary>
        public UserWebCamObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(System.UInt32), 0u, new HashSet<string>(), null, false) {
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).FlagVal;
        }

        /// <summary>
        /// A null val throws NullReferenceException, and a boxed int throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).FlagVal = (System.UInt32)val;
        }
    }


    // Param: Install [Veldetro.Core.Users.Installs.UserInstall]
    public class UserWebCamObjectDescriptor_Install_Property : ZPropertyDescriptor {

        /// <summary>
        /// Reference type with a null default, settable but not inherited.
        /// </summary>
        public UserWebCamObjectDescriptor_Install_Property(IZTypeMap typeMap) : base(typeMap, "Install", "install", typeof(Veldetro.Core.Users.Installs.UserInstall), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Install;
        }

        /// <summary>
        /// As-cast, so a value that is not a UserInstall stores null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Users.WebCams.UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a UserWebCam")).Install = val as Veldetro.Core.Users.Installs.UserInstall;
        }
    }
}
