/*
 * Keeps per-user practice state for the client. GetInstrumentTrainingState checks its cache,
 * requires a current user from the identity store, then calls EnsurePracticeSession. That method
 * reuses the current session when its instrument type matches; otherwise it asks GetInstrument for
 * a recording device and sends a PracticeSessionBegin mutation. Only one session is held at a
 * time, so asking for another instrument type replaces it. Each new training state is cached per
 * instrument type.
 */
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Training;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs;

namespace Lib.Users
{
    public class PlaySessionManager : LogicBase
    {
        public UnityIdentityStore Me { get; private set; }
        
        public PlaySessionManager(UnityIdentityStore uusm) : base(uusm.Context)
        {
            Me = uusm;
        }
        
        public UserPracticeSession CurrentPracticeSession { get; private set; }
        
        /// <summary>
        /// This class only ever adds entries, so a cached state outlives later session switches.
        /// </summary>
        private readonly Dictionary<InstrumentType, UserTrainingState> _instrumentTraining = new Dictionary<InstrumentType,UserTrainingState>();

        protected virtual ZTask<IRecordingDevice> GetInstrument(InstrumentType instrumentType)
        {
            // This implementation yields no device, so the session begins with a null InstrumentId
            // unless a subclass overrides it.
            return ZTask<IRecordingDevice>.FromResult(null);
        }

        private async ZTask<UserPracticeSession> EnsurePracticeSession(InstrumentType instrumentType, string practicePlanId = null)
        {
            // When a matching session exists, practicePlanId is ignored and no request is sent.
            if (CurrentPracticeSession?.InstrumentType == instrumentType) return CurrentPracticeSession;
            var recording = await GetInstrument(instrumentType);
            CurrentPracticeSession = await Context.BeginRequest<GradeMutations>().PracticeSessionBegin(new PracticeBeginArgs
            {
                Context = Context, InstrumentType = instrumentType, InstrumentId = recording?.UserInstrumentId, PracticePlanId = practicePlanId
            }).Execute();
            return CurrentPracticeSession;
        }

        public async ZTask<UserTrainingState> GetInstrumentTrainingState(InstrumentType instrumentType)
        {
            if (_instrumentTraining.TryGetValue(instrumentType, out var state)) return state;
            if (Me.CurrentUser == null)
            {
                ZContexts.Warning(Log, "[PRACTICE] no user");
                return null;
            }

            var session = await EnsurePracticeSession(instrumentType);
            if (session == null)
            {
                ZContexts.Warning(Log, "[PRACTICE] no session; assuming daily cap");
                // Nothing is cached on either null result, so the next call tries again.
                return null;
            }
#pragma warning disable CS0618 // Type or member is obsolete
            // The assignment stores the new state in the cache and returns it in one expression.
            return _instrumentTraining[instrumentType] =
                new UserTrainingState(Context, Me.CurrentUser, session, instrumentType);
#pragma warning restore CS0618 // Type or member is obsolete
        }
    }
}
