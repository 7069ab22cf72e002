using Cysharp.Threading.Tasks;
using UnityEngine.Events;

namespace Audio.Wave
{
    /// <summary>
    /// Mixes the app's streams (synths, pipes) into one output.
    /// </summary>
    public interface IMixer
    {
        int StreamId { get; }

        int SampleRate { get; }

        /// <summary>Raised with each mixed block: interleaved samples, channel count, sample rate.</summary>
        UnityEvent<float[], int, int> OnData { get; }

        UniTask Startup();

        UniTask Ready();

        UniTask Update();

        void BackgroundUpdate(double elapsedMs);

        void Start();

        void Stop();

        void AddStream(IWaveStream stream);

        bool RemoveStream(IWaveStream stream);
    }
}
