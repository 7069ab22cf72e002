/*
 * Links a 0–100 integer slider and a pair of mute and unmute buttons to one short volume value.
 * Slider and button changes go through SetVolume, which keeps the buttons and slider in step and
 * raises OnVolumeChanged. Setting Volume from code updates the UI without raising the event.
 */
using Components.Sliders;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.Volume;

public class VolumeControl : TuneUiController
{
    public readonly UnityEvent<short> OnVolumeChanged = new();

    readonly Button _muteBtn;
    readonly Button _unMuteBtn;
    readonly SliderIntController _volumeSliderController;

    /// <summary>
    /// Holds the only copy of the volume; the slider and buttons are redrawn from it.
    /// </summary>
    short _volume;

    public short Volume
    {
        get => _volume;
        set => SetVolume(value, callback: false);
    }

    public VolumeControl(IZContext context, VisualElement root) : base(context, root)
    {
        _muteBtn = root.Q<Button>("muteBtn");
        _unMuteBtn = root.Q<Button>("unMuteBtn");
        _volumeSliderController = new SliderIntController(Context, Q<VisualElement>("volumeSliderInt"), 0, 100);

        _volumeSliderController.OnValueChanged.AddListener(OnVolumeSliderChanged);
        _muteBtn.clicked += SetMuted;
        _unMuteBtn.clicked += SetUnMuted;
    }

    void OnVolumeSliderChanged(int val, bool done)
    {
        // Ignores intermediate drag values, so the event fires once, when the slider reports the
        // drag as done.
        if (!done)
            return;

        // The slider already shows this value, so writing it back is skipped.
        SetVolume((short)val, updateSlider: false);
    }

    /// <summary>
    /// Mute sets the volume to 0 and unmute sets it to 100; neither restores the level that was set
    /// before muting.
    /// </summary>
    void SetMuted() => SetVolume(0);
    void SetUnMuted() => SetVolume(100);

    void SetVolume(short value, bool updateSlider = true, bool callback = true)
    {
        _volume = value;
        UpdateVolumeButtons();

        if (updateSlider)
            _volumeSliderController.Value = value;

        if (callback)
            OnVolumeChanged.Invoke(_volume);
    }

    void UpdateVolumeButtons()
    {
        // The two conditions are complementary, so the mute and unmute buttons always get opposite
        // states.
        _muteBtn.SetDisplayHidden(_volume <= 0);
        _unMuteBtn.SetDisplayHidden(_volume > 0);
    }

    public override void Dispose()
    {
        _muteBtn.clicked -= SetMuted;
        _unMuteBtn.clicked -= SetUnMuted;

        _volumeSliderController.OnValueChanged.RemoveListener(OnVolumeSliderChanged);
        _volumeSliderController.Dispose();

        base.Dispose();
    }
}
