/*
 * Mirrors settings kept in SettingsDataContainer on UI controls and writes user input back to it.
 * Quality and input-type toggles are refreshed through container events subscribed in OnEnable and
 * removed in OnDisable. Volume sliders are instead polled and synced every frame in Update. Volume
 * buttons step the stored volumes by soundIncrementValue. Quality toggles show applyChangesPanel,
 * set the level after 0.3 real seconds, and UpdateGFXDisplay, subscribed to OnQualityLevelChanged,
 * hides the panel again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Assets.Source.DataControl.SettingsData;
using Assets.Source.UI.Base;
using Assets.Source.DataControl.Profile;

namespace Assets.Source.UI
{
    public class SettingsPanel : BasePanel
    {
        public Slider musicLevelSlider;
        public Slider soundLevelSlider;
        public float soundIncrementValue = 0.1f;
        float currentMusicVolume;
        float currentSoundFxVolume;

        public Toggle toggleControlTypeButton;
        public Toggle toggleControlTypeTilt;
        public Toggle toggleGFXQualityLow;
        public Toggle toggleGFXQualityMedium;
        public Toggle toggleGFXQualityHigh;

        public GameObject applyChangesPanel;
        public GameObject settingsPanel;

        bool firstRun = false;

        // Use this for initialization
        public void Start()
        {
            // The settings view starts hidden; the stored quality level is then applied through
            // the container once at startup.
            if(settingsPanel.activeSelf)
            {
                settingsPanel.SetActive(false);
            }

            SettingsDataContainer.instance.applyQuality(SettingsDataContainer.instance.QualityLevel);
        }

        private void OnEnable()
        {
            // Each subscription is paired with a removal in OnDisable, so a disabled panel gets no
            // callbacks. The two direct calls after it make the toggles match the current values
            // without waiting for a change.
            SettingsDataContainer.instance.OnQualityLevelChanged += UpdateGFXDisplay;
            SettingsDataContainer.instance.OnInputTypeChanged += UpdateInputTypeDisplay;

            UpdateGFXDisplay(SettingsDataContainer.instance.QualityLevel);
            UpdateInputTypeDisplay(SettingsDataContainer.instance.inputType);
        }

        private void OnDisable()
        {
            SettingsDataContainer.instance.OnQualityLevelChanged -= UpdateGFXDisplay;
            SettingsDataContainer.instance.OnInputTypeChanged -= UpdateInputTypeDisplay;
        }

        void UpdateGFXDisplay(SettingsDataContainer.QUALITY_LEVEL newQualityLevel)
        {
            // Only the toggle for the new level is switched on. A value outside LOW, MID and HIGH
            // changes no toggle but still hides applyChangesPanel.
            switch (newQualityLevel)
            {
                case SettingsDataContainer.QUALITY_LEVEL.LOW:
                    toggleGFXQualityLow.Set(true, false);
                    break;
                case SettingsDataContainer.QUALITY_LEVEL.MID:
                    toggleGFXQualityMedium.Set(true, false);
                    break;
                case SettingsDataContainer.QUALITY_LEVEL.HIGH:
                    toggleGFXQualityHigh.Set(true, false);
                    break;
            }

            // Hides the overlay shown by the quality toggle handlers once the new level has been
            // reported.
            applyChangesPanel.gameObject.SetActive(false);
        }

        void UpdateInputTypeDisplay(SettingsDataContainer.INPUT_TYPE inputType)
        {
            switch (inputType)
            {
                case SettingsDataContainer.INPUT_TYPE.BUTTONS:
                    toggleControlTypeButton.Set(true, false);
                    break;
                case SettingsDataContainer.INPUT_TYPE.TILT:
                    toggleControlTypeTilt.Set(true, false);
                    break;
            }
            
        }

        // Update is called once per frame
        public void Update()
        {
            // Polled every frame: a slider is assigned only when it differs from the container, so
            // volume changes made anywhere show within a frame. The cached values also feed the
            // guards in the Rise and Lower methods.
            this.currentMusicVolume = SettingsDataContainer.instance.musicVolume;
            this.currentSoundFxVolume = SettingsDataContainer.instance.soundEffectsVolume;

            if (this.soundLevelSlider.value != this.currentSoundFxVolume)
            {
                this.soundLevelSlider.value = this.currentSoundFxVolume;
            }

            if(this.musicLevelSlider.value != this.currentMusicVolume)
            {
                this.musicLevelSlider.value = this.currentMusicVolume;
            }
        }

        private void UpdateControlDisplay()
        {
            switch (SettingsDataContainer.instance.inputType)
            {
                case SettingsDataContainer.INPUT_TYPE.BUTTONS:          toggleControlTypeButton.enabled = false;
                                                                        toggleControlTypeButton.isOn = true;
                                                                        toggleControlTypeButton.enabled = true;
                    break;
                case SettingsDataContainer.INPUT_TYPE.TILT:             toggleControlTypeTilt.enabled = false;
                                                                        toggleControlTypeTilt.isOn = true;
                                                                        toggleControlTypeTilt.enabled = true;
                    break;
            }
        }
        public void switchQuality()
        {
            // Steps to the next enum value and wraps from HIGH back to LOW, so repeated calls
            // cycle through the levels in their declared order.
            if(SettingsDataContainer.instance.QualityLevel != SettingsDataContainer.QUALITY_LEVEL.HIGH)
            {
                SettingsDataContainer.instance.QualityLevel++;
            }
            else
            {
                SettingsDataContainer.instance.QualityLevel = SettingsDataContainer.QUALITY_LEVEL.LOW;
            }
        }
        /// <summary>
        /// The guard reads the value cached in the last Update and checks it before adding, so with
        /// the default step 0.1 a volume of 0.95 passes and becomes 1.05.
        /// </summary>
        public void SoundFxRise()
        {
            //If sound fx is less than the max (1f)
            if (currentSoundFxVolume < 1f)
            {
                //Increment soundfx level
                SettingsDataContainer.instance.soundEffectsVolume += this.soundIncrementValue;
            }
        }

        /// <summary>
        /// Same pattern downward: with step 0.1, a volume of 0.05 passes the check and becomes
        /// -0.05.
        /// </summary>
        public void SoundFxLower()
        {
            //If soundfx is greater than the min(0f)
            if (currentSoundFxVolume > 0f)
            {
                //Decrement soundfx
                SettingsDataContainer.instance.soundEffectsVolume -= this.soundIncrementValue;
            }
        }

        /// <summary>
        /// Same guard as SoundFxRise, applied to music volume.
        /// </summary>
        public void MusicRise()
        {
            //If music is less than the max (1f)
            if (currentMusicVolume < 1f)
            {
                //Increment music level
                SettingsDataContainer.instance.musicVolume += this.soundIncrementValue;
            }
        }

        /// <summary>
        /// Same guard as SoundFxLower, applied to music volume.
        /// </summary>
        public void MusicLower()
        {
            //If music is greater than the min(0f)
            if (currentMusicVolume > 0f)
            {
                //Decrement music
                SettingsDataContainer.instance.musicVolume -= this.soundIncrementValue;
            }
        }

        /// <summary>
        /// Only the toggle being switched on writes inputType; the off event from the previously
        /// selected toggle is ignored.
        /// </summary>
        public void OnControlTypeButtonToggleChanged(bool isNewValueOn)
        {
            if (isNewValueOn)
            {
                SettingsDataContainer.instance.inputType = SettingsDataContainer.INPUT_TYPE.BUTTONS;
            }
        }

        public void OnControlTypeTiltToggleChanged(bool isNewValueOn)
        {
            if (isNewValueOn)
            {
                SettingsDataContainer.instance.inputType = SettingsDataContainer.INPUT_TYPE.TILT;
            }
        }

        /// <summary>
        /// Measures with realtimeSinceStartup, so the wait lasts the same real time regardless of
        /// Time.timeScale, even when it is 0. It runs on this MonoBehaviour and stops if the object
        /// is deactivated.
        /// </summary>
        public Coroutine WaitForRealSeconds(float time)
        {
            return StartCoroutine(WaitForRealSecondsImpl(time));
        }

        IEnumerator WaitForRealSecondsImpl(float time)
        {
            float startTime = Time.realtimeSinceStartup;
            while (Time.realtimeSinceStartup < startTime + time)
            {
                yield return null;
            }
        }

        IEnumerator ChangeQualityLevel(SettingsDataContainer.QUALITY_LEVEL level)
        {
            // Holds the new level back for 0.3 real seconds, so applyChangesPanel is on screen
            // before the quality change takes effect.
            yield return WaitForRealSeconds(0.3f);
            SettingsDataContainer.instance.QualityLevel = level;
        }

        public void OnGFXQualityLowToggleChanged(bool isNewValueOn)
        {
            // Skips when the level is already LOW, so a toggle switched on to match the current
            // level shows no overlay and starts no coroutine.
            if (isNewValueOn && SettingsDataContainer.instance.QualityLevel != SettingsDataContainer.QUALITY_LEVEL.LOW)
            {
                applyChangesPanel.gameObject.SetActive(true);
                StartCoroutine(ChangeQualityLevel(SettingsDataContainer.QUALITY_LEVEL.LOW));
            }
        }

        public void OnGFXQualityMediumToggleChanged(bool isNewValueOn)
        {
            // Same guard as the LOW handler, for MID.
            if (isNewValueOn && SettingsDataContainer.instance.QualityLevel != SettingsDataContainer.QUALITY_LEVEL.MID)
            {
                applyChangesPanel.gameObject.SetActive(true);
                StartCoroutine(ChangeQualityLevel(SettingsDataContainer.QUALITY_LEVEL.MID));
            }
        }

        public void OnGFXQualityHighToggleChanged(bool isNewValueOn)
        {
            // Same guard as the LOW handler, for HIGH.
            if (isNewValueOn && SettingsDataContainer.instance.QualityLevel != SettingsDataContainer.QUALITY_LEVEL.HIGH)
            {
                applyChangesPanel.gameObject.SetActive(true);
                StartCoroutine(ChangeQualityLevel(SettingsDataContainer.QUALITY_LEVEL.HIGH));
            }
        }

        /// <summary>
        /// Flips between BUTTONS and TILT; any other input type is left unchanged.
        /// </summary>
        public void switchControl()
        {
            if (SettingsDataContainer.instance.inputType == SettingsDataContainer.INPUT_TYPE.BUTTONS)
            {
                SettingsDataContainer.instance.inputType = SettingsDataContainer.INPUT_TYPE.TILT;
            }
            else if(SettingsDataContainer.instance.inputType == SettingsDataContainer.INPUT_TYPE.TILT)
            {
                SettingsDataContainer.instance.inputType = SettingsDataContainer.INPUT_TYPE.BUTTONS;
            }
        }
    }
}
