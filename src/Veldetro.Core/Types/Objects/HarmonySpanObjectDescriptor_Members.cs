/*
 * Describes each member of a HarmonySpan to the IZ type system, with one ZPropertyDescriptor
 * subclass per member. Every constructor gives the base a name, a camel-case name, the member's
 * type, a default, a tag set and a final flag. It then sets IsSettable, IsInherited,
 * IsInputIgnored and IsOutputIgnored to control how the member may be used. GetValue and SetValue
 * take an untyped object, cast it to HarmonySpan and read or write the matching property directly,
 * so member access needs no reflection. The classes share no state and can be built in any order.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
namespace Veldetro.Core.Types.Objects 
{
	public class HarmonySpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The final constructor argument is true for Voice, Val1, Val2, StartId, StopId and KeyId
		/// in this file and false for every other member.
		/// </summary>
		public HarmonySpanObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(System.Nullable<ushort>), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			// When the target is not a HarmonySpan, the as-cast yields null and the throw
			// expression reports the target's runtime type. A null target instead fails inside
			// o.GetType() with a plain NullReferenceException, because there is no type to report.
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Voice; 
		}
		/// <summary>
		/// The as-cast to ushort? keeps a boxed ushort, but turns any other boxed type, such as a
		/// boxed int 3 or long 3, into null. Voice is then cleared instead of an exception being
		/// thrown, so callers must box exactly a ushort.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Voice = val as System.Nullable<ushort>; 
		}
	}
	public class HarmonySpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Val1_Property(IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(System.Nullable<long>), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Val1; 
		}
		/// <summary>
		/// Val1 and Val2 follow the Voice layout with long? values, so a boxed int such as 5 is
		/// stored as null, because the as-cast to long? matches only a boxed long.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Val1 = val as System.Nullable<long>; 
		}
	}
	public class HarmonySpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(System.Nullable<long>), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Val2; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Val2 = val as System.Nullable<long>; 
		}
	}
	public class HarmonySpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).StartId; 
		}
		/// <summary>
		/// The string cast lets null through, so StartId can be cleared. Any non-string value, such
		/// as a boxed long, throws InvalidCastException instead of being dropped the way the
		/// nullable setters drop it.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).StartId = (string)val; 
		}
	}
	public class HarmonySpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).StopId; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).StopId = (string)val; 
		}
	}
	public class HarmonySpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// FontFace can only be read through this descriptor: there is no SetValue override,
		/// IsSettable is left unset, and the member is flagged as ignored on both input and output.
		/// </summary>
		public HarmonySpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(Veldetro.Core.Engraving.Engravings.Utils.EngravingFontFace), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).FontFace; 
		}
	}
	public class HarmonySpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// TypeName has the same read-only, ignored layout as FontFace and reads the span's
		/// property on every call.
		/// </summary>
		public HarmonySpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).TypeName; 
		}
	}
	public class HarmonySpanObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Id is a non-nullable long with an explicit default of 0, while the nullable and
		/// reference members pass the default literal.
		/// </summary>
		public HarmonySpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(long), 0, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Id; 
		}
		/// <summary>
		/// The unboxing cast needs a boxed long exactly. A boxed int 7 throws InvalidCastException
		/// and a null val throws NullReferenceException, so callers must convert the value to long
		/// before setting it.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Id = (long)val; 
		}
	}
	public class HarmonySpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// ScorePartId, ScorePartScoreId and ParentUuid are the only members in this file whose tag
		/// set holds "Full"; every other member passes an empty set.
		/// </summary>
		public HarmonySpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(string), default, new System.Collections.Generic.HashSet<string>(){ "Full" }, null, false)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePartId; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePartId = (string)val; 
		}
	}
	public class HarmonySpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The ScorePart object is settable but ignored on input and output, while ScorePartId is
		/// not ignored. Of this pair, only the id is left for input and output.
		/// </summary>
		public HarmonySpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePart; 
		}
		/// <summary>
		/// The as-cast to ScorePart stores null for a value of any other type, so passing the wrong
		/// object clears the reference without an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart; 
		}
	}
	public class HarmonySpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), default, new System.Collections.Generic.HashSet<string>(){ "Full" }, null, false)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePartScoreId; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePartScoreId = (string)val; 
		}
	}
	public class HarmonySpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Score follows the same split as ScorePart: the object is ignored on input and output,
		/// while ScorePartScoreId is not.
		/// </summary>
		public HarmonySpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePartScore; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ScorePartScore = val as Veldetro.Core.Songs.Scores.Score; 
		}
	}
	public class HarmonySpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(string), default, new System.Collections.Generic.HashSet<string>(){ "Full" }, null, false)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ParentUuid; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ParentUuid = (string)val; 
		}
	}
	public class HarmonySpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// KeyId has no setter and is ignored in both directions, yet its final constructor
		/// argument is true, like the settable Voice and StartId members.
		/// </summary>
		public HarmonySpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).KeyId; 
		}
	}
	public class HarmonySpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// ItemId defaults to 0 like Id, but unlike Id it has no setter and is ignored on input and
		/// output.
		/// </summary>
		public HarmonySpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(long), 0, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).ItemId; 
		}
	}
	public class HarmonySpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Uuid; 
		}
	}
	public class HarmonySpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// EventProperties and EventTags are both typed as Dictionary&lt;string, object&gt; and,
		/// like Uuid and Log, expose only GetValue.
		/// </summary>
		public HarmonySpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).EventProperties; 
		}
	}
	public class HarmonySpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).EventTags; 
		}
	}
	public class HarmonySpanObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Log; 
		}
	}
	public class HarmonySpanObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// ScorePart, ScorePartScore and Context are the only members in this file that are ignored
		/// on input and output but can still be set.
		/// </summary>
		public HarmonySpanObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Context; 
		}
		/// <summary>
		/// The as-cast to IZContext stores null for any value that does not implement IZContext, so
		/// a wrong value clears the context instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a HarmonySpan")).Context = val as IZContext; 
		}
	}
}
