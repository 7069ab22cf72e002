/*
 * Runs a graded practice session: it takes note events from a recording stream, grades them
 * against the current attempt and engraves the score a little ahead of the player. GradeSession
 * loops over grading options, starting one attempt at a time and waiting until later code sets a
 * completion or end flag. Each UpdateLoop call advances the attempt timer and checks whether the
 * attempt has ended, which can start a drill-down, a repeat, a resume or a retry. It then queues
 * the graded beats for redraw and engraves at most one beat range. Ended attempts are packed and
 * submitted to the server, and the server's grading is compared level by level with the local
 * grading and logged. StartAttempt throws if an attempt is already current, so only one attempt
 * runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Utils;
using IZ.Core.Utils.Drawing;
using Serilog;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Grading.Gradings
{
	public class Grader : LogicBase, IActivate
	{
		private readonly IGradedEngraver _engraving;
		private readonly IRecordingStream _stream;
		/// <summary>
		/// Next beat not yet drawn by look-ahead engraving; reset to the attempt's BeatStart on
		/// each start and advanced by MaxBeatsPerDraw in EngraveBeats.
		/// </summary>
		private long _drawAt;
		/// <summary>
		/// Set by EndGoalNow; GradeSession's wait polls it, and both note handlers drop input while
		/// it is true.
		/// </summary>
		private bool _isComplete;
		/// <summary>
		/// Set only by EndSessionNow; it makes GradeSession stop instead of asking the trainer for
		/// further options.
		/// </summary>
		private bool _isEnded;
		private bool _isPaused;
		/// <summary>
		/// Written into the session before each CreateAttempt and read back afterwards, so attempt
		/// numbering continues from the count of the session given to the constructor.
		/// </summary>
		private int _attemptCount;
		/// <summary>
		/// Raw stream time at the previous UpdateLoop call, used to compute the frame time passed
		/// to the grade hint.
		/// </summary>
		private decimal _lastTime;
		/// <summary>
		/// Notes are graded only when not paused, an attempt exists and the stream is recording;
		/// CaptureNotePresses uses the pause flag to block grading.
		/// </summary>
		public bool IsActive => !IsPaused && CurrentAttempt != null && _stream is {IsActive: true};
		public UserScoreSession Session => Trainer.UserState.ScoreSession;
		public GradedAttempt? CurrentAttempt { get; private set; }
		public GradedAttempt? LastAttempt { get; private set; }
		public float Fps { get; private set; }
		public IPlayableTrainer Trainer { get; }
		public Score Score => ScorePart.Score;
		public ScorePart ScorePart => Trainer.ScorePart;
		internal ScoreEngraver? Engraver { get; set; }
		/// <summary>
		/// Time taken by the attempt's count-in beats, or by zero beats when there is no attempt.
		/// </summary>
		private decimal CountInTime => BeatToTime.GetTimeOfBeatNumber(ScorePart, CurrentAttempt?.CountInBeats ?? 0L);
		internal DrillDowns.DrillDown? CurrentDrillDown => CurrentAttempt?.DrillDown;
		/// <summary>
		/// Rebuilt as a new list on each access, excluding the attempt in progress.
		/// </summary>
		internal List<GradedAttempt> CompletedDrillDowns => Attempts.Where(a => a != CurrentAttempt && a.Options.DrillDownAttempt != null).ToList();
		public bool IsPaused
		{
			get
			{
				return _isPaused;
			}
			// Keeps recording in step with the pause flag: pausing stops an active stream, and
			// unpausing restarts it only if an attempt exists. The flag itself is stored in every
			// case.
			set
			{
				if (value && _stream.IsActive)
				{
					_stream.StopRecording();
				} else if (!value && !_stream.IsActive && CurrentAttempt != null)
				{
					_stream.StartRecording(false);
				}

				_isPaused = value;
			}
		}
		public List<GradedAttempt> Attempts { get; } = new List<GradedAttempt>();
		/// <summary>
		/// Beat ranges whose grades changed; EngraveBeats draws one queued range per call before
		/// any new look-ahead drawing.
		/// </summary>
		private readonly Queue<BeatRange> _drawQueue = new Queue<BeatRange>();
	
		/// <summary>
		/// The session argument only supplies the starting attempt count; Session is read through
		/// the trainer. The note handlers attached here are removed in Dispose.
		/// </summary>
		public Grader(IZContext context, IPlayableTrainer trainer, IRecordingStream stream, IGradedEngraver engraving, UserScoreSession session) : base(context)
		{
			Trainer = trainer;
			_stream = stream;
			_engraving = engraving;
			_stream.OnNotePressed += OnNotePressed;
			_stream.OnNoteReleased += OnNoteReleased;
			_attemptCount = session?.AttemptCount ?? 0;
		}
		/// <summary>
		/// Each loop pass is one goal. The first uses opts, and later passes use the options the
		/// trainer returns for the last attempt. The loop ends when the trainer returns null or the
		/// session is ended.
		/// </summary>
		public async ZTask GradeSession(GradingOptions opts)
		{
			if (_engraving != null)
			{
				await _engraving.OnSessionBegan(this);
			}

			Context.Analytics?.SelectContent("ScorePart", ScorePart.GetScoreUuid());

			GradingOptions? current = opts;
			while (current != null)
			{
				_isComplete = false;
				_isEnded = false;
				var attempt = await StartAttempt(current, "Next Section");
				// Released by EndGoalNow, which is reached from OnFinishedGoal, EndSessionNow or
				// Dispose.
				await ZTask.WaitUntil(() => _isComplete || _isEnded);
				current = _isEnded ? null : await Trainer.GetNextGradingOptions(LastAttempt);
			}
			
			if (_engraving != null)
			{
				await _engraving.OnSessionEnded(this);
			}
			
			ZContexts.Information(Log, "[SESSION] grader complete");
		}
		/// <summary>
		/// Returns true when a range was engraved. Look-ahead drawing stops once _drawAt runs past
		/// the current beat plus DrawBeatsAhead. For example, at beat 10 with 8 beats ahead,
		/// _drawAt 18 still draws 18 onward, but _drawAt 19 does not.
		/// </summary>
		private bool EngraveBeats()
		{
			if (CurrentAttempt == null)
			{
				return false;
			}

			if (_drawQueue.TryDequeue(out var range))
			{
				EngraveRange(range);
				return true;
			}

			// Don't draw too far, even if the player is ahead
			if (CurrentAttempt.Timer.CurrentBeat + CurrentAttempt.DrawBeatsAhead < _drawAt)
			{
				return false;
			}

			long beatsPerDraw = MaxBeatsPerDraw;
			EngraveRange(new BeatRange(_drawAt, _drawAt + beatsPerDraw));

			_drawAt += beatsPerDraw;
			return true;
		}
		/// <summary>
		/// Ranges that start at or after BeatStop are skipped, and ranges that cross it are
		/// clipped. For example, with BeatStop 32 the range 30–34 becomes 30–32. The time taken is
		/// measured on the stream clock and logged when it exceeds FpmsTarget.
		/// </summary>
		private void EngraveRange(BeatRange beatRange)
		{
			if (_engraving == null || CurrentAttempt == null)
			{
				return;
			}
			if (beatRange.Minimum >= CurrentAttempt.Options.BeatStop)
			{
				// Don't try to engrave beats that don't exist
				return;
			}

			using (Context.App.Profile("EngraveRange"))
			{
				// Don't draw beats past the end
				if (beatRange.Maximum >= CurrentAttempt.Options.BeatStop)
				{
					beatRange = new BeatRange(beatRange.Minimum, CurrentAttempt.Options.BeatStop);
				}

				var engravingStart = _stream.CurrentTime;
				Engraver!.Engrave(_engraving, beatRange);
				var engravingEnd = _stream.CurrentTime;
				var totalMs = engravingEnd - engravingStart;
				if (totalMs > FpmsTarget)
				{
					ZContexts.Warning(Log, "[ENGRAVE] {ms}ms {@range}", (int)totalMs, beatRange);
				}
			}
		}
		/// <summary>
		/// The engraver is built and prepared before CurrentAttempt is set. The engraving's
		/// beginning hook then runs with grading blocked, and only after that are the stream
		/// timing, the first drawing and recording set up.
		/// </summary>
		private async ZTask<GradedAttempt> StartAttempt(GradingOptions options, string reason, DrillDowns.DrillDown? drillDown = null)
		{
			if (_stream == null)
			{
				throw new InternalZException(Context, "No stream to record from");
			}
			if (CurrentAttempt != null)
			{
				throw new InternalZException(Context, "Already have an attempt");
			}

			// Writing the count back before CreateAttempt and reading it afterwards lets the
			// session assign the number, while the grader keeps the running total.
			Session.AttemptCount = _attemptCount;
			var attempt = Session.CreateAttempt(options, drillDown);
			attempt.Reason = reason;
			_attemptCount = Session.AttemptCount;
			Attempts.Add(attempt);
			var beatStart = attempt.Options.BeatStart;
			Engraver = new ScoreEngraver(Context, Score, new EngravingOptions
			{
				Context = Context,
				Visualization = EngravingVisualization.InfiniteScroll,
				Flags = EngravingFlags.HideSections | EngravingFlags.HideLyrics,
				IncludedInstruments = new List<InstrumentType>{ScorePart.Instrument},
				Voices = options.Voices,
				BeatStart = beatStart,
				NoteSpacing = 100,
				MeasurePadding = 0,
			});
			Engraver.PrepareToGrade(attempt);
			CurrentAttempt = attempt;
			await CaptureNotePresses(async g => await g.OnAttemptBeginning(this, attempt));

			var timeOfBeat = BeatToTime.GetTimeOfBeatNumber(ScorePart, beatStart);
			// Aligns stream time so the count-in starts at zero offset. For example, if BeatStart
			// falls at 8 and the count-in lasts 2, the offset is 6.
			_stream.OffsetTime = timeOfBeat - CountInTime;
			_stream.TempoMultiplier = attempt.Options.TempoMultiplier;
			ZContexts.Information(Log, "[ATTEMPT] started #{num} {reason} level {skill} {measures} {beats} @{beat}", Session.AttemptCount, reason, attempt.Options.Skill, attempt.Options.MeasureRange, attempt.Options.BeatRange, attempt.Timer.CurrentBeat);
			_drawAt = beatStart;
			// Draws the first look-ahead window up front; later windows come from EngraveBeats
			// starting at _drawAt.
			EngraveRange(new BeatRange(beatStart, beatStart + attempt.DrawBeatsAhead));
			// Positions the view at the first count-in beat, which lies CountInBeats before
			// BeatStart.
			_engraving.JumpToBeat(beatStart - attempt.CountInBeats);
			_stream.StartRecording(true);
			// If the grader is paused, recording is stopped again right after it starts, so the
			// attempt waits for IsPaused to be cleared.
			if (IsPaused)
			{
				_stream.StopRecording();
			}

			ShowVirtualKeys();
			return attempt;
		}
		/// <summary>
		/// Starts recording and sets the pause field directly, without going through the setter,
		/// while the engraving hook runs. IsActive is then false, so note presses reach the
		/// engraving but are not graded, and the earlier flag is restored afterwards. With no
		/// engraving, the runner is never called.
		/// </summary>
		private async ZTask CaptureNotePresses(Func<IGradedEngraver, ZTask> runner)
		{
			var wasPaused = _isPaused;
			if (_engraving == null)
			{
				return;
			}

			_stream.StartRecording(true);
			_isPaused = true;
			await runner(_engraving);
			_isPaused = wasPaused;
		}
		/// <summary>
		/// Ends any attempt, then flags the goal complete, which releases GradeSession's wait.
		/// </summary>
		private void EndGoalNow()
		{
			EndAttemptNow();
			_isComplete = true;
		}
		/// <summary>
		/// The end flag is set before the goal completes, so GradeSession exits without asking the
		/// trainer for more options.
		/// </summary>
		public void EndSessionNow()
		{
			_isEnded = true;
			EndGoalNow();
		}
		/// <summary>
		/// Returns null when no attempt is current, so repeated calls such as the one from Dispose
		/// do nothing.
		/// </summary>
		private GradedAttempt? EndAttemptNow(DrillDowns.DrillDown? forDrillDown = null)
		{
			if (_stream == null)
			{
				throw new InternalZException(Context, "No stream to record from");
			}

			if (CurrentAttempt == null)
			{
				return null;
			}

			var attempt = CurrentAttempt;
			attempt.OnEnding();
			ZContexts.Debug(Log, "[GRADE] attempt {id}: {@attempt}", attempt.Id, attempt);

			// CurrentAttempt is cleared before the engraving is notified and recording stops, so
			// any late note events are not graded against this attempt.
			LastAttempt = attempt;
			CurrentAttempt = null;
			_engraving?.OnAttemptFinished(this, attempt);
			_stream.StopRecording();
			
			return attempt;
		}

		/// <summary>
		/// Finalises the local grades and sends the packed played notes to the server. It stores
		/// the server's attempt in the session, awards analytics points and updates the trainer's
		/// grading state from the server result.
		/// </summary>
		private async ZTask<GradingResult> SubmitAttempt(GradedAttempt endedAttempt, bool runSuggestion)
		{
			endedAttempt.RemoveExtraGrades();
			endedAttempt.RollupRange();

			var plays = endedAttempt.PlayedNotes;
			// Distinct removes duplicate packed notes; when the count shrinks, both lists are
			// logged as an error.
			var packed = plays.Select(n => n.Pack(false)).Distinct().ToList();
			
			if (packed.Count != endedAttempt.PlayedNotes.Count)
			{
				ZContexts.Error(Log, "[ATTEMPT] packed {count} notes from {total}: {@packed} {@notes}", packed.Count, endedAttempt.PlayedNotes.Count, packed, endedAttempt.PlayedNotes);
			}

			ZContexts.Debug(Log, "[ATTEMPT] submitting {@attempt}", endedAttempt);
			var result = await ZContexts.BeginRequest<GradeMutations>(Context)
				.GradeFinish(new GradeFinishArgs
				{
					Context = Context,
					ScoreSessionId = Session.Id,
					PackedNotes = packed,
					Options = endedAttempt.Options,
				}).Execute();
			result.Attempt.LoadExpectedParts(ScorePart);
			Session.AddCompletedAttempt(result.Attempt);
			
			Context.Analytics?.EarnPoints(result.Attempt.Points, (int?)result.Attempt.Options.Skill)?.Forget();

			// Diagnostic only: staves are compared by index, and measures, marks and notes by Id.
			// Every match or difference is logged, and the result is not changed.
			if (!Grading.Graded.Grading.EqualGrade(result.Attempt, endedAttempt))
			{
				ZContexts.Warning(Log, "[ATTEMPT] {num} unequal played {count} in {@attempt} from {@orig} opts {@opts}", endedAttempt.Id, packed.Count, result.Attempt, endedAttempt, endedAttempt.Options);
				if (endedAttempt.Staves.Count != result.Attempt.Staves.Count)
				{
					ZContexts.Warning(Log, "[ATTEMPT] staves mismatch: local {local} -> server {server}", endedAttempt.Staves.Count, result.Attempt.Staves.Count);
				}
				for (var s = 0; s < Math.Min(endedAttempt.Staves.Count, result.Attempt.Staves.Count); s++)
				{
					if (!Grading.Graded.Grading.EqualGrade(endedAttempt.Staves[s], result.Attempt.Staves[s]))
					{
						ZContexts.Warning(Log, "[STAFF] {@diff}\n{local}\n{server}", Grading.Graded.Grading.Diff(endedAttempt.Staves[s], result.Attempt.Staves[s]).Select(k => $"{k.Key}: {k.Value}"), endedAttempt.Staves[s], result.Attempt.Staves[s]);
					}
					else
					{
						ZContexts.Information(Log, "[STAFF] MATCH\n{local}\n{server}", endedAttempt.Staves[s], result.Attempt.Staves[s]);
					}
					for (var i = 0; i < result.Attempt.Staves[s].GradedMeasures.Count; i++)
					{
						var serverMeasure = result.Attempt.Staves[s].GradedMeasures[i];
						var m = endedAttempt.Staves[s].GradedMeasures.FirstOrDefault(me => me.Id.Equals(serverMeasure.Id));
						if (m == null)
						{
							ZContexts.Warning(Log, "[MEASURE] local {id} missing from {ids}", serverMeasure.Id, endedAttempt.Staves[s].GradedMeasures.Select(me => me.Id));
							continue;
						}

						if (!Grading.Graded.Grading.EqualGrade(m, serverMeasure))
						{
							ZContexts.Warning(Log, "[MEASURE] {@diff}\n{local}\n{server}", Grading.Graded.Grading.Diff(m, serverMeasure).Select(k => $"{k.Key}: {k.Value}"), m, serverMeasure);
						}
						else
						{
							ZContexts.Information(Log, "[MEASURE] MATCH\n{local}\n{server}", m, serverMeasure);
						}

						for (var j = 0; j < serverMeasure.GradedMarks.Count; j++)
						{
							var serverMark = serverMeasure.GradedMarks[j];
							var ma = m.GradedMarks.FirstOrDefault(mark => mark.Id == serverMark.Id);
							if (ma == null)
							{
								ZContexts.Warning(Log, "[MARK] local {id} missing from measure {@mark}", serverMark.Id, m);
								continue;
							}

							if (!Grading.Graded.Grading.EqualGrade(ma, serverMark))
							{
								ZContexts.Warning(Log, "[MARK] {@diff}\n{local}\n{server}", Grading.Graded.Grading.Diff(ma, serverMark).Select(k => $"{k.Key}: {k.Value}"), ma, serverMark);
							}
							else
							{
								ZContexts.Information(Log, "[MARK] MATCH\n{local}\n{server}", ma, serverMark);
							}

							for (var n = 0; n < serverMark.GradedNotes.Count; n++)
							{
								var serverNote = serverMark.GradedNotes[n];
								var no = ma.GradedNotes.FirstOrDefault(note => note.Id == serverNote.Id);
								if (no == null)
								{
									ZContexts.Warning(Log, "[ATTEMPT] [NOTE] local {id} missing from mark {@mark}", serverNote.Id, ma);
								}
								else if (!Grading.Graded.Grading.EqualGrade(no, serverNote))
								{
									ZContexts.Warning(Log, "[NOTE] {@diff}\n{local}\n{server}", Grading.Graded.Grading.Diff(no, serverNote).Select(k => $"{k.Key}: {k.Value}"), no, serverNote);
								}
								else
								{
									ZContexts.Information(Log, "[NOTE] MATCH\n{local}\n{server}", no, serverNote);
								}
							}
						}
					}
				}
			}
			else
			{
				ZContexts.Information(Log, "[ATTEMPT] {id} completed {attempt}", endedAttempt.Id, result.Attempt);
			}

			Trainer.UserState.UpdateGradingState(result, endedAttempt.ExpectedScorePart);
			// A suggested replay starts as a new attempt only when the caller asks for it.
			if (runSuggestion && result.SuggestedReplay != null)
			{
				await StartAttempt(result.SuggestedReplay, "Replay Section");
			}
			else
			{
				ZContexts.Information(Log, "[ATTEMPT] updated; no suggestions");
			}

			return result;
		}
		/// <summary>
		/// Submits the interrupted attempt without awaiting it, then starts the drill-down attempt.
		/// If the drill-down has no options, it throws after the old attempt has already been ended
		/// and submitted.
		/// </summary>
		private void RunDrillDown(DrillDowns.DrillDown dd)
		{
			var drilldownThis = EndAttemptNow(dd);
			if (drilldownThis == null)
			{
				return;
			}

			SubmitAttempt(drilldownThis, false).Forget();
			if (dd.Options == null)
			{
				throw new SystemException("Drill down did not have options");
			}
			StartAttempt(dd.Options, "Drill-Down", dd).Forget();
		}
		/// <summary>
		/// Awaits submission first, so the trainer decides on a retry after the session already
		/// holds the server's attempt; a null result means no retry.
		/// </summary>
		private async ZTask<GradingOptions> SubmitRetry(GradedAttempt attempt)
		{
			await SubmitAttempt(attempt, false);
			return await Trainer.GetRetryGradingOptions(attempt);
		}
		/// <summary>
		/// Only with a virtual keyboard in wait-for-me mode does it show the pitches of the timer's
		/// possible notes, skipping notes with no pitch.
		/// </summary>
		private void ShowVirtualKeys()
		{
			if (!_stream.IsVirtualKeyboard)
			{
				return;
			}

			if (!(CurrentAttempt?.Options.WaitForMe ?? false))
			{
				ZContexts.Warning(Log, "VirtualKeyboard used without wait for me mode");
				return;
			}
			var timer = CurrentAttempt?.Timer;
			if (timer == null)
			{
				return;
			}
			
			var pitches = timer.PossibleNotes.Where(n => n.ExpectedNote.Pitch != null)
				.Select(n => n.ExpectedNote.Pitch!).ToArray();
			_stream.ShowVirtualKeys(pitches);
		}
		/// <summary>
		/// Called once per frame; returns true if grading ended this frame or a beat range was
		/// engraved. In wait-for-me mode the timer is not moved by time and only the last grade's
		/// hint is recompiled. Otherwise the attempt advances to the stream time and yields an
		/// incremental grade.
		/// </summary>
		public bool UpdateLoop()
		{
			var frameTime = _stream.RawTime - _lastTime;
			_lastTime = _stream.RawTime;

			if (CurrentAttempt == null)
			{
				return false;
			}

			IncrementalGrade? grade = null;
			if (CurrentAttempt.WaitForMe)
			{
				using (Context.App.Profile("CompileGrade"))
				{
					CurrentAttempt.LastGrade?.Hint.CompileGrade(CurrentAttempt.LastGrade);
				}
			} else
			{
				using (Context.App.Profile("UpdateCurrentBeatTime"))
				{
					grade = CurrentAttempt.UpdateCurrentBeatTime(_stream.CurrentTime);
				}
			}

			// The end check waits until no keys are held.
			if (!_stream.PressedNotes.Any() && CheckGradingEnded())
			{
				return true;
			}
			
			using (Context.App.Profile("QueueGradeDraw"))
			{
				QueueGradeDraw(grade);
			}

			// The hint accumulates frame time; when it reports a group above None, the last grade
			// is redrawn as a non-played update.
			if (_engraving != null && CurrentAttempt?.LastGrade?.Hint.AddTime(frameTime) > GradingGroup.None)
			{
				using (Context.App.Profile("OnGradeUpdated"))
				{
					_engraving.OnGradeUpdated(this, CurrentAttempt?.LastGrade, false);
				}
			}
			return EngraveBeats();
		}
		private void QueueGradeDraw(IncrementalGrade? grade)
		{
			if (grade == null || grade.BeatNumber < 0 || grade.BeatEnd < 0)
			{
				return;
			}
			QueueBeatDraw(grade.BeatNumber, grade.BeatEnd);
		}
		/// <summary>
		/// Beats before BeatStart are not engraved, so their positions are extrapolated to the left
		/// of the measure slice that holds BeatStart. The width per beat comes from its last beat
		/// slice. For example, a slice 40 wide lasting 2 beats gives 20 per beat, so 3 beats early
		/// lies 60 left of the measure's padded edge.
		/// </summary>
		public float GetPositionOfBeat(long beatNumber)
		{
			if (CurrentAttempt != null && beatNumber < CurrentAttempt.Options.BeatStart)
			{
				// There are beats that are skipped
				// Approximate it in shorter dimensions
				var ms = Engraver.Outline.MeasureSlices.Last(ms => ms.BeatNumber <= CurrentAttempt.Options.BeatStart);
				var bs = ms.BeatSlices.Last(bs => bs.BeatNumber <= CurrentAttempt.Options.BeatStart);
				var widthPerBeat = bs.Width / bs.BeatDuration;
				return ms.Position.X + ms.Padding.Left + widthPerBeat * (beatNumber - CurrentAttempt.Options.BeatStart);
			}
			
			return Engraver.GetPositionOfBeat(beatNumber);
		}
		/// <summary>
		/// Negative beats are clamped to 0. With no missed notes, a fixed offset of 100 and the
		/// letter A are used. Otherwise the missed note closest in semitones is chosen: one 2 away
		/// wins over one 5 away, and its signed distance becomes the offset.
		/// </summary>
		private ZPoint GetPositionOfExtraNote(long beatNumber, NotePitch notePitch, params GradedNote[] missedNotesArr)
		{
			if (beatNumber < 0)
			{
				beatNumber = 0;
			}
			if (!missedNotesArr.Any())
			{
				return Engraver.GetWorldPositionOfNote(beatNumber, notePitch, 100, NoteLetter.A);
			}
			var possibleNotes = missedNotesArr.ToList();
			possibleNotes.Sort((a, b) => Math.Abs(a.ExpectedNote.Pitch!.GetSemitoneDistanceFrom(notePitch)).CompareTo(Math.Abs(b.ExpectedNote.Pitch!.GetSemitoneDistanceFrom(notePitch))));
			var close = possibleNotes.First();
			var semitoneOffset = close.ExpectedNote.Pitch!.GetSemitoneDistanceFrom(notePitch);
			
			return Engraver.GetWorldPositionOfNote(beatNumber, notePitch, semitoneOffset, close.ExpectedNote.NoteLetter);
		}
		/// <summary>
		/// Throws without an attempt. A null grade is normal in wait-for-me mode and is only warned
		/// about otherwise. Fps is 1000 divided by the handling time, so 8 gives 125, and zero
		/// elapsed time gives a float infinity.
		/// </summary>
		private void UpdateGrade(PlayedNote note, bool notePressed)
		{
			if (CurrentAttempt == null || _stream == null)
			{
				throw new InternalZException(Context, "Note event without active attempt");
			}
			
			var updateStart = _stream.CurrentTime;
			var grade = CurrentAttempt.AddPlayedNote(note, notePressed, _stream.PressedNotes.ToArray());
			ShowVirtualKeys();
			var updateEnd = _stream.CurrentTime;
			var totalMs = updateEnd - updateStart;
			if (totalMs > FpmsTarget)
			{
				ZContexts.Warning(Log, "[GRADE] took {ms}", totalMs);
			}

			if (grade == null)
			{
				if (!CurrentAttempt.Options.WaitForMe)
				{
					ZContexts.Warning(Log, "[GRADE] null @{ts}", _stream.CurrentTime);
				}
				return;
			}
			
			ZContexts.Verbose(Log, "[PLAY] extra {count}", grade.ExtraNotes.Count());
			if (grade.ExtraNotes.Any() && _engraving != null)
			{
				foreach (var xtra in grade.ExtraNotes.Keys)
				{
					_engraving.EngraveExtraNote(GetPositionOfExtraNote(CurrentAttempt.Timer.CurrentBeat, xtra.Pitch!, grade.MissedNotes.ToArray()));
				}
			}
			
			QueueGradeDraw(grade);
			totalMs = _stream.CurrentTime - updateStart;
			Fps = 1000f / (float)totalMs;
			if (totalMs > FpmsTarget)
			{
				ZContexts.Warning(Log, "[GRADE] {ms}ms", (int)totalMs);
			} else
			{
				ZContexts.Debug(Log, "[GRADE] {ms}ms {@grade}", (int)totalMs, grade);
			}
			
			if (_engraving != null)
			{
				_engraving.OnGradeUpdated(this, grade, true);
			}
		}
		/// <summary>
		/// A pending drill-down is checked before completion. When a drill-down finishes, it is
		/// repeated if AsRepeat returns one. Otherwise the attempt ends and the goal resumes from a
		/// measure near the drill-down's end, or falls through to the normal retry flow.
		/// </summary>
		private bool CheckGradingEnded()
		{
			if (CurrentAttempt == null)
			{
				return false;
			}
			
			// Start the drill-down if the engrave step detected one
			if (CurrentDrillDown == null && CurrentAttempt.HasPendingDrillDown)
			{
				ZContexts.Information(Log, "[ATTEMPT] DD START {drill}", CurrentAttempt.LastGrade!.DrillDown);
				RunDrillDown(CurrentAttempt.LastGrade!.DrillDown!);
				return true;
			}

			if (CurrentAttempt.IsAttemptComplete)
			{
				var currentDrillDown = CurrentDrillDown;

				// Repeat the drill if needed
				GradedAttempt? endedThis = null;
				if (currentDrillDown != null)
				{
					var drillRepeat = currentDrillDown.AsRepeat(CurrentAttempt);
					if (drillRepeat != null)
					{
						ZContexts.Information(Log, "[ATTEMPT] DD REPEAT {drill}", drillRepeat);
						RunDrillDown(drillRepeat);
						return true;
					}

					endedThis = EndAttemptNow();
					
					// Resume the goal if needed
					var resumeMeasureIndex = currentDrillDown.MeasureRange.Maximum;
					if (currentDrillDown.MeasureRange.Range > 1 && resumeMeasureIndex > 0)
					{
						resumeMeasureIndex -= 1;
					}
					var resumeMeasure = resumeMeasureIndex >= ScorePart.Staves.First().Measures.Count - 1
						? null
						: ScorePart.Staves
							.Select(s => s.Measures.FirstOrDefault(m => m.Id == resumeMeasureIndex))
							.FirstOrDefault(s => s != null);
					if (resumeMeasure != null)
					{
						SubmitAttempt(endedThis, false).Forget();
						if (endedThis.Options.ResumeOptions != null)
						{
							StartAttempt(endedThis.Options.ResumeOptions, "Resuming Section").Forget();
						}
						else
						{
							OnFinishedGoal(endedThis).Forget();
						}
						return true;
					}

					// With no measure to resume from, the ended drill-down attempt goes through
					// the normal submit-and-retry flow below.
					ZContexts.Warning(Log, "[ATTEMPT] completed drill-down, but cannot resume from: {max}", resumeMeasureIndex);
				}
				else
				{
					endedThis = EndAttemptNow();
				}

				ProgressAfterAttempt(endedThis).Forget();
				return true;
			}

			return false;
		}
		/// <summary>
		/// Runs the goal-complete hook with grading blocked, then completes the goal so
		/// GradeSession moves on.
		/// </summary>
		private async ZTask OnFinishedGoal(GradedAttempt attempt)
		{
			ZContexts.Information(Log, "[ATTEMPT] goal completed...");
			await CaptureNotePresses(g => g.OnGoalComplete(this, attempt));
			EndGoalNow();
		}
		/// <summary>
		/// Submission and a 1000 ms delay run together and both are awaited, so the next attempt
		/// starts at least a second after the attempt ends. Null retry options finish the goal.
		/// </summary>
		private async ZTask ProgressAfterAttempt(GradedAttempt attempt)
		{
			var submit = SubmitRetry(attempt);
			var delay = ZTask.Delay(1000);
			var next = await submit;
			await delay;
			if (next == null)
			{
				await OnFinishedGoal(attempt);
			}
			else
			{
				ZContexts.Information(Log, "[GRADE] submitted; ready for next {opts} because attempt {@attempt}", next, attempt);
				await StartAttempt(next, "Restart Attempt");
			}
		}
		/// <summary>
		/// The current tempo's divisions, with a minimum of 1, and 1 when there is no attempt.
		/// </summary>
		private long MaxBeatsPerDraw => CurrentAttempt?.Timer.CurrentTempo.Divisions < 1 ? 1 : (CurrentAttempt?.Timer.CurrentTempo.Divisions ?? 1);

		/// <summary>
		/// Splits the range into chunks of at most maxBeats, and an empty or reversed range queues
		/// a single beat. For example, 4 to 9 by 2 queues 4–6, 6–8 and 8–9.
		/// </summary>
		private void QueueBeatDraw(long min, long max)
		{
			var maxBeats = MaxBeatsPerDraw;
			ZContexts.Verbose(Log, "[QUEUE] from {min} to {max} by {size}", min, max, maxBeats);
			if (max <= min)
			{
				_drawQueue.Enqueue(new BeatRange(min));
				return;
			}
			
			for (var at = min; at <= max; at += maxBeats)
			{
				ZContexts.Verbose(Log, "[DRAW] {at} {count}", at, at + Math.Min(maxBeats, max - at));
				_drawQueue.Enqueue(new BeatRange(at, at + Math.Min(maxBeats, max - at)));
			}
		}
		/// <summary>
		/// The engraving sees the press first and can consume it; presses are also ignored once the
		/// goal is complete. The note is stamped with the attempt's Id, which may be null, and is
		/// graded only while IsActive.
		/// </summary>
		private void OnNotePressed(object sender, PlayedNote playedNote)
		{
			if ((_engraving?.OnNotePressRelease(playedNote, true, _stream.PressedNotes.ToArray()) ?? false) || _isComplete)
			{
				return;
			}
			
			playedNote.UpdateId(CurrentAttempt?.Id);
			ZContexts.Debug(Log, "[NOTE] beat {bn}", CurrentAttempt?.Timer.CurrentBeat);

			if (IsActive)
			{
				UpdateGrade(playedNote, true);
			}
		}
		/// <summary>
		/// Mirrors OnNotePressed for releases, but does not stamp an attempt Id.
		/// </summary>
		private void OnNoteReleased(object sender, PlayedNote n)
		{
			if ((_engraving?.OnNotePressRelease(n, false, _stream.PressedNotes.ToArray()) ?? false) || _isComplete)
			{
				return;
			}

			ZContexts.Debug(Log, "[NOTE] released {@note}", n);

			if (IsActive)
			{
				UpdateGrade(n, false);
			}
		}
		/// <summary>
		/// Ends the goal first so any GradeSession wait is released, then detaches the note
		/// handlers before disposing the stream and both engravers.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			EndGoalNow();
			_stream.OnNotePressed -= OnNotePressed;
			_stream.OnNoteReleased -= OnNoteReleased;
			_stream.Dispose();
			
			_engraving?.Dispose();
			Engraver?.Dispose();
			
			base.Dispose();
		}
		/// <summary>
		/// Duration threshold for engraving and grading work; anything slower is logged as a
		/// warning.
		/// </summary>
		private const decimal FpmsTarget = 20m;
	}
}
