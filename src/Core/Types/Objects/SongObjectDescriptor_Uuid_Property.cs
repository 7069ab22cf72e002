/*
 * Exposes a Song's Uuid as a read-only descriptor, since there is no SetValue override. The
 * property is flagged as ignored for both input and output but is still inherited. GetValue casts
 * the target to Song and returns Uuid.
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
	public class SongObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		public SongObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"Uuid",
				"uuid",
				typeof(string),
				null,
				new HashSet<string>() { })
		{
			IsInputIgnored = true;
		IsOutputIgnored = true;
			IsInherited = true;
		}
			
		public override object GetValue(object o)
		{
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			return obj.Uuid;
		}
	}
}
