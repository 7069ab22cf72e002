/*
 * Scrolls the engraved music horizontally to follow the grader's current beat, and drives the
 * metronome tick, time band pulse, keyboard hint, chordle prompt and pause or hide state around
 * it. A session runs in this order: OnSessionBegan stores the grader and clears readiness,
 * FinishEngraving marks it ready, and Update then moves the root each frame until OnSessionEnded
 * clears the grader. Positions go through JumpToPosition, which records them in _lastRoot so a
 * replaced Root or a grade update can reapply them. Scrubbing shares _scrubbing with Update: Scrub
 * sets a target, and Update clears it on arrival, which releases Scrub's wait.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Components.Pausing;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using IZ.Core.Utils.Drawing;
using Lib;
using Lib.Behaviours;
using Pages.Play.Chordle;
using Pages.Play.Engraving;
using Pages.Play.Prompts;
using Serilog;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.Prompts;
using Veldetro.Core.Recording;
using Veldetro.Core.Time;
using UnityEngine;
using Zenject;

namespace Pages.Play
{
	public abstract class PlayVisualization : TuneBehaviour, IGradedEngraver, IHandleNotePress
	{
		[SerializeField] private PlayUI _playUI = null!;

		private BeginPlayPrompt   _beginPlayPrompt   = null!;
		private PlayNotesPrompt   _playNotesPrompt   = null!;
		private ChordlePrompt     _chordlePrompt     = null!;
		private TimeBandBehaviour _timeBand          = null!;
		protected AppFlow         AppFlow            = null!;
		private MusicRenderer     _root              = null!;
		/// <summary>
		/// Bit flags of reasons the music is hidden; the music counts as hidden while any reason is
		/// set.
		/// </summary>
		private HideReason        _hidden;
		private bool              _isReady           = false;
		private PauseScreen       _pauseScreen       = null!;
		private ScrubTo?          _scrubbing;
		/// <summary>
		/// Last anchored position applied to the root; it is the start point for each frame's
		/// scroll step and is reapplied whenever Root is replaced.
		/// </summary>
		private Vector2   _lastRoot;
		private const float ScrollDistFar  = 500;
		/// <summary>
		/// With Speed at or below 0 and the target more than ScrollDistFar away, the scroll speed
		/// grows from this minimum so the view can catch up.
		/// </summary>
		private const float ScrollSpeedMin = 2000;
		/// <summary>
		/// Set to the prompt while it is shown and cleared shortly after it closes.
		/// </summary>
		private IPlayPrompt? _handleNotePress;

		/// <summary>
		/// Starts at -1 so beat index 0 counts as a new beat and gets a tick.
		/// </summary>
		private int _lastBeatIndex = -1;

		public abstract IEngravedContainer
			EngraveContainer(EngravingStyle  style, string             uuid, ZPoint pos, ZSize size, IConstrainedBeatSpan? range,
			                 IEngravedContainer? existing, IEngravedContainer? parentContainer,
			                 GradedObject        grade);

		public abstract IEngravedGlyph EngraveGlyph(EngraverOptions opts, GlyphName glyphName);
		public abstract IEngravedLine  EngraveLine(EngraverOptions opts);
		public abstract IEngravedPath  EngravePath(EngraverOptions opts, ZPath      path);
		public abstract IEngravedText  EngraveText(EngraverOptions opts, string     text);

		public MusicRenderer Root
		{
			get => _root;
			protected set
			{
				_root = value;
				// Puts the new root at the position the old one had, so swapping renderers does
				// not jump the view.
				JumpToPosition(_lastRoot);
			}
		}

		private long CurrentBeat => Grader?.CurrentAttempt?.Timer.CurrentBeat ?? 0;

		protected Grader? Grader { get; private set; }

		/// <summary>
		/// Frames are processed only after engraving has finished and a root exists, and while
		/// either a scrub is in progress or the grader reports itself active.
		/// </summary>
		public bool IsActive =>
			_isReady && Root != null && (IsScrubbing || (Grader?.IsActive ?? false));

		public bool IsMusicHidden => _hidden != 0;

		protected virtual void UpdateUI()
		{
			if (Grader is not null)
				_playUI.UpdateGrade(Grader);
		}

		private void SetHidden(HideReason reason, bool hidden)
		{
			if (hidden) _hidden |= reason;
			else _hidden &= ~reason;

			// Both the music and the time band show only when every hide reason has been cleared.
			Root?.gameObject.SetActive(!IsMusicHidden);
			_timeBand.gameObject.SetActive(!IsMusicHidden);

			_playUI.IsHidden = IsMusicHidden;
		}


		protected virtual ZPoint ContentOffset => new(0, 0);

		public bool IsScrubbing => _scrubbing is not null;

		[Inject]
		public void Constructor(
			AppFlow           appFlow,
			TimeBandBehaviour timeBand,
			BeginPlayPrompt   beginPlayPrompt,
			PlayNotesPrompt   playNotesPrompt,
			ChordlePrompt     chordlePrompt,
			PauseScreen       pauseScreen)
		{
			_timeBand        = timeBand;
			_beginPlayPrompt = beginPlayPrompt;
			_playNotesPrompt = playNotesPrompt;
			_chordlePrompt   = chordlePrompt;
			_pauseScreen     = pauseScreen;
			AppFlow          = appFlow;

			// Pause changes reach OnPauseState for as long as this listener stays registered.
			appFlow.PauseStateUpdate.AddListener(OnPauseState);
		}

		protected virtual void OnPauseState(PauseSource state, PauseSource source, PauseSource old)
		{
			if (Grader is not null)
				Grader.IsPaused = state.IsPaused();

			_playUI.OnPauseState(state, source, old);
			SetHidden(HideReason.Pause, state.IsMusicHidden());
			_pauseScreen.gameObject.SetActive(state.IsPauseScreenVisible());
			UpdateUI();
		}

		private void Update()
		{
			if (!IsActive)
				return;

			var grader = Grader;
			if (grader is null)
				return;

			grader.UpdateLoop();
			var attempt = grader.CurrentAttempt;
			if (attempt is null)
				return;

			int currentBeatIndex = attempt.Timer.CurrentBeatIndex;

			// Runs once per beat change, and only when the attempt does not wait for the player;
			// it passes true to the metronome on beat index 0.
			if (grader.CurrentAttempt?.Options.WaitForMe == false && currentBeatIndex != _lastBeatIndex)
			{
				if (TuneUnity.Singleton.AudioVideo.Metronome is { } synth)
					synth.PlayBeat(currentBeatIndex == 0).Forget();

				_timeBand.OnBeat(attempt.Timer.CurrentTempo);

				_lastBeatIndex = currentBeatIndex;
			}

			// The target is the scrub destination during a scrub, otherwise the position of the
			// current beat.
			var newRoot   = _scrubbing?.ToPosition ?? GetBeatPosition(CurrentBeat);
			var distance  = newRoot - _lastRoot;
			var speed     = _scrubbing?.Speed ?? GetPlayScrollSpeed(distance);
			var amount    = speed * Time.deltaTime;
			var amountSqr = amount * amount;

			// Snaps when the target is within one frame's step, for example 2000 px/s × 0.016 s =
			// 32 px, and ends any scrub, which lets Scrub resume.
			if (distance.sqrMagnitude <= amountSqr)
			{
				JumpToPosition(newRoot);
				_scrubbing = null;
			}
			else
			{
				// Otherwise moves exactly one step of length amount toward the target.
				var unit = amount * distance.normalized;
				JumpToPosition(_lastRoot + unit);
			}

			UpdateHint(attempt.LastGrade);
		}

		private float GetPlayScrollSpeed(Vector2 remainingDistance)
		{
			// Speed rises linearly past the far threshold: at 1000 px away it is 2000 × (1 + 500 /
			// 500) = 4000 px/s.
			if (Grader?.CurrentAttempt?.Options.Speed <= 0 && remainingDistance.sqrMagnitude > ScrollDistFar * ScrollDistFar)
				return ScrollSpeedMin * (1 + (remainingDistance.magnitude - ScrollDistFar) / ScrollDistFar);
			return ScrollSpeedMin;
		}

		protected virtual Vector2 GetBeatPosition(long beat)
		{
			if (Grader?.Engraver is null || Grader?.CurrentAttempt is null)
				return Vector2.zero;
			// Negated so the content moves left as the beat advances, with a fixed 200 px shift; y
			// stays 0.
			return new Vector2(-Grader.GetPositionOfBeat(beat) - 200,
			                   0);
		}

		public void Prepare(bool debug) { }

		public void CloseContainer(IEngravedContainer container, bool done) { }

		public void FinishEngraving()
		{
			_isReady = true;
		}

		public virtual void EngraveExtraNote(ZPoint pos)
		{
			if (Root == null)
				return;

			ZContexts.Debug(Log, "[NOTE] extra {pos}", pos);
			// The note position is taken relative to the root's content, so the root's current x
			// offset is cancelled out: at beat position x = -700 and pos.X = 50 with no content
			// offset, it is placed at 750.
			Root.SpawnPooledObject<ExtraNoteRenderer>()
			    .AppearAt(Root.RectTransform,
			              pos: new Vector2(-GetBeatPosition(CurrentBeat).x + pos.X + ContentOffset.X,
			                                    pos.Y + ContentOffset.Y));
		}

		public ZTask OnSessionBegan(Grader grader)
		{
			Grader   = grader;
			grader.IsPaused = AppFlow.PauseState.IsPaused();
			_isReady = false;
			_playUI.UpdateGrade(grader);
			gameObject.SetActive(true);
			return ZTask.CompletedTask;
		}

		private async Task Scrub(long beat)
		{
			// The scrub starts from the last applied position and moves toward the beat's position
			// at the speed given by ScrubTo.
			_scrubbing = new ScrubTo(beat, _lastRoot, GetBeatPosition(beat));

			ZContexts.Information(Log, "[SCRUB] {scrub} w/ {dd}",
			                      _scrubbing,
			                      Grader?.CurrentAttempt?.DrillDown);

			// The grader stays paused while the view slides, then goes back to its earlier pause
			// state.
			var wasPaused = Grader.IsPaused;
			Grader.IsPaused = true;
			UpdateUI();

			// Update clears _scrubbing once the target is reached, which ends this wait.
			await Tasks.WaitUntil(() => !IsScrubbing);

			Grader.IsPaused = wasPaused;
			UpdateUI();
		}

		public void JumpToBeat(long beat)
		{
			JumpToPosition(GetBeatPosition(beat));
		}

		public virtual async ZTask OnAttemptBeginning(Grader grader, GradedAttempt attempt)
		{
			_playNotesPrompt.HidePrompt();
			if (attempt.DrillDown is { })
			{
				_playUI.UpdateGrade(grader);
				Root?.HideForNewBeatRange(attempt.BeatRange);
				// Scrubs back over the count-in, clamped at 0: BeatNumber 3 with 4 count-in beats
				// scrubs to beat 0.
				await Scrub(beat: Math.Max(0, attempt.BeatRange.BeatNumber - attempt.CountInBeats));
			}

			_playUI.UpdateGrade(grader);
			_timeBand.UpdateStyles(grader.ScorePart.Tempos.First().GetBeatNumber(0.15m), 1f);

			if (attempt.Options.ChordleChunk is { } chordleChunk)
				await _chordlePrompt.BeginAttempt(grader, attempt, chordleChunk);
			else
			{
				_chordlePrompt.HidePrompt();
				// The begin prompt is shown only for attempts that are not drill-downs, and only
				// when it loads successfully.
				if (attempt.DrillDown is null && await _beginPlayPrompt.LoadPrompt(grader, attempt))
					await ShowPrompt(grader, _beginPlayPrompt);

				ZContexts.Debug(Log, "NEXT ATTEMPT {sk} {speed}% BEAT {b} ({bn})",
				                attempt.Skill,
				                attempt.Options.Speed,
				                CurrentBeat,
				                Grader?.CurrentAttempt?.Timer.CurrentBeat);
			}

			// Pauses the grader again if the app is paused once the awaited prompts and scrub have
			// completed.
			if (AppFlow.PauseState.IsPaused())
				grader.IsPaused = true;
		}

		private void JumpToPosition(Vector2 pos)
		{
			_lastRoot = pos;
			if (Root != null)
			{
				Root.RectTransform.anchoredPosition = pos;
			}
			else
			{
				ZContexts.Warning(Log, "Can't jump to beat (no root)");
			}
		}

		private void UpdateHint(IncrementalGrade? grade)
		{
			// While the chordle prompt is active it decides whether the keyboard shows; otherwise
			// the grade's hint decides, and a null grade hides it.
			if (_chordlePrompt.IsActive ? _chordlePrompt.ShowKeyboard : grade?.Hint.ShowKeyboard ?? false)
				_playNotesPrompt.ShowPrompt(Grader!).Forget();
			else _playNotesPrompt.HidePrompt();
		}

		public void OnGradeUpdated(Grader grader, IncrementalGrade grade, bool graded)
		{
			if (!TuneUnity.Singleton.IsRunning || Root == null)
				return;

			_playUI.UpdateGrade(grader);

			// Reapplies the last scroll position to the root.
			Root.RectTransform.anchoredPosition = _lastRoot;

			UpdateHint(grade);

			if (graded)
				_chordlePrompt.OnGradeUpdated(grader, grade);
		}


		public void OnAttemptFinished(Grader grader, GradedAttempt attempt)
		{
			if (!Tune.IsRunning)
				return;

			_playNotesPrompt.HidePrompt();
			_playUI.UpdateGrade(grader);
		}

		public async ZTask OnGoalComplete(Grader grader, GradedAttempt attempt) => await _chordlePrompt.EndAttempt(grader, attempt);

		public ZTask OnSessionEnded(Grader grader)
		{
			if (!TuneUnity.Singleton.IsRunning)
				return ZTask.CompletedTask;

			Grader = null;
			_isReady = false;
			gameObject.SetActive(false);
			_playNotesPrompt.HidePrompt();
			_chordlePrompt.HidePrompt();
			return ZTask.CompletedTask;
		}

		public bool OnNotePressRelease(PlayedNote note, bool pressed, params PlayedNote[] pressedNotes)
		{
			if (_chordlePrompt.IsActive)
				_chordlePrompt.OnNotePressRelease(note, pressed, pressedNotes);
			// Returns true when the app is not running or a scrub is in progress, otherwise false.
			return !TuneUnity.Singleton.IsRunning || IsScrubbing;
		}

		private async ZTask ShowPrompt(Grader grader, IPlayPrompt prompt)
		{
			// The music stays hidden while the prompt is on screen and is shown again only if the
			// app is still running when the prompt returns.
			SetHidden(HideReason.Prompt, true);

			_handleNotePress = prompt;
			ZContexts.Debug(Log, "[PROMPT] begin {type}", prompt.ScreenName);

			Context.Analytics?.ScreenView(prompt.ScreenName, prompt.GetType().Name);
			await prompt.ShowPrompt(grader);

			if (TuneUnity.Singleton.IsRunning)
			{
				SetCurrentScreen();
				ZContexts.Debug(Log, "[PROMPT] end {type}", prompt.ScreenName);

				// The handler is cleared 100 ms after the prompt closes rather than at once.
				DelayedClearNoteHandler().Forget();
				SetHidden(HideReason.Prompt, false);
			}
		}

		private void SetCurrentScreen()
		{
			Context.Analytics?.ScreenView("Play", GetType().Name);
		}

		private async UniTask DelayedClearNoteHandler(int msDelay = 100)
		{
			await UniTask.Delay(msDelay);
			_handleNotePress = null;
		}
	}
}
