/*
 * Holds the app's data seeds as static singletons and lists them in one ordered array. Find picks
 * a seed from that array by type. StubClientLibrary walks the array and stubs each seed that is
 * marked for the client, timing the whole pass.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Text.Json;
using IZ.Core;
using IZ.Core.Assets;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;
using IZ.Core.Observability;
using IZ.Core.Utils;
using Melanchall.DryWetMidi.Common;
using Serilog;
using Veldetro.Core.Files;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using Veldetro.Core.Xml;
using Veldetro.Core.Xml.MusicXml;
using Veldetro.Core.Lessons.Seed;

namespace Veldetro.Core
{
	using System;
	using Coins.Seed;
	using IZ.Core;
	using Microsoft.Extensions.DependencyInjection;
	using Songs.Seeds;

	public static class TuneLib
	{
		public static readonly Skills.Seed.SkillsSeed     SkillsSeed     = new Skills.Seed.SkillsSeed();
		public static readonly ExercisesSeed              ExercisesSeed  = new ExercisesSeed();
		public static readonly Songs.SongCredits.ArtistSeed              ArtistSeed  = new Songs.SongCredits.ArtistSeed();
		public static readonly Synths.SynthSeed                          SynthSeed      = new Synths.SynthSeed();
		public static readonly LessonsSeed                               LessonsSeed        = new LessonsSeed();
		public static readonly FileSeed                                  FileSeed       = new FileSeed();
		public static readonly WebPages.Seed.WebPageSeed                 WebPageSeed    = new WebPages.Seed.WebPageSeed();
		public static readonly SheetMusicSeed                 SheetMusicSeed = new SheetMusicSeed();
		public static readonly CoinProductSeed                CoinProductSeed = new CoinProductSeed();


		/// <summary>
		/// A new array is built on each access, but it holds the same static instances every time.
		/// StubClientLibrary works through them in this order.
		/// </summary>
		public static IDataSeed[] DataSeeds =>
			new IDataSeed[]
			{
				ArtistSeed,
				SkillsSeed,
				ExercisesSeed,
				SynthSeed,
				WebPageSeed,
				SheetMusicSeed,
				LessonsSeed,
				CoinProductSeed
			};

		public static T Find<T>() where T : DataSeed
		{
			// Takes the first listed seed that is T or derives from it, so asking for a base type
			// returns whichever matching seed comes first.
			var r = DataSeeds.FirstOrDefault(s => s is T) as T;
			if (r == null) {
				// Throws ArgumentNullException when no listed seed matches T.
				throw new ArgumentNullException($"Missing {typeof(T)} seed");
			}
			return r;
		}

		public static void StubClientLibrary(IZContext context)
		{
			var sw = Stopwatch.StartNew();

			foreach (var seed in DataSeeds) {
				try {
					// Seeds with StubOnClient false are skipped without any log entry.
					if (!seed.StubOnClient) {
						continue;
					}
					context.Log.Debug("[SEED] start: {seed}", seed.GetType());
					seed.StubLibrary(context);
				} catch (Exception e) {
					// A failing seed is logged as a warning and the loop goes on, so the seeds
					// after it are still stubbed.
					context.Log.Warning(e, "[SEED] failed: {seed}", seed.GetType());
				}
			}

			// The time covers the whole loop, skipped and failed seeds included. It is written
			// through the static Serilog logger, not the context's logger.
			Log.Information("[SEED] creating client in {ms}ms", sw.ElapsedMilliseconds);
		}
	}
}
