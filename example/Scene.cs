// Plays the engine's part: builds the objects that the garage and menu scene would hold, with the fields an
// editor would set.
using UnityEngine;
using UnityEngine.UI;
using Assets.Source.UI;
using Assets.Source.UI.Components;
using Assets.Source.DataControl.CarsData.Components;
using Assets.Source.DataControl.VehiclesData;
using Assets.Source.DataControl.UI;
using Assets.Source.DataControl.SettingsData;
using Assets.Source.DataControl.Profile;

public static class Scene
{
    /// <summary>
    /// Builds a slot with its own specs and paint object, so no two slots share state.
    /// </summary>
    public static PaintDataSlot Slot(Color color, bool unlocked)
    {
        PaintDataSlot slot = new PaintDataSlot();
        slot.paintSpecs = new PaintSpecifications();
        slot.paintSpecs.isUnlocked = unlocked;
        slot.paintObject = new PaintObject();
        slot.paintObject.garagePaintColor = color;
        return slot;
    }

    /// <summary>
    /// The data containers, each setting its instance as it wakes.
    /// </summary>
    public static void AddContainers(PaintDataSlot[] paintDataSlots)
    {
        GameObject data = new GameObject("DataContainers");
        // The object is active, so each AddComponent runs that container's Awake at once and its
        // instance is set before this method returns.
        data.AddComponent<SettingsDataContainer>();
        data.AddComponent<ProfileDataContainer>();
        // The slots are assigned after Awake has run, so only later calls see them.
        data.AddComponent<CarsResourcesContainer>().paintDataSlots = paintDataSlots;

        // The template stays an active root object; Instantiate copies it with its Lock and Paint
        // children and points the copy's lockImage and paintImage at the copy's own children.
        GameObject button = new GameObject("PaintSlotButtonPrefab");
        button.AddComponent<Button>();
        PaintButton paintButton = button.AddComponent<PaintButton>();
        paintButton.lockImage = AddChild<Image>(button, "Lock").gameObject;
        paintButton.paintImage = AddChild<Image>(button, "Paint");
        data.AddComponent<UiDataContainer>().paintSlotButton = button;
    }

    public static PaintPanel AddPaintPanel()
    {
        // Awake and OnEnable run inside AddComponent, before the fields below are set; Start, on
        // the next RunFrame, is the first message that sees them.
        PaintPanel paintPanel = new GameObject("PaintPanel").AddComponent<PaintPanel>();
        paintPanel.useSpawnButtons = true;
        paintPanel.useUpdateLockedButton = true;
        paintPanel.panelType = "PAINT";
        return paintPanel;
    }

    public static SettingsPanel AddSettingsPanel()
    {
        GameObject panel = new GameObject("SettingsPanel");
        // The panel stays inactive while its references are wired, so SetActive(true) at the end
        // runs Awake and OnEnable with every field already set.
        panel.SetActive(false);
        SettingsPanel settings = panel.AddComponent<SettingsPanel>();
        settings.settingsPanel = panel;
        settings.musicLevelSlider = AddChild<Slider>(panel, "Music");
        settings.soundLevelSlider = AddChild<Slider>(panel, "SoundFx");
        settings.toggleControlTypeButton = AddChild<Toggle>(panel, "Buttons");
        settings.toggleControlTypeTilt = AddChild<Toggle>(panel, "Tilt");
        settings.toggleGFXQualityLow = AddChild<Toggle>(panel, "Low");
        settings.toggleGFXQualityMedium = AddChild<Toggle>(panel, "Medium");
        settings.toggleGFXQualityHigh = AddChild<Toggle>(panel, "High");
        // A root object of its own, outside the panel, and active as created.
        settings.applyChangesPanel = new GameObject("ApplyChanges");
        panel.SetActive(true);
        return settings;
    }

    public static PopUpAddCash AddCashPopUp()
    {
        GameObject popUp = new GameObject("PopUpAddCash");
        PopUpAddCash addCash = popUp.AddComponent<PopUpAddCash>();
        addCash.popUpMessageText = AddChild<Text>(popUp, "Message");
        addCash.confirmButton = AddChild<Button>(popUp, "Confirm");
        return addCash;
    }

    static T AddChild<T>(GameObject parent, string name) where T : Component, new()
    {
        // The child is parented before its component is added, so the component wakes already
        // under the parent.
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }
}
