/*
 * Describes five members of a WavePacket to the type map. Each member gets its own
 * ZPropertyDescriptor subclass, which passes a name, a camel-case name and a value type to the
 * base constructor and reads the member in GetValue. All five set IsInputIgnored, IsOutputIgnored
 * and IsInherited. Context alone also sets IsSettable and overrides SetValue. Every accessor first
 * casts its argument to WavePacket, so these descriptors work only on WavePacket instances.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Jams.Packets.Audio;

namespace Veldetro.Core.Types.Objects
{
    public class WavePacketObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public WavePacketObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap,
            "Uuid", "uuid", typeof(string), null,
            new HashSet<string>() { }, null, false)
        {
            // Uuid sets no IsSettable and overrides only GetValue, so this descriptor can read the
            // identifier but never write it; its default value passed to the base is null.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // A non-WavePacket argument raises NullReferenceException with its runtime type in the
            // message, not InvalidCastException. A null argument also ends in
            // NullReferenceException, but that one comes from o.GetType() while the message is
            // being built.
            var obj = o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a WavePacket");
            return obj.Uuid;
        }
    }
    public class WavePacketObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public WavePacketObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap,
            "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a WavePacket");
            // The dictionary is returned as the member holds it, with no copy made in this method.
            return obj.EventProperties;
        }
    }
    public class WavePacketObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public WavePacketObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap,
            "EventTags", "eventTags", typeof(Dictionary<string, object>), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a WavePacket");
            return obj.EventTags;
        }
    }
    public class WavePacketObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public WavePacketObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap,
            "Log", "log", typeof(IZLogger), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a WavePacket");
            return obj.Log;
        }
    }
    public class WavePacketObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public WavePacketObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap,
            "Context", "context", typeof(IZContext), null,
            new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Context is the only member in this file that sets IsSettable, and the only one with
            // a matching SetValue override.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            var obj = o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a WavePacket");
            return obj.Context;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a WavePacket");
            // The as cast turns a value of any other type into null instead of throwing, so
            // SetValue(packet, "x") clears Context without an error.
            obj.Context = val as IZContext;
        }
    }
}
