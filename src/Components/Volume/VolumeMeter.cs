/*
 * Drives a segmented level meter from PCM audio. Each child of "container" is one tick, and the
 * first child of each tick is the background that gets colored. A sample buffer becomes a level
 * percentage, which is scaled and smoothed. It then lights a count of ticks, each colored by its
 * position.
 */
using System.Collections.Generic;
using System.Linq;
using Audio;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine;
using UnityEngine.UIElements;

namespace Components.Volume;

/// <summary>
/// UI Controller for a Volume level meter
/// </summary>
public class VolumeMeter : TuneUiController
{
    readonly VisualElement _container;
    readonly List<VisualElement> _ticks = [], _backgrounds = [];
    float _lastVolume;
    public float VolumeFactor { get; set; } = 1f;
    public bool IsSynth;

    const string OffClass = "grayLighterBk";
    const string GreenClass = "successMedBk";
    const string YellowClass = "warnMedBk";
    const string RedClass = "errorMedBk";

    /// <summary>
    /// Ticks 0–15 are green, 16–17 yellow, and 18 and above red.
    /// </summary>
    static string GetActiveClass(int tickNum)
    {
        if (tickNum >= 18)
            return RedClass;

        if (tickNum >= 16)
            return YellowClass;

        return GreenClass;
    }

    void SetCurrentVolume(float percent)
    {
        percent *= VolumeFactor;
        // The level rises at once but falls by 5% of the gap on each update. For example, a last
        // value of 0.8 and an input of 0 give 0.76.
        var cur = percent > _lastVolume ? percent : Mathf.Lerp(_lastVolume, percent, 0.05f);

        _lastVolume = cur;
        // A level of 0.47 gives (int)47 / 5 = 9 lit ticks, so each tick covers 5 percentage
        // points.
        var tickNum = (int)(cur * 100) / 5;

        for (var i = 0; i < _backgrounds.Count; i++)
        {
            var cs = _backgrounds[i];
            var color = IsSynth ? GreenClass : GetActiveClass(i);
            cs.SetActiveClass(i < tickNum, color, OffClass, OffClass, GreenClass, YellowClass, RedClass);
        }
    }

    public void UpdateVolume(byte[] data) => UpdateVolume(AudioBuffer.Pcm8ToFloat(data));

    public void UpdateVolume(float[] pcm) =>
        SetCurrentVolume(AudioBuffer.GetVolumePercentage(pcm, IsSynth ? .2f : .7f));

    public VolumeMeter(IZContext context, VisualElement root, bool isSynth = false) : base(context, root)
    {
        IsSynth = isSynth;
        _container = Q<VisualElement>("container")!;

        foreach (var child in _container.Children())
        {
            _ticks.Add(child);
            // First() throws if a tick element has no child.
            _backgrounds.Add(child.Children().First());
        }

        // Sets the meter's initial state from an empty buffer.
        UpdateVolume(new byte[0]);
    }
}
