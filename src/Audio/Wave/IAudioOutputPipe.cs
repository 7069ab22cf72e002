namespace Audio.Wave
{
    /// <summary>
    /// A stream fed with samples from elsewhere (e.g. a microphone played back through the speakers).
    /// </summary>
    public interface IAudioOutputPipe : IWaveStream
    {
        /// <summary>Adds the stream to the mixer.</summary>
        void Register();

        void PipeData(float[] samples, int numChannels, int sampleRate);
    }
}
