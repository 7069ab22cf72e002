/*
 * Maps a Staff's ScorePartId string into the type system as settable and inherited, with a null
 * default and "Full" as the only string in its set. Unlike the ScorePart object property, it is
 * not flagged as ignored for input or output.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using System.Collections.Generic;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Files;

namespace Veldetro.Core.Types.Objects
{
	public class StaffObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
	{
		public StaffObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"ScorePartId",
				"scorePartId",
				typeof(string),
				null,
				new HashSet<string>() { "Full" })
		{
			IsSettable = true;
			IsInherited = true;
		}
			
		public override object GetValue(object o)
		{
			Staff obj = o as Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff");
			return obj.ScorePartId;
		}

		public override void SetValue(object o, object val)
		{
			Staff obj = o as Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff");
			// A non-string val throws InvalidCastException here, while null clears the id.
			obj.ScorePartId = (string)val;
		}
	}
}
