using IZ.Core.Contexts;
using Veldetro.Core.Grading.Training.Trainers.PlayableTrainers;

namespace Pages.Play
{
    /// <summary>The screen that asked <see cref="PlayBehaviour"/> to play: told when playing begins and ends.</summary>
    public interface IPlayBehaviourDelegate
    {
        IZContext Context { get; }

        void OnBeginningToPlay(IPlayableTrainer trainer);

        void OnPlayFinished();
    }
}
