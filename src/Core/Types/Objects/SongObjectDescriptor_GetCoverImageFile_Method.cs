/*
 * Describes GetCoverImageFile as a parameterless query whose declared result is
 * IZResult<DataFile>, with the same three strings and trailing base arguments as the cover image
 * property. Invoke ignores context and args, casts the target to Song and returns what
 * Song.GetCoverImageFile gives back.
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
	public class SongObjectDescriptor_GetCoverImageFile_Method : ZMethodDescriptor
	{
		public SongObjectDescriptor_GetCoverImageFile_Method(IZTypeMap typeMap)
			: base(
				typeMap,
				"GetCoverImageFile",
				ApiExecutionType.Query,
				new List<ZParameterDescriptor>() {  },
				typeof(IZResult<DataFile>),
				new HashSet<string>() { "Score", "Lite", "Full" }, null, true)
		{
		}

		public override object Invoke(IZContext context, object o, params object[] args)
		{
			// A null o also ends in NullReferenceException, thrown by o.GetType() while the
			// message is being built.
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			return obj.GetCoverImageFile();
		}
	}
}
