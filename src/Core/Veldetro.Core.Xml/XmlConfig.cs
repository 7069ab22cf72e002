/*
 * Extension helpers on IZContext for score caching. The current user's scores are cached by
 * passing the account number of the context's identity to CacheUserScores. A single score is read
 * from a MusicXML file and reduced to its Score.
 */
using IZ.Core.Observability.Logging;
using Serilog;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Assets;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Json;
using IZ.Core.Utils;
using Veldetro.Core;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Xml.MusicXml;

namespace Veldetro.Core.Xml
{
	using System;
	using System.Threading.Tasks;
	using IZ.Core;
	using IZ.Core.Observability;
	using IZ.Core.Observability.Logging;
	using Songs.Scores;

	public static class XmlConfig
	{
		public static async Task<Score[]> CacheCurrentUserScores(this IZContext context, string? dir = null)
			=> await context.CacheUserScores(context.GetMyIdentity().IZ.AccountNumber.ToString(), dir);

		static async Task<Score> CacheScore(this IZContext context, string filePath) =>
			(await MusicXmlSongs.ScoreFromMusicXmlFile(context, filePath)).Score;
		
		/// <summary>
		/// Returns the builder unchanged, so it can sit in a builder chain without adding any
		/// setup.
		/// </summary>
		public static TBuilder WithTuneXmlLogging<TBuilder>(this TBuilder c) where TBuilder:ZLogBuilder
		{
			return c;
		}
	}
}
