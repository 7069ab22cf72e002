/*
 * Builds the history records kept after a graded attempt: either one record for the whole attempt,
 * or one record for each chunk that received marks. The private constructor copies the user,
 * skill, score and part references from the attempt and converts seconds played to minutes. It
 * then picks the graded children and rolls them up, so the grade is settled when the record is
 * built. ForAttemptedChunks keeps the chunks inside the attempt's beat range, groups the marks by
 * chunk id and calls ForChunk for each chunk that has marks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Time;
using Veldetro.Core.Users;

namespace Veldetro.Core.Grading.PracticePlanning
{
	[ApiDocs("Each time an attempt is completed, there is one of these for each MeasureIndex, plus one for the whole Score"), ApiIndex("Points"), ApiIndex("PlayableIndex"), ApiIndex("UserId", "ScorePartScoreId", "ScorePartId", "PlayableIndex")]
	[Table("UserScoreHistories")]
	public class UserScoreHistory : GradedBase, IUserScoreHistory, ICreatedAt, IAmOwned<TuneUser>
	{
		/// <summary>
		/// Holds the graded objects this record rolls up. The parameterless constructor leaves it
		/// empty; the attempt constructor fills it before the first rollup.
		/// </summary>
		private readonly List<IGradedObject> _children = new List<IGradedObject>();

		public UserScoreHistory() : base(null, null, null)
		{
		}

		UserScoreHistory(GradedAttempt attempt, long playableIndex, TuneUser user, decimal time, params GradedMark[] gradedMarks) : base(attempt.Context, attempt.Options, ModelId.GenerateId())
		{
			PlayableIndex = playableIndex;
			Skill = attempt.Options.Skill;
			UserId = user.Id;
			User = user;
			ScorePartId = attempt.ExpectedScorePartId;
			ScorePart = attempt.ExpectedScorePart;
			ScorePartScoreId = attempt.ExpectedScorePartScoreId;
			ScorePartScore = attempt.ExpectedScorePartScore;
			GradedAttempt = attempt;
			GradedAttemptId = attempt.Id;
			// The division happens in decimal before narrowing to double, so 90 seconds gives 1.5
			// minutes.
			MinutesPlayed = (double) (time / 60);
			CreatedAt = ZEnv.Now;
			// A positive index is a chunk, so only the marks passed in become children. Zero and
			// negative indexes take every graded child of the attempt instead of the given marks.
			if (playableIndex > 0)
			{
				_children.AddRange(gradedMarks.Cast<IGradedObject>().ToList());
			}
			else
			{
				_children.AddRange(attempt.GradedChildren);
			}

			// Runs only after the children are in place, so the rollup sees them.
			RollupChildren();
		}

		[MaxLength(255), ForeignKey(nameof(User))]
		public string UserId { get; set; }

		public TuneUser User { get; set; }

		[ApiDocs("Neg=Segment, 0=FullScore, Pos=Chunk")]
		public long PlayableIndex { get; set; }

		[ApiDocs("Reflects the skill level from the attempt")]
		public SkillLevel Skill { get; set; }

		[MaxLength(16)]
		public string? ScorePartId { get; set; }

		[OutputIgnore]
		public ScorePart? ScorePart { get; set; }

		internal override IScoreComponent ScoreComponent => ScorePart;

		[NotMapped]
		public override List<PlayedNote> PlayedNotes => GradedAttempt.PlayedNotes;

		[MaxLength(128)]
		public string? ScorePartScoreId { get; set; }

		[OutputIgnore]
		public Score? ScorePartScore { get; set; }

		public DateTime CreatedAt { get; set; }

		[MaxLength(128), ForeignKey(nameof(GradedAttempt))]
		public string GradedAttemptId { get; set; }

		public GradedAttempt GradedAttempt { get; set; }

		[ApiDocs("Time actually playing songs"), Observable]
		public double MinutesPlayed { get; set; }

		public ScoringOutcome Outcome { get; set; }

		[NotMapped]
		public override List<IGradedObject> GradedChildren => _children;

		/// <summary>
		/// Re-rolls the same child list, optionally limited to the given time range.
		/// </summary>
		public override void RollupRange(IScoreTimeRange timeRange = null)
		{
			RollupChildren(timeRange);
		}

		public override string ToString() => $"<Outcome={Outcome} {Skill} score={Score} dur={MinutesPlayed}min />";

		public static UserScoreHistory ForChunk(ScoreChunk chunk, GradedAttempt attempt, TuneUser user, params GradedMark[] gradedMarks)
		{
			// Playing time counts only the played notes attached to this chunk's marks, with the
			// attempt's speed option passed along.
			return new UserScoreHistory(attempt, chunk.PlayableIndex, user, Graded.Grading.GetSecondsPlayed(gradedMarks.SelectMany(m => m.PlayedNotes), attempt.Options.Speed), gradedMarks);
		}

		public static UserScoreHistory ForAttempt(GradedAttempt attempt, TuneUser user)
		{
			return new UserScoreHistory(attempt, attempt.Options.PlayableIndex, user, Graded.Grading.GetSecondsPlayed(attempt), attempt.AllMarks.ToArray());
		}

		public static List<UserScoreHistory> ForAttemptedChunks(GradedAttempt attempt, TuneUser user)
		{
			var gradedMarks = attempt.AllMarks.ToList();
			var chunks = attempt.ExpectedScorePart.Segments.SelectMany(s => s.Chunks)
				.Where(c => c.IsWithinBeatConstraint(attempt.Options.BeatRange)).ToList();
			// When beat filtering leaves no chunks, this throws ArgumentException rather than
			// returning an empty list.
			if (!chunks.Any())
			{
				throw new ArgumentException("Part " + attempt.ExpectedScorePart.Id + " had no chunks within the beat range");
			}

			// A mark belongs to a chunk only when its expected chunk id equals the chunk's id.
			// Marks with no chunk id match nothing, and chunks without marks produce no record.
			return chunks
				.Select(c => (c, marks: gradedMarks.Where(m => m.ExpectedMark.ChunkId?.Equals(c.Id) ?? false).ToArray()))
				.Where(c => c.marks.Any())
				.Select(c => ForChunk(c.c, attempt, user, c.marks))
				.Cast<UserScoreHistory>().ToList();
		}
	}
}
