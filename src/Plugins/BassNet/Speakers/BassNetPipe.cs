/*
 * Feeds PCM sample blocks into a BASS push stream that is created decode-only with 32-bit float
 * samples. PipeData first converts each incoming block to the stream's two channels and the rate
 * from AudioVideo.Prefs using AudioBuffer.ConvertStream. It then pins the array and hands BASS its
 * address and byte length. PipeData throws if no stream exists yet or if BASS rejects the data.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Un4seen.Bass;
using UnityEngine;

namespace Audio.Wave.BassNet.Speakers {
    public class BassNetPipe : BassNetStream, IAudioOutputPipe {
        private const int MinBlocks = 512;
        private List<byte> _buffer = new List<byte>();

        public readonly int NumChannels = 2;
        
        public BassNetPipe(AudioVideoManager audioVideo) : base(audioVideo) {
        }

        private int MinBufferSize => 2048;

        public int SampleRate => AudioVideo.Prefs.SampleRate;

        protected override int CreateStream() {
            // Because of BASS_SAMPLE_FLOAT, every pushed sample must be a 4-byte float.
            return Bass.BASS_StreamCreatePush(SampleRate, NumChannels, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT, System.IntPtr.Zero);
        }
        
        public void PipeData(float[] samples, int numInputChannels, int sampleRate) {
            if (StreamId == 0) {
                throw new System.SystemException($"BassNetPipe stream is not initialized");
            }
            
            // resample to stream
            samples = AudioBuffer.ConvertStream(samples, numInputChannels, NumChannels, sampleRate, SampleRate);
            // The length is in bytes, not samples: 1024 stereo frames are 2048 floats, which is
            // 8192 bytes.
            var length = samples.Length * 4;
            
            // pin samples array
            GCHandle pinnedArray = GCHandle.Alloc(samples, GCHandleType.Pinned);
            System.IntPtr pointer = pinnedArray.AddrOfPinnedObject();

            try {
                // -1 if error
                if (Bass.BASS_StreamPutData(StreamId, pointer, length) < 0) {
                    throw new System.SystemException(
                        $"Bass.BASS_StreamPutData({StreamId}, {length}) failed: {Bass.BASS_ErrorGetCode()}");
                }
            }
            finally {
                // The handle is freed in finally, so the array is unpinned even when the put
                // throws.
                pinnedArray.Free();
            }
        }
    }
}
