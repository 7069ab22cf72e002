/*
 * Exposes the Staff's ScorePart object, flagged as ignored for input and output yet settable and
 * inherited, with a null default and an empty string set. Both accessors cast the target to Staff.
 * The matching string id is carried by the ScorePartId property.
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
	public class StaffObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
	{
		public StaffObjectDescriptor_ScorePart_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"ScorePart",
				"scorePart",
				typeof(ScorePart),
				null,
				new HashSet<string>() { })
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
			
		public override object GetValue(object o)
		{
			Staff obj = o as Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff");
			return obj.ScorePart;
		}

		public override void SetValue(object o, object val)
		{
			Staff obj = o as Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff");
			// Any val that is not a ScorePart becomes null through the as cast, so a wrongly typed
			// value clears the link instead of throwing.
			obj.ScorePart = val as ScorePart;
		}
	}
}
