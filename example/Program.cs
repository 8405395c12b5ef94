// Plays the engine's part: builds the scene (Scene.cs), runs frames, delivers the player's clicks by calling the
// handlers that the UI calls, and prints what each job shows.
using System;
using System.Threading;
using UnityEngine;
using Assets.Source.UI;
using Assets.Source.UI.Components;
using Assets.Source.UI.Screens;
using Assets.Source.DataControl.CarsData.Components;
using Assets.Source.DataControl.SettingsData;

public static class Program
{
    public static void Main()
    {
        // Only slot 0 (red) starts unlocked, so the first button list shows slots 1 and 2 with
        // their lock icons on.
        PaintDataSlot[] slots = new PaintDataSlot[]
        {
            Scene.Slot(new Color(1f, 0f, 0f), true),
            Scene.Slot(new Color(0f, 1f, 0f), false),
            Scene.Slot(new Color(0f, 0f, 1f), false)
        };
        // Each container sets its static instance in Awake, which AddComponent runs at once on an
        // active object, so they exist before any panel is built.
        Scene.AddContainers(slots);

        Console.WriteLine("== Game-over screen, no panel assigned");
        // AddComponent wakes the screen at once; with no panel set, the test expects "Error: Game
        // over panel is null" to print here.
        new GameObject("GameOverScreen").AddComponent<GameOverScreen>();

        Console.WriteLine("== Paint picker");
        PaintPanel paintPanel = Scene.AddPaintPanel();
        int frame = 1;
        // The handler captures the variable frame, not its value, so it prints the frame the loop
        // has reached when a report arrives.
        PaintPanel.onActive += delegate(object val) { Console.WriteLine("frame " + frame + ": onActive " + val); };
        EngineHost.RunFrame();
        PrintButtons(paintPanel);
        // The test expects the unlock to reach slot 1's lock icon within 10 frames, hence the
        // second print at frame 11.
        slots[1].paintSpecs.isUnlocked = true;
        Console.WriteLine("slot 1 unlocked; 10 frames later:");
        for (frame = 2; frame <= 30; frame++)
        {
            EngineHost.RunFrame();
            if (frame == 11)
            {
                PrintButtons(paintPanel);
            }
        }
        PaintPanel.onEnable += delegate(object val) { Console.WriteLine("onEnable raised"); };
        // Deactivating sends OnDisable and reactivating sends OnEnable, now with a listener
        // subscribed; the panel ends inactive, so later frames skip it.
        paintPanel.gameObject.SetActive(false);
        paintPanel.gameObject.SetActive(true);
        paintPanel.gameObject.SetActive(false);

        Console.WriteLine("== Settings");
        SettingsPanel settings = Scene.AddSettingsPanel();
        SettingsDataContainer data = SettingsDataContainer.instance;
        // Set to 0 directly, so the effects steps below start at the lower bound.
        data.soundEffectsVolume = 0f;
        EngineHost.RunFrame();
        Console.WriteLine("after Start: panel shown " + settings.settingsPanel.activeSelf + ", engine quality level " + QualitySettings.GetQualityLevel());
        settings.settingsPanel.SetActive(true);
        EngineHost.RunFrame();
        PrintSettings(settings);
        // Steps are 0.1 within 0 to 1: music rise at 1 stays 1 and lower gives 0.9; effects lower
        // at 0 stays 0 and rise gives 0.1.
        settings.MusicRise();
        settings.MusicLower();
        settings.SoundFxLower();
        EngineHost.RunFrame();
        settings.SoundFxRise();
        EngineHost.RunFrame();
        Console.WriteLine("MusicRise at 1, MusicLower, SoundFxLower at 0, SoundFxRise:");
        PrintSettings(settings);

        settings.OnGFXQualityHighToggleChanged(true);
        float start = Time.realtimeSinceStartup;
        Console.WriteLine("High toggle on: applying overlay shown " + settings.applyChangesPanel.activeSelf);
        // The level lands only after at least 0.3 s of real time, so frames run with short sleeps
        // until it does; this loop has no time limit.
        while (data.QualityLevel != SettingsDataContainer.QUALITY_LEVEL.HIGH)
        {
            EngineHost.RunFrame();
            Thread.Sleep(10);
        }
        Console.WriteLine("after " + (Time.realtimeSinceStartup - start).ToString("0.00") + " s: overlay shown " + settings.applyChangesPanel.activeSelf);
        PrintSettings(settings);
        settings.OnGFXQualityHighToggleChanged(true);
        Console.WriteLine("High toggle again: overlay shown " + settings.applyChangesPanel.activeSelf);
        // The test expects HIGH to move to LOW and then to MID.
        for (int i = 0; i < 3; i++)
        {
            settings.switchQuality();
            Console.WriteLine("switchQuality: " + data.QualityLevel);
        }

        settings.settingsPanel.SetActive(false);
        // With the panel closed the stored type flips to TILT, but the tilt toggle stays off until
        // reopening the panel syncs it.
        settings.switchControl();
        Console.WriteLine("panel closed, switchControl: " + data.inputType + ", tilt toggle on " + settings.toggleControlTypeTilt.isOn);
        settings.settingsPanel.SetActive(true);
        Console.WriteLine("panel opened: tilt toggle on " + settings.toggleControlTypeTilt.isOn);
        settings.OnControlTypeButtonToggleChanged(true);
        Console.WriteLine("buttons toggle: " + data.inputType);
        settings.OnControlTypeTiltToggleChanged(true);
        Console.WriteLine("tilt toggle: " + data.inputType);
        settings.switchControl();
        Console.WriteLine("switchControl: " + data.inputType);

        Console.WriteLine("== Add-cash pop-up, 320 cash and 2 diamonds saved");
        PlayerPrefs.SetInt("userCash", 320);
        PlayerPrefs.SetInt("userDiamonds", 2);
        PopUpAddCash addCash = Scene.AddCashPopUp();
        // Against 320 cash and 2 diamonds saved, the test expects 500/0 to ask 180 more cash, 0/5
        // to ask 3 more diamonds and 900/10 to ask both; 300/2 needs neither.
        int[,] prices = new int[,] { { 500, 0 }, { 0, 5 }, { 900, 10 }, { 300, 2 } };
        for (int i = 0; i < prices.GetLength(0); i++)
        {
            addCash.setPanelData(prices[i, 0], prices[i, 1]);
            Console.WriteLine(prices[i, 0] + " cash, " + prices[i, 1] + " diamonds: \"" + addCash.popUpMessageText.text + "\"");
        }
    }

    static void PrintButtons(PaintPanel paintPanel)
    {
        for (int i = 0; i < paintPanel.transform.childCount; i++)
        {
            GameObject button = paintPanel.transform.GetChild(i).gameObject;
            PaintButton paintButton = button.GetComponent<PaintButton>();
            Color color = paintButton.paintImage.color;
            Console.WriteLine(button.name + " slot " + paintButton.slotID + " colour (" + color.r + ", " + color.g + ", " + color.b + ") locked " + paintButton.lockImage.activeSelf);
        }
    }

    static void PrintSettings(SettingsPanel settings)
    {
        Console.WriteLine("music " + settings.musicLevelSlider.value.ToString("0.0") + ", effects " + settings.soundLevelSlider.value.ToString("0.0")
            + ", quality " + SettingsDataContainer.instance.QualityLevel + " (engine " + QualitySettings.GetQualityLevel()
            + "), toggles low/mid/high " + settings.toggleGFXQualityLow.isOn + "/" + settings.toggleGFXQualityMedium.isOn + "/" + settings.toggleGFXQualityHigh.isOn
            + ", steering " + SettingsDataContainer.instance.inputType + " (buttons/tilt toggles " + settings.toggleControlTypeButton.isOn + "/" + settings.toggleControlTypeTilt.isOn + ")");
    }
}
