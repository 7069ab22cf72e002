/*
 * Describes ZError to the type map as an object type named ZError with input name ZErrorInput, and
 * supplies one accessor class per member. The constructor loads ten property descriptors in a
 * fixed order. Each one reads or writes its member on a ZError instance passed in as object, and
 * throws NullReferenceException naming the actual type for anything else. Name, Message,
 * StackTrace, InnerException and Context are settable, while Data, Uuid, EventProperties,
 * EventTags and Log are getter-only. All members except Name, Message, StackTrace and
 * InnerException are marked ignored for input and output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Utils;
using MessagePack;
using Microsoft.Extensions.DependencyInjection;
using SystemTask = System.Threading.Tasks.Task;
using UniTask = Cysharp.Threading.Tasks.UniTask;

namespace Veldetro.Core.Types.Objects
{
    public class ZErrorObjectDescriptor : ZObjectDescriptor
    {
        public ZErrorObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "ZError", "ZErrorInput", typeof(ZError), false, false, 0)
        {
            // Each descriptor class defined in this file is loaded exactly once, from Name first
            // to Context last.
            LoadProperty(new ZErrorObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_Message_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_StackTrace_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_Data_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_InnerException_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new ZErrorObjectDescriptor_Context_Property(typeMap));
        }
    }
    
    public class ZErrorObjectDescriptor_Name_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_Name_Property(IZTypeMap typeMap)
            : base(typeMap, "Name", "name", typeof(string), null, new HashSet<string>(){}, null, false)
        {
            // Name and Message are plain string members, settable and neither input- nor
            // output-ignored. Only Uuid, EventProperties, EventTags, Log and Context set
            // IsInherited among the ZError properties.
            IsSettable = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.Name;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            // (string)val throws InvalidCastException for a non-string value rather than clearing
            // the name.
            entity.Name = (string)val;
        }
    }
    
    public class ZErrorObjectDescriptor_Message_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_Message_Property(IZTypeMap typeMap)
            : base(typeMap, "Message", "message", typeof(string), null, new HashSet<string>(){}, null, false)
        {
            IsSettable = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.Message;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            // Message uses the same direct cast: SetValue(error, 5) throws, while SetValue(error,
            // null) stores null.
            entity.Message = (string)val;
        }
    }
    
    public class ZErrorObjectDescriptor_StackTrace_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_StackTrace_Property(IZTypeMap typeMap)
            : base(typeMap, "StackTrace", "stackTrace", typeof(List<string>), null, new HashSet<string>(){}, null, false)
        {
            IsSettable = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.StackTrace;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            // val as List<string> stores null for a string[] or any other type, so only an actual
            // List<string> instance keeps the trace.
            entity.StackTrace = val as List<string>;
        }
    }
    
    public class ZErrorObjectDescriptor_Data_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_Data_Property(IZTypeMap typeMap)
            : base(typeMap, "Data", "data", typeof(IDictionary), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            // The dictionary is handed back as object for the caller to cast.
            return entity.Data;
        }
    }
    
    public class ZErrorObjectDescriptor_InnerException_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_InnerException_Property(IZTypeMap typeMap)
            : base(typeMap, "InnerException", "innerException", typeof(ZError), null, new HashSet<string>(){}, null, true)
        {
            IsSettable = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.InnerException;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            // Any value that is not a ZError, including a plain Exception, is stored as null by
            // the as cast.
            entity.InnerException = val as ZError;
        }
    }
    
    public class ZErrorObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(){}, null, false)
        {
            // Uuid, EventProperties, EventTags and Log have identical flag settings and differ
            // only in name and declared type.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.Uuid;
        }
    }
    
    public class ZErrorObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string,object>), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            // EventProperties and EventTags both use Dictionary<string,object>, unlike Data's
            // non-generic IDictionary.
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.EventProperties;
        }
    }
    
    public class ZErrorObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string,object>), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.EventTags;
        }
    }
    
    public class ZErrorObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_Log_Property(IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            // Log is typed IZLogger and can only be read through this descriptor.
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.Log;
        }
    }
    
    public class ZErrorObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public ZErrorObjectDescriptor_Context_Property(IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Context is the only ZError property that is both ignored on input and output and
            // settable.
            IsSettable = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            return entity.Context;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as ZError) ?? throw new NullReferenceException($"{o.GetType()} is not a ZError");
            // as IZContext turns a wrong-typed value into null rather than throwing.
            entity.Context = val as IZContext;
        }
    }
}
