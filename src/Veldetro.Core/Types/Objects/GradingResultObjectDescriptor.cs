/*
 * Describes the GradingResult type to the IZ type map so that its members can be read, written and
 * invoked by name through plain object references. The outer descriptor's constructor builds one
 * property descriptor per exposed member and one method descriptor for GetSkills, and hands each
 * the same type map. Every accessor takes an untyped object, casts it to GradingResult and then
 * reads or writes the single member it stands for, so callers must pass an actual GradingResult.
 * Session, Attempt, SuggestedReplay and Skills accept writes. The inherited Uuid, event, Log and
 * Context members are flagged as ignored for input and output, and of those only Context can be
 * written.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// Passes the names GradingResult and GradingResultInput, together with the GradingResult CLR
	/// type, to the base descriptor.
	/// </summary>
	public class GradingResultObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// Each descriptor is created here and registered through LoadProperty or LoadMethod; apart
		/// from the type map, they share no state.
		/// </summary>
		public GradingResultObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "GradingResult", "GradingResultInput", typeof(Veldetro.Core.Grading.Gradings.GradingResult), false, false)
		{
			LoadProperty(new GradingResultObjectDescriptor_Session_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_Attempt_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_SuggestedReplay_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_Skills_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new GradingResultObjectDescriptor_Context_Property(typeMap));
			LoadMethod(new GradingResultObjectDescriptor_GetSkills_Method(typeMap));
		}
	}

	/// <summary>
	/// Exposes Session as a settable member typed UserScoreSession. Its base call passes a tag set
	/// holding one null entry, as do the other three writable members and GetSkills, while the
	/// inherited members pass an empty set.
	/// </summary>
	public class GradingResultObjectDescriptor_Session_Property : ZPropertyDescriptor
	{
		public GradingResultObjectDescriptor_Session_Property(IZTypeMap typeMap) : base(typeMap, "Session", "session", typeof(Veldetro.Core.Grading.PracticePlanning.UserScoreSession), null, new HashSet<string>() { null }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			// The cast uses as, so any object that is not a GradingResult yields null, which is
			// then turned into a NullReferenceException naming the actual type. A null o fails one
			// step earlier, when GetType is called on it.
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.Session;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			// Because the value is converted with as, a value of the wrong type is stored as null
			// instead of raising an error, and a null value clears Session.
			target.Session = val as Veldetro.Core.Grading.PracticePlanning.UserScoreSession;
		}
	}

	public class GradingResultObjectDescriptor_Attempt_Property : ZPropertyDescriptor
	{
		public GradingResultObjectDescriptor_Attempt_Property(IZTypeMap typeMap) : base(typeMap, "Attempt", "attempt", typeof(Veldetro.Core.Grading.Graded.GradedAttempt), null, new HashSet<string>() { null }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.Attempt;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			target.Attempt = val as Veldetro.Core.Grading.Graded.GradedAttempt;
		}
	}

	public class GradingResultObjectDescriptor_SuggestedReplay_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Unlike Session, Attempt and Skills, this descriptor passes true as the final base
		/// argument, and the exposed type is GradingOptions.
		/// </summary>
		public GradingResultObjectDescriptor_SuggestedReplay_Property(IZTypeMap typeMap) : base(typeMap, "SuggestedReplay", "suggestedReplay", typeof(Veldetro.Core.Grading.Gradings.GradingOptions), null, new HashSet<string>() { null }, null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.SuggestedReplay;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			target.SuggestedReplay = val as Veldetro.Core.Grading.Gradings.GradingOptions;
		}
	}

	public class GradingResultObjectDescriptor_Skills_Property : ZPropertyDescriptor
	{
		public GradingResultObjectDescriptor_Skills_Property(IZTypeMap typeMap) : base(typeMap, "Skills", "skills", typeof(Veldetro.Core.Skills.Levels.UserSkillSet), null, new HashSet<string>() { null }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.Skills;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			target.Skills = val as Veldetro.Core.Skills.Levels.UserSkillSet;
		}
	}

	public class GradingResultObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Read-only: there is no SetValue override, IsSettable stays unset, and the member is
		/// flagged ignored for input and output and marked inherited. EventProperties, EventTags
		/// and Log follow the same pattern.
		/// </summary>
		public GradingResultObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.Uuid;
		}
	}

	public class GradingResultObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public GradingResultObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.EventProperties;
		}
	}

	public class GradingResultObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public GradingResultObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.EventTags;
		}
	}

	public class GradingResultObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public GradingResultObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.Log;
		}
	}

	public class GradingResultObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The only inherited member here that also accepts writes. SetValue uses as, so anything
		/// that is not an IZContext sets Context to null.
		/// </summary>
		public GradingResultObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			return target.Context;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			target.Context = val as IZContext;
		}
	}

	/// <summary>
	/// Registers GetSkills as a query with no parameters whose declared result type is
	/// IZResult&lt;UserSkillSet&gt;.
	/// </summary>
	public class GradingResultObjectDescriptor_GetSkills_Method : ZMethodDescriptor
	{
		public GradingResultObjectDescriptor_GetSkills_Method(IZTypeMap typeMap) : base(typeMap, "GetSkills", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Skills.Levels.UserSkillSet>), new HashSet<string>() { null }, null, false)
		{
		}

		public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
		{
			var target = o as Veldetro.Core.Grading.Gradings.GradingResult ?? throw new NullReferenceException($"{o.GetType()} is not a GradingResult");
			// Neither context nor args is read; the call goes straight to GradingResult.GetSkills,
			// and its return value is passed back unchanged as object.
			return target.GetSkills();
		}
	}
}
