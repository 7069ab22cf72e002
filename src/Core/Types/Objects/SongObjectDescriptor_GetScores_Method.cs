/*
 * Describes GetScores as a parameterless query declared to return IZResult<Score[]>. Unlike the
 * cover image method, it passes only "Score" and "Lite" and leaves out the two trailing base
 * arguments. Invoke ignores context and args and forwards to Song.GetScores on the cast target.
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
	public class SongObjectDescriptor_GetScores_Method : ZMethodDescriptor
	{
		public SongObjectDescriptor_GetScores_Method(IZTypeMap typeMap)
			: base(
				typeMap,
				"GetScores",
				ApiExecutionType.Query,
				new List<ZParameterDescriptor>() {  },
				typeof(IZResult<Score[]>),
				new HashSet<string>() { "Score", "Lite" })
		{
		}

		public override object Invoke(IZContext context, object o, params object[] args)
		{
			Song obj = o as Song ?? throw new NullReferenceException($"{o.GetType()} is not a Song");
			return obj.GetScores();
		}
	}
}
