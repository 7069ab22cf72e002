/*
 * Registers WebCamRegistration with the type map under the names WebCamRegistration and
 * WebCamRegistrationInput. The constructor builds one ZPropertyDescriptor per member and hands
 * each to LoadProperty. Name, Flags, FlagVal, Resolution and Resolutions are settable and copy
 * values straight between the object and the descriptor through casts. Uuid, EventProperties,
 * EventTags, Log and Context are flagged as input-ignored, output-ignored and inherited, and of
 * those only Context can be set. Every accessor casts its argument to WebCamRegistration first and
 * throws NullReferenceException for any other object.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users.WebCams;

namespace Veldetro.Core.Types.Objects
{
    public class WebCamRegistrationObjectDescriptor : ZObjectDescriptor
    {
        public WebCamRegistrationObjectDescriptor(IZTypeMap typeMap) : base(
            typeMap, "WebCamRegistration", "WebCamRegistrationInput", typeof(WebCamRegistration),
            false, false, 0x0)
        {
            // Properties are loaded in declaration order: the five settable data members first,
            // then the five inherited, ignored members. Every descriptor is built with the same
            // typeMap that this object descriptor received.
            LoadProperty(new WebCamRegistrationObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_Resolution_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_Resolutions_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new WebCamRegistrationObjectDescriptor_Context_Property(typeMap));
        }
    }
    public class WebCamRegistrationObjectDescriptor_Name_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_Name_Property(IZTypeMap typeMap) : base(typeMap,
            "Name", "name", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // This cast guard opens every accessor in the file. A wrong type throws
            // NullReferenceException naming that type, and a null object throws from o.GetType()
            // while the message is formed.
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Name;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            // (string)val lets null through and throws InvalidCastException for any non-string
            // value. So SetValue(reg, 5) fails, while SetValue(reg, null) clears Name.
            obj.Name = (string)val;
        }
    }
    public class WebCamRegistrationObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap,
            "Flags", "flags", typeof(WebCamFlags), null,
            new HashSet<string>() { }, null, false)
        {
            // Flags is settable but flagged IsOutputIgnored, while FlagVal below carries no ignore
            // flag. The two are read and written independently, and nothing in this class keeps
            // them in step.
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Flags;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            obj.Flags = (WebCamFlags)val;
        }
    }
    public class WebCamRegistrationObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// FlagVal passes 0 as its default value to the base constructor, where the reference-typed
        /// properties pass null.
        /// </summary>
        public WebCamRegistrationObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap,
            "FlagVal", "flagVal", typeof(uint), 0,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.FlagVal;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            // Unboxing needs an exact uint. SetValue(reg, 3u) stores 3, but a boxed int 3 throws
            // InvalidCastException and a null val throws NullReferenceException.
            obj.FlagVal = (uint)val;
        }
    }
    public class WebCamRegistrationObjectDescriptor_Resolution_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This property and Resolutions pass true as the last base-constructor argument; every
        /// other property in this file passes false.
        /// </summary>
        public WebCamRegistrationObjectDescriptor_Resolution_Property(IZTypeMap typeMap) : base(typeMap,
            "Resolution", "resolution", typeof(WebCamResolution), null,
            new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Resolution;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            // A val that is not a WebCamResolution becomes null through the as cast rather than
            // throwing, so a mistyped input clears Resolution.
            obj.Resolution = val as WebCamResolution;
        }
    }
    public class WebCamRegistrationObjectDescriptor_Resolutions_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_Resolutions_Property(IZTypeMap typeMap) : base(typeMap,
            "Resolutions", "resolutions", typeof(List<WebCamResolution>), null,
            new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Resolutions;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            // The as cast demands exactly List<WebCamResolution>. A val of another collection
            // type, such as List<object> or an array of WebCamResolution, is stored as null.
            obj.Resolutions = val as List<WebCamResolution>;
        }
    }
    public class WebCamRegistrationObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap,
            "Uuid", "uuid", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            // Uuid sets no IsSettable and overrides only GetValue, so this descriptor exposes it
            // for reading alone.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Uuid;
        }
    }
    public class WebCamRegistrationObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap,
            "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.EventProperties;
        }
    }
    public class WebCamRegistrationObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap,
            "EventTags", "eventTags", typeof(Dictionary<string, object>), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.EventTags;
        }
    }
    public class WebCamRegistrationObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap,
            "Log", "log", typeof(IZLogger), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Log, like Uuid, EventProperties and EventTags, is inherited and ignored on both
            // input and output, and has no setter.
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Log;
        }
    }
    public class WebCamRegistrationObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public WebCamRegistrationObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap,
            "Context", "context", typeof(IZContext), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Context is the one ignored member that is also settable, so SetValue is available
            // for it even though it is excluded from input and output.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            return obj.Context;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamRegistration");
            // The as cast means a non-IZContext value sets Context to null without an exception.
            obj.Context = val as IZContext;
        }
    }
}
