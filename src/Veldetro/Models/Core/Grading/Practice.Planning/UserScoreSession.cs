/*
 * Stores one user's practice of a single score part within a practice session, saved in the
 * PracticeScores table. CreateAttempt hands out graded attempts, each numbered from AttemptCount.
 * When an attempt finishes, AddCompletedAttempt attaches its score histories and adds it to
 * Attempts. It also adds the attempt's minutes to this record, to the practice session and to the
 * session's practice day, then emits play and grading metrics. GetNextGradingOptions reads the
 * user's stored skill for this part to build the options for the next attempt. CreateAttempt needs
 * ScorePart loaded, and AddCompletedAttempt needs User, PracticeSession and its PracticeDay
 * loaded.
 */
using IZ.Core.Data;
using System.ComponentModel.DataAnnotations;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using IZ.Core.Data.Attributes;
using IZ.Core.Auth;
using System.ComponentModel.DataAnnotations.Schema;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.DrillDowns;
using Veldetro.Core.Grading.Gradings;
using IZ.Core.Contexts;
using IZ.Core.Observability;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Veldetro.Core.Lessons;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Playables;

namespace Veldetro.Core.Grading.PracticePlanning
{
	[ApiDocs( "Practice of a specific score within a practiceSession" )]
	[Table("PracticeScores")]
	public class UserScoreSession : ModelId, IAmOwned<TuneUser>, ITimeStampData
	{
		[MaxLength( 255 ), ForeignKey( nameof( User ) )]
		public string UserId { get; set; }

		public TuneUser User { get; set; }

		[MaxLength( 128 ), ForeignKey( nameof( PracticeSession ) )]
		public string PracticeSessionId { get; set; }

		/// <summary>
		/// Resolves the session by its local id through ResolveLocalId instead of reading the
		/// PracticeSession navigation property.
		/// </summary>
		[ApiFormat()]
		public async Task<UserPracticeSession> GetPracticeSession() => await ResolveLocalId<UserPracticeSession>( nameof( PracticeSession ) ).Required();

		public UserPracticeSession PracticeSession { get; set; }

		[ MaxLength( 16 ) ]
		public string ScorePartId { get; set; }

		[ OutputIgnore ]
		public ScorePart ScorePart { get; set; }

		[ MaxLength( 128 ) ]
		public string ScorePartScoreId { get; set; }

		[ OutputIgnore ]
		public Score ScorePartScore { get; set; }

		[ApiDocs("Tracking so client can index attempts easily")]
		public int AttemptCount { get; set; }

		[ApiDocs( "Time playing this score (score might be Song or Exercise)" )]
		[Observable]
		public double Minutes { get; set; }

		[ ApiDocs("The singular key signature" )]
		public ushort WarmUpKeySig { get; set; }

		KeySignature _keySignature;
		[ApiDocs( "" ), NotMapped, JsonIgnore]
		public KeySignature WarmUpKeySignature
		{
			// A stored value of 0 means no warm-up key and yields null; any other value builds a
			// KeySignature once and caches it.
			get => _keySignature ??=
				WarmUpKeySig == 0 ? null : new KeySignature( WarmUpKeySig );
			set
			{
				// Keeps the stored number and the cached object in step; assigning null stores 0.
				WarmUpKeySig = value?.Numeric ?? 0;
				_keySignature = value;
			}
		}
		
		public LessonChallenge LessonChallenge { get; set; }
		
		[MaxLength(128)]
		public string LessonChallengeId { get; set; }

		public void AddCompletedAttempt( GradedAttempt attempt )
		{
			// Histories for each attempted chunk come first; a history for the whole attempt is
			// added only when the entire playable was played.
			attempt.ScoreHistories.AddRange( UserScoreHistory.ForAttemptedChunks( attempt, User ).ToArray() );
			if( attempt.Options.IsEntirePlayable )
			{
				attempt.ScoreHistories.Add( UserScoreHistory.ForAttempt( attempt, User ) );
			}

			// The attempt is still added and counted below even when no history was created.
			if( !attempt.ScoreHistories.Any() )
			{
				Log.Error("[ATTEMPT] failed to create any score history for {id} {@attempt}", attempt.Id, attempt);
			}
			Attempts.Add( attempt );

			var attemptSeconds = attempt.GetSecondsPlayed();
			attempt.Minutes = (double) ( attemptSeconds / 60 );
			// With a warm-up key set, the minutes count toward that key on the practice day and
			// toward session warm-up. Without one, they count toward session warm-up only when the
			// focus flags include WarmUp. Either way they are added to all totals below.
			if( WarmUpKeySignature != null )
			{
				PracticeSession.PracticeDay.AddKeySignatureWarmUpMinutes( WarmUpKeySignature, attempt.Minutes );
				PracticeSession.MinutesWarmup += attempt.Minutes;
			}
			else if( attempt.Options.Focus.HasFlag( GradingGroup.WarmUp ) )
			{
				PracticeSession.MinutesWarmup += attempt.Minutes;
			}

			PracticeSession.PracticeDay.MinutesPlayed += attempt.Minutes;
			PracticeSession.MinutesPlayed += attempt.Minutes;
			Minutes += attempt.Minutes;
			PracticeSession.PracticeDay.AttemptsMade += 1;

			// This keeps track of all the metrics for the attempt, such as the number of notes hit, missed, extra, etc.
			ZMetrics.HistogramMetric( attempt, ZMetrics.PlayTimeGroup + ".attempt", ( double )attemptSeconds );
			ZMetrics.HistogramMetric( attempt, ZMetrics.PlayPointsGroup + ".attempt", attempt.Points );
			// A zero-second attempt reports a rate of 0 rather than dividing; otherwise 300 points
			// over 60 seconds gives 5.
			ZMetrics.HistogramMetric( attempt, ZMetrics.PlayPointsGroup + ".rate", attemptSeconds == 0 ? 0 : ( double )( ( decimal )attempt.Points / attemptSeconds ) );
			// Percent-style values are divided by 100 to report fractions, so 85 becomes 0.85.
			ZMetrics.HistogramMetric( attempt, ZMetrics.PlayScoreGroup + ".attempt", attempt.Score / 100.0 );

			ZMetrics.IncrementMetric( attempt, ZMetrics.PlayTimeGroup + ".total", ( int )attemptSeconds );

			ZMetrics.IncrementMetric( attempt, ZMetrics.GradeNotesGroup + ".hit", ( int )attempt.NotesHit );
			// Missed notes are derived rather than stored: 40 notes with 32 hit gives 8.
			ZMetrics.IncrementMetric( attempt, ZMetrics.GradeNotesGroup + ".missed", ( int )( attempt.NoteCount - attempt.NotesHit ) );
			ZMetrics.IncrementMetric( attempt, ZMetrics.GradeNotesGroup + ".extra", ( int )attempt.NotesExtra );

			ZMetrics.HistogramMetric( attempt, ZMetrics.GradeScoresGroup + ".accuracy", attempt.Accuracy / 100.0 );
			ZMetrics.HistogramMetric( attempt, ZMetrics.GradeScoresGroup + ".timing", attempt.Timing / 100.0 );
			// The dynamics histogram is recorded only for skill levels that enable dynamics.
			if( attempt.Options.Skill.AreDynamicsEnabled() )
			{
				ZMetrics.HistogramMetric( attempt, ZMetrics.GradeScoresGroup + ".dynamics", attempt.Dynamics / 100.0 );
			}
		}

		internal GradedAttempt CreateAttempt( SkillLevel skill )
		{
			// Starts from the score part's default grading options and applies the given skill.
			return CreateAttempt( ScorePart.ToGradingOptions().WithSkillLevel( skill ) );
		}

		internal GradedAttempt CreateAttempt( GradingOptions options, DrillDown dd = null )
		{
			// Options with a blank id get a fresh generated one.
			if( string.IsNullOrWhiteSpace( options.Id ) ) options.Id = ModelId.GenerateId();
			// The post-increment gives the first attempt child id "0" and leaves AttemptCount at
			// 1, so the count tracks attempts created, not completed.
			var attempt = CreateChildModelId<GradedAttempt, string>( AttemptCount++.ToString() );
			attempt.LoadScorePartGrading( ScorePart, options, dd );
			return attempt;
		}

		[ApiFormat()]
		public async Task<GradingOptions> GetNextGradingOptions()
		{
			var state = await Context
				.QueryFor<UserSkillSong>()
				.FilterScorePart( UserId, ScorePartScoreId, ScorePartId, -1 )
				.LoadDataModelAsync();
			// With no stored skill record for this user and part, grading starts at TotalBeginner.
			var skill = state?.Skill ?? SkillLevel.TotalBeginner;
			Log.Debug( "[SKILL] selected {state} for {scoreId} - {partId} - {userId}",
				state, ScorePartScoreId, ScorePartId, UserId );
			return ScorePart.ToGradingOptions().WithSkillLevel(skill);
		}

		public GradingOptions NextGradingOptions { get; set; }

		[OutputIgnore]
		public List<GradedAttempt> Attempts { get; set; } = new List<GradedAttempt>();

		public UserScoreSession() : base(null, null) {}

		public DateTime CreatedAt { get; set; }
		public DateTime? UpdatedAt { get; set; }
	}
}
