/*
 * Grades one batch of played notes for a score session and folds the resulting histories into the
 * user's per-song and per-key skill records. ForSession creates an attempt from the options,
 * grades it, records it on the session, then passes its histories to AddHistories. AddHistories
 * loads or creates one UserSkillSong per playable index and one UserSkillKey per key signature in
 * the part, plus key 0. It then raises each record's play count and attaches the histories, adding
 * new records through context.Data.
 */
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Veldetro.Core.Grading.DrillDowns;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Recording;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Grading.Gradings;

/// <summary>
/// Outcome of one graded attempt; Skills is a plain property that nothing in this class assigns,
/// while GetSkills fetches the skill set on demand.
/// </summary>
public class GradingResult : TransientObject
{
    [ApiFormat]
    public UserScoreSession? Session { get; set; }
    
    [ApiFormat]
    public GradedAttempt? Attempt { get; set; }

    [ApiFormat]
    public GradingOptions? SuggestedReplay { get; set; }
        
    public UserSkillSet? Skills { get; set; }

    [ApiFormat]
    public Task<UserSkillSet?> GetSkills()
    {
        // Needs Session and Attempt to be set, as ForSession does; the lookup uses the session's
        // user, the instrument of the attempt's expected part, and the session's score id.
        return UserSkillSet.ForUser(Context, Session.UserId, Attempt.ExpectedScorePart.Instrument, Session.ScorePartScoreId);
    }

    public static async Task<GradingResult> ForSession(IZContext context, UserScoreSession session, List<PlayedNote> notes,
        GradingOptions opts)
    {
        var attempt = session.CreateAttempt(opts);
        session.Log.Information("[ATTEMPT] created #{num} {id}", session.AttemptCount, attempt.Id);
        attempt.Grade(notes.ToArray());
        session.AddCompletedAttempt(attempt);
        // This check runs after the attempt is already added to the session, so an attempt with no
        // histories stays recorded there but never reaches the skill records.
        if (!attempt.ScoreHistories.Any())
        {
            throw new SystemException("No histories for opts " + opts.Id);
        }
        await GradingResult.AddHistories(context, session.ScorePart, attempt.ScoreHistories.ToArray());
        // Context is set so that GetSkills can later query with it.
        return new GradingResult {Context = context, Session = session, Attempt = attempt};
    }
    
    private static async Task AddHistories(IZContext context, ScorePart scorePart, params UserScoreHistory[] histories)
    {
        // The user id comes from the first history, which relies on the list being non-empty, as
        // ForSession guarantees.
        var userId = histories.First().UserId;

        var byPlayableIndex = histories.GroupBy(h => h.PlayableIndex)
            .ToDictionary(k => k.Key, k => k.ToList());
        
        var states = await context.QueryFor<UserSkillSong>()
            .FilterScorePart(userId, scorePart.ScoreId, scorePart.Id)
            .LoadDataModelsAsync();

        // Loaded records get the in-memory part attached, matching what newly created records
        // receive below.
        states.ForEach(s => s.ScorePart = scorePart);
        
        foreach (var playableIndex in byPlayableIndex.Keys)
        {
            var userState = states.FirstOrDefault(s => s.PlayableIndex == playableIndex);
            // Existing records are reused; only playable indices with no stored record get a new
            // one, starting at MelodyIntro with zero plays.
            if (userState is not null) continue;
            userState = new UserSkillSong
            {
                Context = context,
                UserId = userId,
                Skill = SkillLevel.MelodyIntro,
                InstrumentType = scorePart.Instrument,
                ScorePartScoreId = scorePart.ScoreId,
                ScorePartId = scorePart.Id,
                ScorePart = scorePart,
                PlayableIndex = playableIndex,
                PlayCount = 0,
                DecayedAt = ZEnv.Now
            };
            context.Log.Information("[SKILL] creating {id} for {userId}, {scoreId}, {partId} = {state}",
                userState.PlayableIndex, userId, scorePart.ScoreId, scorePart.Id, userState);
            states.Add(userState);
            await context.Data.AddAsync(userState);
        }
        
        // flood
        foreach (var userState in states)
        {
            // Each record gains one play per history at its index, so three histories with index 2
            // raise that record's PlayCount by three; loaded records with no matching history are
            // left unchanged.
            var userHistories = histories.Where(h => h.PlayableIndex == userState.PlayableIndex).ToList();
            foreach (var history in userHistories)
            {
                userState.PlayCount++;
                userState.AddHistory(history);
            }
        }
        
        // Measures from every staff are grouped by key signature, and only the distinct keys are
        // used afterwards.
        var byKeySig = scorePart.Staves.SelectMany(s => s.Measures)
            .GroupBy(m => m.KeySignature)
            .ToDictionary(g => g.Key, g => g.ToList());
        
        var keySigNumbers = byKeySig.Keys.Select(k => k.Numeric).ToList();
        keySigNumbers.Add(0); // don't allow removal of key signature Grading.

        
        var keyStates = await context.QueryFor<UserSkillKey>()
            .Filter(s => s.UserId.Equals(userId) && s.InstrumentType == scorePart.Instrument &&
                                   keySigNumbers.Contains(s.KeySig))
            .LoadDataModelsAsync();

        if (byKeySig.Count > 1)
        {
            context.Log.Warning("[SKILL] multiple key signatures detected; each UserSkillKey will gain skill from ALL measures....");
        }
        // Unlike song records, each key record gains exactly one play per grading however many
        // histories there are. For a part entirely in one nonzero key, two records (that key and
        // 0) each get +1 and every qualifying history.
        foreach (var keySig in keySigNumbers)
        {
            var userState = keyStates.FirstOrDefault(k => k.KeySig == keySig);
            if (userState is null)
            {
                userState = new()
                {
                    Context = context,
                    UserId = userId,
                    InstrumentType = scorePart.Instrument,
                    KeySig = keySig,
                    PlayCount = 0,
                    DecayedAt = ZEnv.Now,
                };
                keyStates.Add(userState);
                await context.Data.AddAsync(userState);
            }

            // only pass in histories with a valid playableIndex
            userState.PlayCount++;
            foreach (var history in histories)
            {
                if (history.PlayableIndex > 0)
                {
                    userState.AddHistory(history);
                }
            }
        }
    }
} 
