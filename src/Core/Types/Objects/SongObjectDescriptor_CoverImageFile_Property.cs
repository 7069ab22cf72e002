/*
 * Exposes a Song's CoverImageFile to the descriptor-driven type system. The constructor registers
 * it under two casings with DataFile as its type, a null default and three strings, and marks it
 * settable and inherited. GetValue and SetValue cast the target to Song before reading or writing.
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
	public class SongObjectDescriptor_CoverImageFile_Property : ZPropertyDescriptor
	{
		public SongObjectDescriptor_CoverImageFile_Property(IZTypeMap typeMap)
			: base(
				typeMap,
				"CoverImageFile",
				"coverImageFile",
				typeof(DataFile),
				null,
				new HashSet<string>() { "Score", "Lite", "Full" }, null, true)
		{
			IsSettable = true;
			IsInherited = true;
		}
			
		public override object GetValue(object o)
		{
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			return obj.CoverImageFile;
		}

		public override void SetValue(object o, object val)
		{
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			// The as cast turns any val that is not a DataFile into null, so a wrongly typed value
			// clears the cover instead of throwing.
			obj.CoverImageFile = val as DataFile;
		}
	}
}
