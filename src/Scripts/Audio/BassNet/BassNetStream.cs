/*
 * Base for BASS streams that create their handle lazily. EnsureStream calls the subclass's
 * CreateStream once and caches the non-zero handle. Register hands the stream to the shared mixer,
 * and FreeStream detaches the stream from its speaker and releases the handle. A StreamId of 0
 * means no stream exists.
 */
using System;
using Audio.Wave.BassNet.Speakers;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Un4seen.Bass;

namespace Audio.Wave.BassNet
{
    public abstract class BassNetStream : TransientObject, IWaveStream
    {
        protected readonly AudioVideoManager AudioVideo;

        protected BassNetStream(AudioVideoManager context) : base(context.Context)
        {
            AudioVideo = context;
        }

        protected abstract int CreateStream();
        public int StreamId { get; private set; } = 0;
        internal BassNetSpeaker Speaker { get; set; } = null;

        /// <summary>
        /// The first call creates and stores the handle, and later calls return the stored value. A
        /// zero result from CreateStream throws and leaves StreamId at 0, so a later call tries
        /// again.
        /// </summary>
        public int EnsureStream()
        {
            if (StreamId != 0)
            {
                return StreamId;
            }

            StreamId = CreateStream();
            if (StreamId == 0)
            {
                throw new SystemException($"BASS stream creation for {this} failed: {Bass.BASS_ErrorGetCode()}");
            }

            ZContexts.Debug(Log, "[BASS] created stream {stream}", this);
            return StreamId;
        }

        public virtual void Register()
        {
            // Without a mixer the stream stays unregistered and only a warning is logged.
            if (AudioVideo.Mixer == null)
            {
                ZContexts.Warning(Log, "[BASS] cannot register a stream without a mixer");
                return;
            }

            AudioVideo.Mixer.AddStream(this);
        }

        public virtual void FreeStream()
        {
            if (StreamId != 0)
            {
                ZContexts.Debug(Log, "[BASS] freeing {stream}", this);
                // The stream is detached from its speaker before the handle is freed. Resetting
                // StreamId to 0 makes repeated calls harmless and lets EnsureStream create a new
                // stream later.
                Speaker?.RemoveStream(this);
                Bass.BASS_StreamFree(StreamId);
                StreamId = 0;
            }
        }

        public override void Dispose()
        {
            FreeStream();
            base.Dispose();
        }

        public virtual UniTask Update() => UniTask.CompletedTask;

        public override string ToString() => $"<{GetType().Name.Replace("BassNet", "")}#{StreamId} />";
    }
}
