/*
 * Builds the type-map description of ScorePartTrainingPlan: one object descriptor loads eleven
 * property descriptors and one method descriptor, and gives each of them the same IZTypeMap. Each
 * member descriptor reaches the plan through direct, strongly typed member access after a pattern
 * check, so a caller holding only an object can read, write or invoke by descriptor. IsSettable is
 * set to true exactly on the four descriptors that override SetValue. The other seven can only be
 * read.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using MessagePack;
using Veldetro.Core.Grading.Training.Trainers;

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
	/// Registers the plan under the names "ScorePartTrainingPlan" and "ScorePartTrainingPlanInput"
	/// with its CLR type, then loads every member descriptor declared below.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// Every member descriptor is given the typeMap this constructor receives, so all members
		/// are built against one map. Each call creates fresh descriptor instances, so two object
		/// descriptors never share member descriptor objects.
		/// </summary>
		public ScorePartTrainingPlanObjectDescriptor(IZTypeMap typeMap)
			: base(
				typeMap,
				"ScorePartTrainingPlan",
				"ScorePartTrainingPlanInput",
				typeof(ScorePartTrainingPlan),
				false,
				false,
				byte.MinValue
			)
		{
			// Property descriptors are loaded first, in the order declared below, and the single
			// method descriptor is loaded last.
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_Steps_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_WarmUpSkillLevels_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_IntroLevelsVal_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new ScorePartTrainingPlanObjectDescriptor_Context_Property(typeMap));
			LoadMethod(new ScorePartTrainingPlanObjectDescriptor_GetSteps_Method(typeMap));
		}
	}

	/// <summary>
	/// Exposes Steps under the wire name "steps", with the "Score" set that the GetSteps method
	/// descriptor also carries.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_Steps_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_Steps_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.Steps),
				"steps",
				typeof(List<ScorePlayableTrainingStep>),
				null,
				new HashSet<string>
				{
					"Score",
				},
				null,
				false
			)
		{
			IsSettable = true;
		}

		/// <summary>
		/// The pattern check both casts and guards. A non-plan argument throws
		/// NullReferenceException naming its real type. A null argument also throws
		/// NullReferenceException, but earlier, from o.GetType() while the message is built.
		/// </summary>
		public override object? GetValue(object o)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.Steps;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			// The as-cast does not throw: any other type, for example a
			// ScorePlayableTrainingStep[] array, stores null in Steps.
			obj.Steps = val as List<ScorePlayableTrainingStep>;
		}
	}

	/// <summary>
	/// A non-nullable int with default 0, set apart from IntroLevelsVal below by its type, its
	/// default and its final base argument.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_WarmUpSkillLevels_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_WarmUpSkillLevels_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.WarmUpSkillLevels),
				"warmUpSkillLevels",
				typeof(int),
				0,
				new HashSet<string>(),
				null,
				false
			)
		{
			IsSettable = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.WarmUpSkillLevels;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			// Unboxing is exact. A null val throws NullReferenceException, and a boxed value of
			// another numeric type, for example (object)5L, throws InvalidCastException even
			// though 5 fits in an int.
			obj.WarmUpSkillLevels = (int)val;
		}
	}

	/// <summary>
	/// Declared as int? with a null default and true as the final base argument, where
	/// WarmUpSkillLevels passes 0 and false.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_IntroLevelsVal_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_IntroLevelsVal_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.IntroLevelsVal),
				"introLevelsVal",
				typeof(int?),
				null,
				new HashSet<string>(),
				null,
				true
			)
		{
			IsSettable = true;
		}

		public override object? GetValue(object o)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.IntroLevelsVal;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			// `as int?` never throws: null, or any value that is not a boxed int (such as 3L or
			// "3"), stores null and so clears the value.
			obj.IntroLevelsVal = val as int?;
		}
	}

	/// <summary>
	/// From here to the end of the file, every property descriptor is flagged IsInherited. Id is
	/// the only inherited one that is also settable, apart from Context.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_Id_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.Id),
				"id",
				typeof(string),
				null,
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.Id;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			// A string cast lets null through but throws InvalidCastException for a non-string,
			// for example a boxed 42.
			obj.Id = (string)val;
		}
	}

	/// <summary>
	/// A read-only descriptor: it has no SetValue override, does not set IsSettable, and is flagged
	/// ignored for both input and output. ItemId, Uuid, EventProperties, EventTags and Log follow
	/// the same shape.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.KeyId),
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.KeyId;
		}
	}

	/// <summary>
	/// Typed string here, while the ScorePartSpan ItemId descriptor uses long with default 0, so
	/// the same wire name "itemId" maps to different CLR types across descriptors.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.ItemId),
				"itemId",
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.ItemId;
		}
	}

	public class ScorePartTrainingPlanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.Uuid),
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.Uuid;
		}
	}

	/// <summary>
	/// Both EventProperties and EventTags are declared as Dictionary&lt;string, object&gt; and are
	/// read-only through these descriptors.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.EventProperties),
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.EventProperties;
		}
	}

	public class ScorePartTrainingPlanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.EventTags),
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.EventTags;
		}
	}

	/// <summary>
	/// Typed IZLogger, exposed for reading only.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_Log_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.Log),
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.Log;
		}
	}

	/// <summary>
	/// The only descriptor in this file that is ignored for input and output yet still settable,
	/// through the override below.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_Context_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.Context),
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
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.Context;
		}

		public override void SetValue(object o, object? val)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			// The as-cast stores null for any value that is not an IZContext rather than throwing.
			obj.Context = val as IZContext;
		}
	}

	/// <summary>
	/// Describes GetSteps as a Query with an empty parameter list. Its declared return type is
	/// IZResult wrapping a ScorePlayableTrainingStep array, not the List type of the Steps
	/// property, and it carries the same "Score" set as Steps.
	/// </summary>
	public class ScorePartTrainingPlanObjectDescriptor_GetSteps_Method : ZMethodDescriptor
	{
		public ScorePartTrainingPlanObjectDescriptor_GetSteps_Method(IZTypeMap typeMap)
			: base(
				typeMap,
				nameof(ScorePartTrainingPlan.GetSteps),
				ApiExecutionType.Query,
				new List<ZParameterDescriptor>(),
				typeof(IZResult<ScorePlayableTrainingStep[]>),
				new HashSet<string>
				{
					"Score",
				},
				null,
				false
			) { }

		/// <summary>
		/// Neither context nor args is used. After the same type guard as the properties (null o
		/// throws from o.GetType()), the call goes straight to obj.GetSteps() and the result is
		/// returned as object.
		/// </summary>
		public override object? Invoke(IZContext context, object? o, params object?[] args)
		{
			if (!(o is ScorePartTrainingPlan obj))
			{
				throw new NullReferenceException($"{o.GetType()} is not a ScorePartTrainingPlan");
			}

			return obj.GetSteps();
		}
	}
}
