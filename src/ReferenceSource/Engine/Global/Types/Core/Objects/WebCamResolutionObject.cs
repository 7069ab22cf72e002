/*
 * Registers WebCamResolution with the type map as WebCamResolution and WebCamResolutionInput, and
 * loads nine property descriptors in its constructor. Width and Height are int, and
 * RefreshNumerator and RefreshDenominator are uint. All four are settable, pass 0 as their default
 * and are written through unboxing casts, so callers must supply exactly those boxed types. Uuid,
 * EventProperties, EventTags, Log and Context are input-ignored, output-ignored and inherited, and
 * only Context among them is settable. Each accessor rejects any object that is not a
 * WebCamResolution with a NullReferenceException.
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
    public class WebCamResolutionObjectDescriptor : ZObjectDescriptor
    {
        public WebCamResolutionObjectDescriptor(IZTypeMap typeMap) : base(
            typeMap, "WebCamResolution", "WebCamResolutionInput", typeof(WebCamResolution),
            false, false, 0x0)
        {
            // The data members are loaded first and the five inherited members last, the same
            // ordering the registration descriptor uses.
            LoadProperty(new WebCamResolutionObjectDescriptor_Width_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_Height_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_RefreshNumerator_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_RefreshDenominator_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new WebCamResolutionObjectDescriptor_Context_Property(typeMap));
        }
    }
    public class WebCamResolutionObjectDescriptor_Width_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_Width_Property(IZTypeMap typeMap) : base(typeMap,
            "Width", "width", typeof(int), 0,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // A wrong object type throws NullReferenceException naming the runtime type, and a
            // null object throws from o.GetType() while the message is formed; every accessor
            // below repeats this guard.
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.Width;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            // The unbox cast needs a boxed int. SetValue(res, 1280) stores 1280, but SetValue(res,
            // 1280L) or SetValue(res, 1280u) throws InvalidCastException, and a null val throws
            // NullReferenceException.
            obj.Width = (int)val;
        }
    }
    public class WebCamResolutionObjectDescriptor_Height_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_Height_Property(IZTypeMap typeMap) : base(typeMap,
            "Height", "height", typeof(int), 0,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.Height;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            // Height follows the same exact-type rule as Width. No check here ties it to Width or
            // rejects negative values such as -1.
            obj.Height = (int)val;
        }
    }
    /// <summary>
    /// This descriptor and the next store the two refresh parts independently. Nothing here divides
    /// one by the other, so a RefreshDenominator of 0, which is also the default, is accepted.
    /// </summary>
    public class WebCamResolutionObjectDescriptor_RefreshNumerator_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_RefreshNumerator_Property(IZTypeMap typeMap) : base(typeMap,
            "RefreshNumerator", "refreshNumerator", typeof(uint), 0,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.RefreshNumerator;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            // A boxed uint is required. A boxed int such as 60 throws InvalidCastException, so
            // signed input must be converted to 60u before the call.
            obj.RefreshNumerator = (uint)val;
        }
    }
    public class WebCamResolutionObjectDescriptor_RefreshDenominator_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_RefreshDenominator_Property(IZTypeMap typeMap) : base(typeMap,
            "RefreshDenominator", "refreshDenominator", typeof(uint), 0,
            new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.RefreshDenominator;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            // Zero is stored like any other value, the same as the default 0 given to the base
            // constructor.
            obj.RefreshDenominator = (uint)val;
        }
    }
    public class WebCamResolutionObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap,
            "Uuid", "uuid", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            // Uuid and the four descriptors after it follow the same pattern as in the WavePacket
            // and WebCamRegistration files: ignored on input and output, inherited, and read-only
            // apart from Context.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.Uuid;
        }
    }
    public class WebCamResolutionObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap,
            "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.EventProperties;
        }
    }
    public class WebCamResolutionObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap,
            "EventTags", "eventTags", typeof(Dictionary<string, object>), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.EventTags;
        }
    }
    public class WebCamResolutionObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap,
            "Log", "log", typeof(IZLogger), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.Log;
        }
    }
    public class WebCamResolutionObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public WebCamResolutionObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap,
            "Context", "context", typeof(IZContext), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Among the ignored members, only Context sets IsSettable and overrides SetValue.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            return obj.Context;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WebCamResolution ?? throw new NullReferenceException($"{o.GetType()} is not a WebCamResolution");
            // The as cast stores null for any value that is not an IZContext instead of throwing.
            obj.Context = val as IZContext;
        }
    }
}
