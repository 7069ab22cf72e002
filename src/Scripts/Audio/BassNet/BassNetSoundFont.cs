/*
 * Loads SoundFont files through BASSMIDI and shares them at two static levels: file path to BASS
 * font handle, and synth file id to wrapper object. GetSoundFont caches the asset locally, then
 * returns the existing wrapper for the id or constructs one. The constructor reuses or initializes
 * the handle, sets its volume and describes it as a single FONTEX entry that maps the source bank
 * and preset to destination bank 0, preset 0. FreeSoundFont disposes the matching wrappers, which
 * frees their handles and drops their paths from the handle map.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib;
using Veldetro.Core.Synths;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Midi;

namespace Audio.Wave.BassNet
{
    public class BassNetSoundFont : TransientObject
    {
        private readonly int _soundFontId;

        public readonly string SoundFontFp;

        public bool IsEx { get; }

        /// <summary>
        /// Nothing fills Fonts. IsEx is set to true to mark FontsEx as the populated array.
        /// </summary>
        public readonly BASS_MIDI_FONT[] Fonts = { };
        public readonly BASS_MIDI_FONTEX[] FontsEx = { };

        /// <summary>
        /// A handle already registered for this path is reused instead of calling FontInit again. A
        /// zero handle means loading failed and throws. If setting the volume fails, the handle is
        /// freed before throwing.
        /// </summary>
        private BassNetSoundFont(IZContext context, string soundFontFp, int bank = 0, int preset = -1) : base(context)
        {
            SoundFontFp = soundFontFp;
            if (SoundFontMap.TryGetValue(soundFontFp, out var soundFontId))
            {
                _soundFontId = soundFontId;
            }
            else
            {
                _soundFontId = BassMidi.BASS_MIDI_FontInit(soundFontFp);
                if (_soundFontId != 0)
                {
                    SoundFontMap[soundFontFp] = _soundFontId;
                }
            }

            if (_soundFontId == 0)
            {
                throw new SystemException($"Failed to load soundfont {soundFontFp} because: {Bass.BASS_ErrorGetCode()}");
            }

            if (!BassMidi.BASS_MIDI_FontSetVolume(_soundFontId, 1f))
            {
                BassMidi.BASS_MIDI_FontFree(_soundFontId);
                throw new SystemException($"BASS_MIDI_FontSetVolume({_soundFontId}, 1f) failed: {Bass.BASS_ErrorGetCode()}");
            }

            ZContexts.Debug(Log, "[SF] {name} = {bank} / {preset}",
                SoundFontFp, bank, preset);

            IsEx = true;
            FontsEx = new[]
            {
                new BASS_MIDI_FONTEX
                {
                    font = _soundFontId,
                    spreset = preset,
                    sbank = bank,
                    dpreset = 0,
                    dbank = 0
                }
            };
        }

        public override void Dispose()
        {
            // Frees the BASS handle and removes its path entry, so the next wrapper for that path
            // initializes a fresh handle.
            BassMidi.BASS_MIDI_FontFree(_soundFontId);
            SoundFontMap.TryRemove(SoundFontFp, out _);
            base.Dispose();
        }

        /// <summary>
        /// Handles are shared per path and wrappers per synth file id. Two ids that point to the
        /// same file therefore get separate wrappers over one handle.
        /// </summary>
        private static ConcurrentDictionary<string, int> SoundFontMap = new();
        private static Dictionary<string, BassNetSoundFont> SoundFonts { get; } = new();

        public static async UniTask<BassNetSoundFont> GetSoundFont(InstrumentSynthFile isf)
        {
            var soundFontFp = await isf.Context.App.Storage.Assets.CacheAsset(isf.RelativePath);
            if (!File.Exists(soundFontFp))
            {
                throw new SystemException($"Failed to cache sound font {isf.RelativePath}");
            }
            // The id lookup happens after caching, so the asset cache is queried on every call,
            // even when a wrapper already exists.
            if (SoundFonts.TryGetValue(isf.Id, out var sf))
            {
                return sf;
            }
            // The wrapper is created under TuneUnity.Singleton rather than the synth file's own
            // context, and it is stored before being returned.
            return SoundFonts[isf.Id] = new BassNetSoundFont(TuneUnity.Singleton, soundFontFp, isf.Bank, isf.Preset);
        }

        /// <summary>
        /// A null path frees every wrapper; otherwise only wrappers whose path matches exactly are
        /// freed. Iterating over a ToList copy allows entries to be removed from SoundFonts inside
        /// the loop.
        /// </summary>
        public static void FreeSoundFont(string fp = null)
        {
            foreach (var entry in SoundFonts.ToList())
            {
                var sf = entry.Value;
                if (fp == null || fp == sf.SoundFontFp)
                {
                    SoundFonts.Remove(entry.Key);
                    sf.Dispose();
                }
            }
        }
    }
}
