namespace Audio.Wave
{
    /// <summary>
    /// An audio output the app's mixer can play through.
    /// </summary>
    public interface ISpeakerDevice
    {
        string Name { get; }

        void Start();

        void Stop();
    }
}
