/*
 * Describes four members of TuneUserStats (EventProperties, EventTags, Log and Context) as
 * property descriptors. Each descriptor passes its PascalCase and camelCase names and its CLR type
 * to the ZPropertyDescriptor base, then reads the member by casting the incoming object to
 * TuneUserStats. Only Context can also be written back. All four are marked input-ignored,
 * output-ignored and inherited.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users.Stats;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs;
using System.Collections.Generic;
using System;

namespace Veldetro.Core.Types.Objects
{
  public class TuneUserStatsObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public TuneUserStatsObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
		: base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			// An object that is not a TuneUserStats throws a NullReferenceException whose message
			// names its runtime type. A null o fails earlier, because o.GetType() in the message
			// is evaluated on null.
			var x = (o as TuneUserStats) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneUserStats");

			return x.EventProperties;
		}
	}

  public class TuneUserStatsObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public TuneUserStatsObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
		: base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TuneUserStats) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneUserStats");

			return x.EventTags;
		}
	}

  public class TuneUserStatsObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public TuneUserStatsObjectDescriptor_Log_Property(IZTypeMap typeMap)
		: base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TuneUserStats) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneUserStats");

			return x.Log;
		}
	}

  public class TuneUserStatsObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		public TuneUserStatsObjectDescriptor_Context_Property(IZTypeMap typeMap)
		: base(typeMap, "Context", "context", typeof(global::IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			// Context is the only settable member here, which is why it is the only one overriding
			// SetValue.
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TuneUserStats) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneUserStats");

			return x.Context;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TuneUserStats) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TuneUserStats");
			// The as cast stores null for any value that is not an IZContext instead of throwing,
			// so a wrong-typed argument quietly clears Context.
			x.Context = val as global::IZ.Core.Contexts.IZContext;
		}
	}

}
