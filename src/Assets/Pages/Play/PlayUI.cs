/*
 * Abstract base for play-screen UI that reports ready only once a grader has been supplied.
 * UpdateGrade stores the grader and then re-renders, so subclasses read Grader and CurrentAttempt
 * inside RenderData. Pause changes arrive through an empty virtual hook.
 */
using Components.Pausing;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Lib.Behaviours;
using Veldetro.Core.Engraving;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.Training;
using Veldetro.Core.Grading.Training.Trainers;
using UnityEngine;
using Zenject;

namespace Pages.Play
{
    public abstract class PlayUI : TuneUiBehaviour
    {
        public override bool IsReady => base.IsReady && Grader != null;

        protected Grader Grader { get; private set; }

        /// <summary>
        /// Null until UpdateGrade has supplied a grader.
        /// </summary>
        protected GradedAttempt CurrentAttempt => Grader?.CurrentAttempt;

        public virtual void OnPauseState(PauseSource state, PauseSource source, PauseSource old)
        {
        }

        public void UpdateGrade(Grader grader)
        {
            Grader = grader;
            // Runs after the assignment so rendering sees the new grader.
            RenderData();
        }
    }
}
