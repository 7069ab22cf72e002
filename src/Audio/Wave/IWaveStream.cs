using Cysharp.Threading.Tasks;

namespace Audio.Wave
{
    /// <summary>
    /// A stream of samples the mixer plays.
    /// </summary>
    public interface IWaveStream
    {
        int StreamId { get; }

        /// <summary>Creates the stream if it has none yet; returns its id.</summary>
        int EnsureStream();

        void FreeStream();

        UniTask Update();
    }
}
