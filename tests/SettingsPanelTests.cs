/*
 * Checks the settings panel on a fresh engine state for each test: volume steps stay within 0 to
 * 1, a new quality level applies after a real-time delay behind an overlay, and the steering type
 * follows the toggles, with the toggles resynced when the panel reopens.
 */
using UnityEngine;
using Xunit;
using Assets.Source.UI;
using Assets.Source.DataControl.SettingsData;

public class SettingsPanelTests
{
    private SettingsPanel settings;
    private SettingsDataContainer data;

    public SettingsPanelTests()
    {
        EngineHost.Reset();
        Scene.AddContainers(new Assets.Source.DataControl.CarsData.Components.PaintDataSlot[0]);
        settings = Scene.AddSettingsPanel();
        data = SettingsDataContainer.instance;
        EngineHost.RunFrame();
        // The first frame runs Start, which is expected to hide the panel; reopening and another
        // frame fill its controls.
        Assert.False(settings.settingsPanel.activeSelf);
        settings.settingsPanel.SetActive(true);
        EngineHost.RunFrame();
    }

    [Fact]
    public void VolumeStepsStayBetweenZeroAndOne()
    {
        settings.MusicRise();
        settings.MusicLower();
        Assert.Equal(0.9f, data.musicVolume);
        // The stored value changes at once, but the slider only catches up on the next frame.
        Assert.Equal(1f, settings.musicLevelSlider.value);
        EngineHost.RunFrame();
        Assert.Equal(0.9f, settings.musicLevelSlider.value);

        data.soundEffectsVolume = 0f;
        EngineHost.RunFrame();
        settings.SoundFxLower();
        // Lowering at 0 leaves 0, and rising gives 0.1, one step.
        Assert.Equal(0f, data.soundEffectsVolume);
        settings.SoundFxRise();
        Assert.Equal(0.1f, data.soundEffectsVolume);
    }

    [Fact]
    public void QualityToggleAppliesAfterDelay()
    {
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.True(settings.toggleGFXQualityMedium.isOn);
        // Choosing the level already in force shows no overlay.
        settings.OnGFXQualityMediumToggleChanged(true);
        Assert.False(settings.applyChangesPanel.activeSelf);

        float start = Time.realtimeSinceStartup;
        settings.OnGFXQualityHighToggleChanged(true);
        Assert.True(settings.applyChangesPanel.activeSelf);
        // Frames run until the level lands or 2 s of real time pass, so a failure cannot hang the
        // run.
        while (data.QualityLevel != SettingsDataContainer.QUALITY_LEVEL.HIGH && Time.realtimeSinceStartup < start + 2f)
        {
            EngineHost.RunFrame();
        }
        Assert.True(Time.realtimeSinceStartup - start >= 0.3f);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.True(settings.toggleGFXQualityHigh.isOn);
        Assert.False(settings.applyChangesPanel.activeSelf);

        // From HIGH the cycle wraps to LOW, then moves to MID.
        settings.switchQuality();
        Assert.Equal(SettingsDataContainer.QUALITY_LEVEL.LOW, data.QualityLevel);
        settings.switchQuality();
        Assert.Equal(SettingsDataContainer.QUALITY_LEVEL.MID, data.QualityLevel);
    }

    [Fact]
    public void SteeringTypeFollowsTogglesUntilClosed()
    {
        Assert.True(settings.toggleControlTypeButton.isOn);
        settings.OnControlTypeTiltToggleChanged(false);
        Assert.Equal(SettingsDataContainer.INPUT_TYPE.BUTTONS, data.inputType);

        settings.settingsPanel.SetActive(false);
        // With the panel closed, the stored type flips but the tilt toggle stays off until
        // reopening syncs it.
        settings.switchControl();
        Assert.Equal(SettingsDataContainer.INPUT_TYPE.TILT, data.inputType);
        Assert.False(settings.toggleControlTypeTilt.isOn);

        settings.settingsPanel.SetActive(true);
        Assert.True(settings.toggleControlTypeTilt.isOn);
        settings.OnControlTypeButtonToggleChanged(true);
        Assert.Equal(SettingsDataContainer.INPUT_TYPE.BUTTONS, data.inputType);
        settings.OnControlTypeTiltToggleChanged(true);
        Assert.Equal(SettingsDataContainer.INPUT_TYPE.TILT, data.inputType);
    }
}
