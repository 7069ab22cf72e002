/*
 * Maps a Song's string Id into the type system with an empty string set and a null default, and
 * flags it as settable and inherited. Both accessors cast the target to Song first.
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
	public class SongObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		public SongObjectDescriptor_Id_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"Id",
				"id",
				typeof(string),
				null,
				new HashSet<string>() { })
		{
			IsSettable = true;
			IsInherited = true;
		}
			
		public override object GetValue(object o)
		{
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			return obj.Id;
		}

		public override void SetValue(object o, object val)
		{
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			// The hard cast accepts null but throws InvalidCastException for any other non-string,
			// such as a boxed 42.
			obj.Id = (string)val;
		}
	}
}
