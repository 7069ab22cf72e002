/*
 * Describes the members of ScorePartSpan with seventeen property descriptors, each reading one
 * span member, and for the eight that override SetValue writing it, through direct member access
 * after a pattern check on the target. Related score data comes in pairs: a string key
 * (ScorePartId, ScorePartScoreId) that is settable and carries the "Full" set, and an object
 * reference (ScorePart, ScorePartScore) that is settable but flagged ignored for input and output.
 * ParentUuid is the third "Full" string. IsSettable is set exactly where SetValue is overridden,
 * and IsInherited only from Id onward.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;

// ReSharper disable ArrangeStaticMemberQualifier
// ReSharper disable ConvertToNullCoalescingCompoundAssignment
// ReSharper disable RedundantCast
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantOverridenMember
// ReSharper disable PossibleNullReferenceException
// ReSharper disable SuggestNullableAlways
// ReSharper disable RedundantCommaInEnumDeclaration
// ReSharper disable RedundantCommaInSwitchExpression

namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// A settable string with true as the final base argument. It is one of the four descriptors
	/// before Id that are not flagged IsInherited.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.StopId),
				"stopId",
				typeof(string),
				null,
				new HashSet<string>(),
				null,
				true
			)
		{
			IsSettable = true;
		}

		/// <summary>
		/// A non-span argument throws NullReferenceException naming its type. A null argument
		/// throws the same exception type from o.GetType() while the message is formatted.
		/// </summary>
		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.StopId;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// The string cast passes null through unchanged. A non-string value, for example a
			// boxed number, throws InvalidCastException.
			obj.StopId = (string)val;
		}
	}

	/// <summary>
	/// Read-only: there is no SetValue override, and the descriptor is flagged ignored for input
	/// and output. Like StopId and KeyId, it passes true as the final base argument.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.DisplayText),
				"displayText",
				typeof(string),
				null,
				new HashSet<string>(),
				null,
				true
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.DisplayText;
		}
	}

	/// <summary>
	/// Typed EngravingFontFace and read-only. It has no "Full" set and is not flagged IsInherited.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.FontFace),
				"fontFace",
				typeof(EngravingFontFace),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.FontFace;
		}
	}

	/// <summary>
	/// Read-only string, ignored for input and output, and passes false as the final base argument,
	/// unlike DisplayText.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.TypeName),
				"typeName",
				typeof(string),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.TypeName;
		}
	}

	/// <summary>
	/// A long with default 0, settable, and the first descriptor flagged IsInherited. Every
	/// descriptor after it in this file keeps that flag.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_Id_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.Id),
				"id",
				typeof(long),
				0,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.Id;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// Unboxing to long requires a boxed long. A boxed int such as (object)7 throws
			// InvalidCastException, and null throws NullReferenceException.
			obj.Id = (long)val;
		}
	}

	/// <summary>
	/// String key of the related score part, in the "Full" set. The ScorePart object itself is
	/// exposed separately by the next descriptor.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.ScorePartId),
				"scorePartId",
				typeof(string),
				null,
				new HashSet<string>
				{
					"Full",
				},
				null,
				false
			)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.ScorePartId;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// Writes only ScorePartId. This setter does not touch the ScorePart reference.
			obj.ScorePartId = (string)val;
		}
	}

	/// <summary>
	/// The object side of the ScorePartId pair. It is settable through SetValue, but unlike its key
	/// it is flagged ignored for input and output and has no "Full" set.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.ScorePart),
				"scorePart",
				typeof(ScorePart),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.ScorePart;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// A value that is not a ScorePart stores null instead of throwing.
			obj.ScorePart = val as ScorePart;
		}
	}

	/// <summary>
	/// String key of the related score, in the "Full" set. Its object counterpart, ScorePartScore,
	/// is declared with CLR type Score.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.ScorePartScoreId),
				"scorePartScoreId",
				typeof(string),
				null,
				new HashSet<string>
				{
					"Full",
				},
				null,
				false
			)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.ScorePartScoreId;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// Writes only the key string. InvalidCastException is thrown for a non-string value,
			// and null is stored as given.
			obj.ScorePartScoreId = (string)val;
		}
	}

	/// <summary>
	/// Declared as typeof(Score) despite the ScorePartScore member name. It is settable, but
	/// ignored for input and output.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.ScorePartScore),
				"scorePartScore",
				typeof(Score),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.ScorePartScore;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// The as-cast stores null for anything that is not a Score.
			obj.ScorePartScore = val as Score;
		}
	}

	/// <summary>
	/// The third string carrying the "Full" set. It is settable and flagged IsInherited like its
	/// neighbours.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.ParentUuid),
				"parentUuid",
				typeof(string),
				null,
				new HashSet<string>
				{
					"Full",
				},
				null,
				false
			)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.ParentUuid;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// A non-string val throws InvalidCastException; null is accepted.
			obj.ParentUuid = (string)val;
		}
	}

	/// <summary>
	/// Read-only string that passes true as the final base argument, unlike ItemId and Uuid that
	/// follow.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.KeyId),
				"keyId",
				typeof(string),
				null,
				new HashSet<string>(),
				null,
				true
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.KeyId;
		}
	}

	/// <summary>
	/// Typed long with default 0 here, whereas the training plan's ItemId descriptor is typed
	/// string. Callers reading "itemId" cannot assume one CLR type across object kinds.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.ItemId),
				"itemId",
				typeof(long),
				0,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.ItemId;
		}
	}

	/// <summary>
	/// Read-only string, ignored for input and output.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.Uuid),
				"uuid",
				typeof(string),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.Uuid;
		}
	}

	/// <summary>
	/// Declared as Dictionary&lt;string, object&gt;, with no SetValue, so it can only be read
	/// through this descriptor.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.EventProperties),
				"eventProperties",
				typeof(Dictionary<string, object>),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.EventProperties;
		}
	}

	/// <summary>
	/// Same type and flags as EventProperties: read-only and ignored for input and output.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.EventTags),
				"eventTags",
				typeof(Dictionary<string, object>),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.EventTags;
		}
	}

	/// <summary>
	/// Typed IZLogger and read-only.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_Log_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.Log),
				"log",
				typeof(IZLogger),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.Log;
		}
	}

	/// <summary>
	/// Ignored for input and output, yet settable: the one descriptor here, other than the two
	/// object references, that combines those flags.
	/// </summary>
	public class ScorePartSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		public ScorePartSpanObjectDescriptor_Context_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartSpan.Context),
				"context",
				typeof(IZContext),
				null,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			return obj.Context;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartSpan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartSpan");
			}

			// Any value that is not an IZContext, including null, leaves Context set to null.
			obj.Context = val as IZContext;
		}
	}
}
