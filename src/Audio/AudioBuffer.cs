using System;

namespace Audio
{
    /// <summary>
    /// Sample conversions (interleaved float samples in -1..1) and the audio settings read from the prefs.
    /// </summary>
    public static class AudioBuffer
    {
        public const ushort DefaultOutputBuffer = 48;
        public const ushort DefaultInputBuffer = 20;
        public const ushort DefaultUpdatePeriod = 10;
        public const ushort DefaultSampleRate = 48000;

        /// <summary>Output buffer length in milliseconds.</summary>
        public static ushort ParseOutputBuffer(string value) => Parse(value, DefaultOutputBuffer);

        /// <summary>Recording buffer length in milliseconds.</summary>
        public static ushort ParseInputBuffer(string value) => Parse(value, DefaultInputBuffer);

        /// <summary>Milliseconds between updates of the output buffer.</summary>
        public static ushort ParseUpdatePeriod(string value) => Parse(value, DefaultUpdatePeriod);

        public static ushort ParseSampleRate(string value) => Parse(value, DefaultSampleRate);

        private static ushort Parse(string value, ushort defaultValue)
            => ushort.TryParse(value, out var parsed) && parsed > 0 ? parsed : defaultValue;

        /// <summary>
        /// Converts samples to another channel count (a mono channel goes to every channel; more channels are averaged into
        /// a mono one) and sample rate (nearest sample).
        /// </summary>
        public static float[] ConvertStream(float[] samples, int inChannels, int outChannels, int inRate, int outRate)
        {
            if (inChannels == outChannels && inRate == outRate)
                return samples;

            var inFrames = samples.Length / inChannels;
            var outFrames = (int)((long)inFrames * outRate / inRate);
            var result = new float[outFrames * outChannels];
            for (var frame = 0; frame < outFrames; frame++)
            {
                var from = (int)((long)frame * inRate / outRate) * inChannels;
                for (var c = 0; c < outChannels; c++)
                    result[frame * outChannels + c] = outChannels == 1 && inChannels > 1
                        ? Average(samples, from, inChannels)
                        : samples[from + Math.Min(c, inChannels - 1)];
            }

            return result;
        }

        private static float Average(float[] samples, int from, int count)
        {
            var sum = 0f;
            for (var i = 0; i < count; i++)
                sum += samples[from + i];
            return sum / count;
        }

        public static float[] Pcm16ToFloat(short[] pcm)
        {
            var result = new float[pcm.Length];
            for (var i = 0; i < pcm.Length; i++)
                result[i] = pcm[i] / 32768f;
            return result;
        }

        /// <summary>Signed 8-bit samples, as the level meters read them.</summary>
        public static byte[] FloatToPcm8(float[] samples)
        {
            var result = new byte[samples.Length];
            for (var i = 0; i < samples.Length; i++)
                result[i] = (byte)(sbyte)Math.Clamp((int)Math.Round(samples[i] * 127f), -128, 127);
            return result;
        }

        public static float[] Pcm8ToFloat(byte[] pcm)
        {
            var result = new float[pcm.Length];
            for (var i = 0; i < pcm.Length; i++)
                result[i] = (sbyte)pcm[i] / 128f;
            return result;
        }

        /// <summary>The loudest sample as a part (0..1) of <paramref name="fullScale"/>, the level that fills the meter.</summary>
        public static float GetVolumePercentage(float[] pcm, float fullScale)
        {
            var peak = 0f;
            foreach (var sample in pcm)
                peak = Math.Max(peak, Math.Abs(sample));
            return Math.Min(1f, peak / fullScale);
        }
    }
}
