/*
 * Runs a play session for one instrument. Each public Play entry point builds a TrainingSession
 * from the user's training state, and Train then loops over trainers: for each one it gets grading
 * options, makes sure a suitable input device is present, begins a score take and grades it
 * through a Grader bound to the infinite-scroll visualization. The fields _grader,
 * _trainingSession, CurrentTrainer and _requestQuit are shared across these calls, and IsPlaying
 * is derived from them. RequestQuit ends the active session and grader, and SetPlayEnded clears
 * all of that state and hides the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Components.Pausing;
using Components.Splash;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils;
using Lib.Behaviours;
using Pages.Play.InfiniteScroll;
using Veldetro.Core.Engraving;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Training;
using Veldetro.Core.Grading.Training.Trainers;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;
using Veldetro.Core.Lessons;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Midi.Recording;
using Veldetro.Midi.Songs;
using UnityEngine;
using Zenject;

namespace Pages.Play
{
    [ApiDocs("Container for the song itself")]
    public class PlayBehaviour : TuneBehaviour
    {
        /// <summary>
        /// Set by QuitGame and reset to false at the start of each Train call.
        /// </summary>
        private bool _requestQuit;

        private Grader _grader;
        private TrainingSession _trainingSession;
        private AppFlow _appFlow;
        private LoadingScreen _loadingScreen;

        /// <summary>
        /// True while a training session is set, or while a grader exists and no quit was
        /// requested; after SetPlayEnded nulls both, it is false.
        /// </summary>
        public new bool IsPlaying =>
            (!_requestQuit && _grader != null) || _trainingSession != null;

        public TrainingSession CurrentSession => _trainingSession;
        public IPlayableTrainer CurrentTrainer { get; private set; } = null;

        /// <summary>
        /// The selection is fixed, so Visualization always resolves to the single entry the
        /// Constructor registers.
        /// </summary>
        private EngravingVisualization SelectedVisualizationType =>
            EngravingVisualization.InfiniteScroll;

        private PlayVisualization Visualization =>
            _visualizations[SelectedVisualizationType];

        private readonly Dictionary<EngravingVisualization, PlayVisualization> _visualizations = new();

        /// <summary>
        /// Zenject calls this on injection; it starts the page, its visualizations and the loading
        /// screen hidden until a Play call activates them.
        /// </summary>
        [Inject]
        public void Constructor(
            AppFlow appFlow,
            InfiniteScrollViz infiniteScrollViz,

            LoadingScreen loadingScreen
        )
        {
            _appFlow = appFlow;
            _loadingScreen = loadingScreen;

            _visualizations[EngravingVisualization.InfiniteScroll]       = infiniteScrollViz;

            foreach (var viz in _visualizations.Values)
            {
                viz.gameObject.SetActive(false);
            }

            gameObject.SetActive(false);
            _loadingScreen.Hide();
        }

        /// <summary>
        /// Resolves true on both paths; when something is playing it first waits one millisecond
        /// and then quits.
        /// </summary>
        public async UniTask<bool> RequestQuit(string reason)
        {
            if (!IsPlaying)
            {
                return true;
            }

            await UniTask.Delay(1);
            QuitGame(reason);
            return true;
        }

        /// <summary>
        /// Ends the session and grader but leaves the fields set; the clearing happens in
        /// SetPlayEnded, which Train's finally block runs.
        /// </summary>
        private void QuitGame(string reason)
        {
            Log.Information("[PLAY] quitting game ({reason})...", reason);

            if (_trainingSession != null)
            {
                _trainingSession.EndSessionNow();
            }

            if (_grader != null)
            {
                _grader.EndSessionNow();
            }

            _appFlow.VirtualKeyboard.Close();
            _requestQuit = true;

            Log.Information("[PLAY] quit game ({reason})...", reason);
        }

        public UniTask<bool> PlayPlayable(
            IPlayBehaviourDelegate del,
            string playableId,
            InstrumentType instrumentType = InstrumentType.Piano)
        {
            return
                PlayScorePart(del, async state =>
                    {
                        // Returning null hands Train a null session; with no grader left from
                        // earlier play, IsPlaying is false, the loop is skipped and the call
                        // resolves false.
                        if (string.IsNullOrWhiteSpace(playableId))
                        {
                            Log.Information("[PLAY] received NULL score ID");
                            return null;
                        }

                        // A malformed id is reported with a toast and then treated like a blank
                        // one.
                        PlayableIdentifier pid = null;
                        try
                        {
                            pid = new PlayableIdentifier(playableId);
                        }
                        catch (Exception e)
                        {
                            Log.Error(e, "failed to parse playable {id}", playableId);
                            Tune.AppFlow.Toasts.ShowError("Failed to identify song");
                            return null;

                        }

                        return await new TrainingSession(state)
                            .AddPlayableId(pid);
                    },
                    instrumentType
                );
        }

        /// <summary>
        /// The instrument comes from the first challenge; an empty array makes First() throw before
        /// any play state changes.
        /// </summary>
        public UniTask<bool> PlayChallenge(
            IPlayBehaviourDelegate del,
            params LessonChallenge[] challenges
        )
        {
            return
                PlayScorePart(
                    del,
                    async state => await new TrainingSession(state)
                        .AddLessonChallenges(challenges),
                    challenges.First().InstrumentType
                );
        }

        public UniTask<bool> PlaySheetMusic(
            IPlayBehaviourDelegate del,
            string artistId,
            string scoreSlug,
            InstrumentType instrumentType = InstrumentType.Piano
        )
        {
            // The sheet music loads inside the builder, so a failed load falls into
            // PlayScorePart's catch and ends play with false.
            return PlayScorePart(del, async state =>
                {
                    var session = new TrainingSession(state);
                    var score = await Tune.Me.Cache.LoadSheetMusic(artistId, scoreSlug);
                    return session.WithScore(score);
                },
                instrumentType
            );
        }

        public UniTask<bool> PlayScore(
            IPlayBehaviourDelegate del,
            Score score,
            InstrumentType instrumentType = InstrumentType.Piano
        )
        {
            // The score is already in hand, so the builder completes at once through
            // UniTask.FromResult.
            return PlayScorePart(del, state =>
                UniTask.FromResult(new TrainingSession(state).WithScore(score)),
                instrumentType
            );
        }

        /// <summary>
        /// Fetches the training state and runs the builder; a null state or any exception ends play
        /// and resolves false, otherwise the result of Train is returned.
        /// </summary>
        private async UniTask<bool> PlayScorePart(
            IPlayBehaviourDelegate del,
            Func<UserTrainingState, UniTask<TrainingSession>> train,
            InstrumentType instrumentType
        )
        {
            TrainingSession trainer;

            try
            {
                gameObject.SetActive(true);
                _loadingScreen.SetLoadingText("Next...");

                var state = await Tune.Me.PlaySessions
                    .GetInstrumentTrainingState(instrumentType);
                if (state == null)
                {
                    SetPlayEnded(del);
                    return false;
                }

                trainer = await train.Invoke(state);
            }
            catch (Exception e)
            {
                Log.Error(e, "[PLAY] score part ended due to exception");
                _appFlow.Toasts.ShowError("Play", e.Message);
                SetPlayEnded(del);
                return false;
            }

            // Train sits outside this try but catches its own exceptions.
            return await Train(del, trainer);
        }

        /// <summary>
        /// Resets all play state and notifies the delegate, if there is one; it runs on every path
        /// that ends play.
        /// </summary>
        private void SetPlayEnded(IPlayBehaviourDelegate del)
        {
            Log.Information("[PLAY] play ended; hiding...");
            _appFlow.VirtualKeyboard.Close();
            del?.OnPlayFinished();
            _grader = null;
            _trainingSession = null;
            CurrentTrainer = null;
            gameObject.SetActive(false);
            _loadingScreen.Hide();
        }

        /// <summary>
        /// Keeps the current device only if it passes both checks, otherwise asks AppFlow to pick
        /// one; a null device also fails the category check, so it always leads to selection.
        /// </summary>
        private async UniTask<IRecordingInputDevice> EnsureInstrument(
            bool allowVirtual,
            InstrumentType instrumentType,
            IRecordingInputDevice inst
        )
        {
            if (inst is VirtualMidiInputDevice && !allowVirtual)
            {
                Log.Warning("[INSTRUMENT] had a virtual device, no longer allowed");
                inst = null;
            }

            // A device from a different instrument category, such as one left from an earlier
            // instrument, is discarded.
            if (inst?.InstrumentCategory != instrumentType.ToInstrumentCategory())
            {
                inst = null;
            }

            if (inst != null)
            {
                return inst;
            }

            // Clears the loading text before instrument selection runs.
            _loadingScreen.SetLoadingText(null);
            return await _appFlow.SelectInstrument(allowVirtual, instrumentType);
        }

        /// <summary>
        /// Returns true only when the session runs out of trainers or options; a missing device, a
        /// quit or an exception all return false.
        /// </summary>
        private async UniTask<bool> Train(
            IPlayBehaviourDelegate del,
            TrainingSession trainingSession,
            IRecordingInputDevice inst = null)
        {
            // Resetting the quit flag here stops a quit from earlier play from blocking this loop.
            _trainingSession = trainingSession;
            gameObject.SetActive(true);
            _requestQuit = false;

            var finished = false;

            _loadingScreen.SetLoadingText("Next...");

            IPlayableTrainer lastTrainer = null;

            UserScoreSession take = null;

            try
            {
                while (IsPlaying)
                {
                    // Passing the previous trainer lets the session choose the next one relative
                    // to it; on the first pass this is null.
                    var trainer = await trainingSession.GetNextScoreTrainer(lastTrainer);
                    if (trainer == null)
                    {
                        // This and the null-options branch are the only places where finished
                        // becomes true.
                        finished = true;
                        break;
                    }

                    CurrentTrainer = trainer;
                    Log.Information("[TRAIN] next trainer: {trainer}", CurrentTrainer);

                    _loadingScreen.SetLoadingText("Next...");

                    var opts = await CurrentTrainer.GetNextGradingOptions(
                        null
                    );

                    if (opts == null)
                    {
                        finished = true;
                        break;
                    }

                    // A virtual device is allowed only for single-staff skills; inst carries over
                    // between iterations, so selection repeats only when the kept device stops
                    // fitting.
                    inst = await EnsureInstrument(
                        allowVirtual: opts.Skill.IsSingleStaff(),
                        trainingSession.UserState.InstrumentType,
                        inst
                    );

                    if (inst == null)
                    {
                        // No device was chosen, so the loop ends with finished still false.
                        break;
                    }

                    del?.OnBeginningToPlay(CurrentTrainer);
                    _loadingScreen.SetLoadingText("Saving...");

                    // The take is begun before the Grader because the Grader receives it.
                    take = await CurrentTrainer.UserState.BeginScore(
                        CurrentTrainer.ScorePart,
                        CurrentTrainer.GradeOpts
                    );

                    // A new Grader is made for each trainer and replaces the previous one;
                    // IsPlaying and QuitGame act on this one.
                    _grader = new Grader(
                        Context,
                        CurrentTrainer,
                        new MidiDeviceRecording(Context, inst),
                        Visualization,
                        take
                    );

                    // The loading screen stays up through instrument selection and saving, and is
                    // hidden only once grading is about to start.
                    _loadingScreen.Hide();
                    await _grader.GradeSession(opts);

                    lastTrainer = CurrentTrainer;
                }
            }
            catch (Exception e)
            {
                // An exception is logged and shown as a toast; finished is only set just before a
                // break, so this path returns false.
                Log.Error(e, "[PLAY] training ended due to exception");
                _appFlow.Toasts.ShowError("Train", e.Message);
            }
            finally
            {
                // Runs whether the loop ended by finishing, by a break or by an exception, so
                // state is cleared exactly once per Train call.
                SetPlayEnded(del);
            }

            Log.Information("[PLAY] training ended");
            return finished;
        }
    }
}
