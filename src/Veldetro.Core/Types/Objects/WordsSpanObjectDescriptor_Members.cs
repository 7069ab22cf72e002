/*
 * Property accessors for WordsSpan. Each class hands its PascalCase and camelCase names, declared
 * type, default and tag set to ZPropertyDescriptor, sets its flags, and reads the member from a
 * WordsSpan passed in as object. Every class here sets IsInherited. Only the three that set
 * IsSettable, which are ScorePartScore, ParentUuid and Context, override SetValue to write back.
 * If the target is not a WordsSpan, each accessor throws NullReferenceException naming the
 * target's actual type.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
using IZ.Core.Api;
using Veldetro.Core.Songs;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Lessons;
using IZ.Core.Observability.Logging;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Utils;
using MessagePack;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Core.Songs.Scores;
using SystemTask = System.Threading.Tasks.Task;
using UniTask = Cysharp.Threading.Tasks.UniTask;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Describes ScorePartScore, a Score reference that can be set but is marked ignored for both
    /// input and output.
    /// </summary>
    public class WordsSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            // Every accessor in this file uses this as-or-throw pattern. When o is null,
            // o.GetType() inside the message throws its own NullReferenceException before the
            // intended one is built.
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.ScorePartScore;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            // val as Score stores null for a value of any other type instead of throwing, so a
            // wrong-typed write clears the reference.
            entity.ScorePartScore = val as Score;
        }
    }
    
    public class WordsSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap)
            : base(typeMap, "ParentUuid", "parentUuid", typeof(string), null, new HashSet<string>(){ "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.ParentUuid;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            // Unlike the as casts in the other setters, (string)val throws InvalidCastException
            // for a non-string value. For example, SetValue(span, 42) fails instead of storing
            // null.
            entity.ParentUuid = (string)val;
        }
    }
    
    public class WordsSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(){}, null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.KeyId;
        }
    }
    
    public class WordsSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(long), 0, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            // The long value is boxed into the returned object.
            return entity.ItemId;
        }
    }
    
    public class WordsSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.Uuid;
        }
    }
    
    public class WordsSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string,object>), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.EventProperties;
        }
    }
    
    public class WordsSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string,object>), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.EventTags;
        }
    }
    
    public class WordsSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_Log_Property(IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.Log;
        }
    }
    
    public class WordsSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_Context_Property(IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(){}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Context is the one ignored property that is still settable, so a context can be
            // attached to a span through this descriptor.
            IsSettable = true;
            IsInherited = true;
        }
    
        public override object GetValue(object o)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            return entity.Context;
        }
    
        public override void SetValue(object o, object val)
        {
            var entity = (o as WordsSpan) ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan");
            // val as IZContext leaves Context null when given null or any value that is not an
            // IZContext.
            entity.Context = val as IZContext;
        }
    }
}
