/*
 * Keeps no settings in fields: each property reads and writes PlayerPrefs, so a missing key gives
 * its default, and Awake publishes the latest woken component as the static instance. Quality
 * changes also reach the engine, steering changes reach only the listeners, and volumes are only
 * stored.
 */
using System;
using UnityEngine;

namespace Assets.Source.DataControl.SettingsData
{
    /// <summary>
    /// The player's stored settings; a change of quality or steering type is told to the listeners.
    /// </summary>
    public class SettingsDataContainer : MonoBehaviour
    {
        public enum QUALITY_LEVEL { LOW, MID, HIGH }
        public enum INPUT_TYPE { BUTTONS, TILT }

        public static SettingsDataContainer instance;

        public event Action<QUALITY_LEVEL> OnQualityLevelChanged;
        public event Action<INPUT_TYPE> OnInputTypeChanged;

        public void Awake()
        {
            instance = this;
        }

        public QUALITY_LEVEL QualityLevel
        {
            get { return (QUALITY_LEVEL)PlayerPrefs.GetInt("QualityLevel", (int)QUALITY_LEVEL.MID); }
            set
            {
                PlayerPrefs.SetInt("QualityLevel", (int)value);
                // Saved, then applied, then announced, so a listener reading QualityLevel or the
                // engine level already sees the new value.
                applyQuality(value);
                if (OnQualityLevelChanged != null)
                    OnQualityLevelChanged(value);
            }
        }

        public INPUT_TYPE inputType
        {
            get { return (INPUT_TYPE)PlayerPrefs.GetInt("InputType", (int)INPUT_TYPE.BUTTONS); }
            set
            {
                PlayerPrefs.SetInt("InputType", (int)value);
                if (OnInputTypeChanged != null)
                    OnInputTypeChanged(value);
            }
        }

        public float musicVolume
        {
            // Any float is stored as given; nothing here keeps it within 0 to 1.
            get { return PlayerPrefs.GetFloat("MusicVolume", 1f); }
            set { PlayerPrefs.SetFloat("MusicVolume", value); }
        }

        public float soundEffectsVolume
        {
            get { return PlayerPrefs.GetFloat("SoundEffectsVolume", 1f); }
            set { PlayerPrefs.SetFloat("SoundEffectsVolume", value); }
        }

        public void applyQuality(QUALITY_LEVEL level)
        {
            // The enum order is the engine index: LOW 0, MID 1, HIGH 2.
            QualitySettings.SetQualityLevel((int)level);
        }
    }
}
