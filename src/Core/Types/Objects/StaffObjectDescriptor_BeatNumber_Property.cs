/*
 * Exposes a Staff's BeatNumber as a long whose default is default(long), which is 0, and flags it
 * as ignored for both input and output. There is no SetValue override, so only reading is
 * described. GetValue casts the target to Staff and returns the value boxed as object.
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
	public class StaffObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
	{
		public StaffObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"BeatNumber",
				"beatNumber",
				typeof(long),
				default(long),
				new HashSet<string>() { })
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
			
		public override object GetValue(object o)
		{
			Staff obj = o as Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff");
			return obj.BeatNumber;
		}
	}
}
