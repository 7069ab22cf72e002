namespace Audio.Wave
{
    /// <summary>
    /// A microphone (audio input) the app can record from.
    /// </summary>
    public interface IMicrophoneDevice
    {
        string Name { get; }

        string DeviceName { get; }

        /// <summary>Identifies the device across runs (name and driver).</summary>
        string DeviceKey { get; }

        int SampleRate { get; }

        bool IsSelected { get; }

        void Start();

        void Stop();
    }
}
