/*
 * Exposes Staff.OctaveAverage as a short whose default is default(short), which is 0, and flags it
 * as ignored for input and output without making it settable. GetValue casts the target to Staff
 * and returns the short boxed, so a caller unboxing it must use short, not int.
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
	public class StaffObjectDescriptor_OctaveAverage_Property : ZPropertyDescriptor
	{
		public StaffObjectDescriptor_OctaveAverage_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"OctaveAverage",
				"octaveAverage",
				typeof(short),
				default(short),
				new HashSet<string>() { })
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
			
		public override object GetValue(object o)
		{
			Staff obj = o as Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff");
			return obj.OctaveAverage;
		}
	}
}
