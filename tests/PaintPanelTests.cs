/*
 * Checks the paint picker against red, green and blue slots, only red unlocked, rebuilt on a fresh
 * engine state before each test: one button per slot with its id, colour and lock icon, lock icons
 * that follow later unlocks, and one onActive report of the panel type in 59 frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Assets.Source.UI;
using Assets.Source.UI.Base;
using Assets.Source.UI.Components;
using Assets.Source.DataControl.CarsData.Components;

public class PaintPanelTests
{
    private PaintDataSlot[] slots;

    public PaintPanelTests()
    {
        EngineHost.Reset();
        slots = new PaintDataSlot[]
        {
            Scene.Slot(new Color(1f, 0f, 0f), true),
            Scene.Slot(new Color(0f, 1f, 0f), false),
            Scene.Slot(new Color(0f, 0f, 1f), false)
        };
        Scene.AddContainers(slots);
    }

    [Fact]
    public void SpawnsColouredButtonsAndLocksLockedSlots()
    {
        PaintPanel paintPanel = Scene.AddPaintPanel();
        EngineHost.RunFrame();

        Assert.Equal(3, paintPanel.transform.childCount);
        for (int i = 0; i < 3; i++)
        {
            GameObject button = paintPanel.transform.GetChild(i).gameObject;
            PaintButton paintButton = button.GetComponent<PaintButton>();
            // The buttons are expected under this name, not the template's PaintSlotButtonPrefab.
            Assert.Equal("PaintSlotButton", button.name);
            Assert.Equal(i, paintButton.slotID);
            Assert.Equal(slots[i].paintObject.garagePaintColor, paintButton.paintImage.color);
            Assert.Equal(!slots[i].paintSpecs.isUnlocked, paintButton.lockImage.activeSelf);
        }

        slots[1].paintSpecs.isUnlocked = true;
        // Ten frames are enough for the lock icons to catch up with the unlock; slot 2, still
        // locked, keeps its icon.
        for (int i = 0; i < 10; i++)
        {
            EngineHost.RunFrame();
        }
        Assert.False(paintPanel.transform.GetChild(1).GetComponent<PaintButton>().lockImage.activeSelf);
        Assert.True(paintPanel.transform.GetChild(2).GetComponent<PaintButton>().lockImage.activeSelf);
    }

    [Fact]
    public void ReportsTypeEveryThirtyFramesAndWarnsOnEnableWithoutListener()
    {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        PaintPanel paintPanel = Scene.AddPaintPanel();
        // The warning prints during AddPaintPanel, because OnEnable runs inside AddComponent
        // before any listener could be added.
        Assert.Contains("Warning: No listeners found for event 'onEnable'", log.ToString());

        int reports = 0;
        onPanel report = delegate(object val) { Assert.Equal("PAINT", val); reports++; };
        PaintPanel.onActive += report;
        for (int i = 0; i < 59; i++)
        {
            EngineHost.RunFrame();
        }
        // onActive is static, so the handler is removed to keep it out of later tests.
        PaintPanel.onActive -= report;
        Assert.Equal(1, reports);
    }
}
