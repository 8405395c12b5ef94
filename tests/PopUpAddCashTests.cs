/*
 * Checks the add-cash message against 320 saved cash and 2 diamonds: each shortfall is named, e.g.
 * 900 cash and 10 diamonds give 580 and 8 more, and enough of both gives an empty text.
 */
using UnityEngine;
using Xunit;
using Assets.Source.UI;

public class PopUpAddCashTests
{
    [Fact]
    public void MessageNamesWhatIsShort()
    {
        EngineHost.Reset();
        // Adds the containers, among them the profile one that reads the saved amounts; no paint
        // slots are needed.
        Scene.AddContainers(new Assets.Source.DataControl.CarsData.Components.PaintDataSlot[0]);
        PlayerPrefs.SetInt("userCash", 320);
        PlayerPrefs.SetInt("userDiamonds", 2);
        PopUpAddCash addCash = Scene.AddCashPopUp();

        addCash.setPanelData(500, 0);
        Assert.Equal("You need <size=25><color=red>180</color></size> more cash for this.", addCash.popUpMessageText.text);
        addCash.setPanelData(0, 5);
        Assert.Equal("You need <size=25><color=red>3</color></size> more diamonds for this.", addCash.popUpMessageText.text);
        addCash.setPanelData(900, 10);
        Assert.Equal("You need <size=25><color=red>580</color></size> more cash and <size=25><color=red>8</color></size> more diamonds for this.", addCash.popUpMessageText.text);
        addCash.setPanelData(320, 2);
        Assert.Equal("", addCash.popUpMessageText.text);
    }
}
