/*
 * Tests the shop scripts: SelectItemShop slots whose names pick the weapon or item and its index,
 * InfoMotor with its ShopButtonScrip buy buttons, and the rotating shop light. Slot builds each
 * slot with every control hidden, so any control visible after a frame or call was shown by the
 * script. Buy state lives in the static MotoState arrays and flags that Scene resets.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
    // A shop slot with its two buy buttons and equip sprite, all hidden until the slot sets them.
    static SelectItemShop Slot(string name)
    {
        SelectItemShop slot = Make<SelectItemShop>(name);
        slot.btBuy1 = new GameObject("btBuy1");
        slot.btBuy2 = new GameObject("btBuy2");
        slot.spEquip = Make<dfSprite>("spEquip").gameObject;
        slot.btBuy1.SetActive(false);
        slot.btBuy2.SetActive(false);
        slot.spEquip.SetActive(false);
        return slot;
    }

    static void Shows(bool bought, SelectItemShop slot)
    {
        // A bought slot shows only its equip sprite; an unbought one shows only its two buy
        // buttons.
        Assert.Equal(!bought, slot.btBuy1.activeSelf);
        Assert.Equal(!bought, slot.btBuy2.activeSelf);
        Assert.Equal(bought, slot.spEquip.activeSelf);
    }

    static string Sprite(SelectItemShop slot) { return slot.spEquip.GetComponent<dfSprite>().SpriteName; }

    [Fact]
    public void ShopSlotShowsBuyButtonsOrEquipSpriteFromItsNameAndMotoState()
    {
        // Slot number N reads index N - 1, so cold2 and cold3 are bought, and cold2, matching
        // state_coldWeapon 2, is the equipped one.
        MotoState.buyColdWeapon[1] = MotoState.buyColdWeapon[2] = true;
        MotoState.state_coldWeapon = 2;
        MotoState.itemNitro = true;
        SelectItemShop cold2 = Slot("cold2"), cold3 = Slot("cold3"), hot3 = Slot("hot3"), item1 = Slot("Item1"), kept = Slot("cold2");
        // A slot with show already true is left as built on the frame: nothing shown and no sprite
        // name.
        kept.show = true;
        Engine.Frame(0.1f);
        Shows(true, cold2);
        Assert.Equal("nut-equip", Sprite(cold2));
        Shows(true, cold3);
        Assert.Equal("nut-equip-white", Sprite(cold3));
        Shows(false, hot3);
        Shows(true, item1);
        Assert.True(item1.equip);
        Assert.Equal("nut-equip", Sprite(item1));
        Assert.False(kept.btBuy1.activeSelf || kept.btBuy2.activeSelf || kept.spEquip.activeSelf);
        Assert.Null(Sprite(kept));
    }

    [Fact]
    public void SetBuyRecordsWeaponsOnlyAndSetEquipSwapsTheSprite()
    {
        SelectItemShop hot1 = Slot("hot1"), item2 = Slot("Item2");
        Engine.Frame(0.1f);
        hot1.SetBuy();
        // hot1 records index 0 of buyHotWeapon.
        Assert.Equal(new[] { true, false, false, false }, MotoState.buyHotWeapon);
        Shows(true, hot1);
        // An item slot shows as bought but sets no MotoState flag or array.
        item2.SetBuy();
        Shows(true, item2);
        Assert.Equal(new[] { true, false, false, false }, MotoState.buyHotWeapon);
        Assert.DoesNotContain(true, MotoState.buyColdWeapon);
        Assert.False(MotoState.itemBlood);
        hot1.SetEquip(true);
        Assert.Equal("nut-equip", Sprite(hot1));
        hot1.SetEquip(false);
        Assert.Equal("nut-equip-white", Sprite(hot1));
    }

    [Fact]
    public void BuyButtonsMarkTheSelectedBikeBoughtAndRefreshTheInfoPanel()
    {
        InfoMotor info = Make<InfoMotor>("InfoMotor");
        dfControl muatien = Make<dfControl>("Muatien", info.gameObject), muavang = Make<dfControl>("Muavang", info.gameObject);
        dfControl back = Make<dfControl>("Back", info.gameObject);
        muatien.gameObject.AddComponent<ShopButtonScrip>();
        muavang.gameObject.AddComponent<ShopButtonScrip>();
        MotoState.state_moto = 3;
        Engine.Frame(0.1f);
        // state_moto 3 selects buyMoto[2], still false, so both buy buttons show.
        Assert.True(muatien.gameObject.activeSelf && muavang.gameObject.activeSelf);

        MouseEventHandler onClick = muatien.GetComponent<ShopButtonScrip>().OnClick;
        onClick(muatien, new dfMouseEventArgs());
        Assert.True(MotoState.buyMoto[2]);
        Assert.False(muatien.gameObject.activeSelf || muavang.gameObject.activeSelf);

        MotoState.state_moto = 5;
        info.GetInfo(5);
        Assert.True(muatien.gameObject.activeSelf && muavang.gameObject.activeSelf);
        onClick = muavang.GetComponent<ShopButtonScrip>().OnClick;
        // The handler acts on the control it is passed: clicked with Back it buys nothing and
        // hides nothing.
        onClick(back, new dfMouseEventArgs());
        Assert.False(MotoState.buyMoto[4]);
        Assert.True(muavang.gameObject.activeSelf);
        onClick(muavang, new dfMouseEventArgs());
        Assert.Equal(new[] { false, false, true, false, true, false }, MotoState.buyMoto);
        Assert.False(muatien.gameObject.activeSelf || muavang.gameObject.activeSelf);
        // Back stays visible after a purchase.
        Assert.True(back.gameObject.activeSelf);
    }

    [Fact]
    public void ShopLightTurnsTenDegreesASecondAboutItsOwnY()
    {
        XoayAnhsangShop light = Make<XoayAnhsangShop>("Light");
        light.transform.rotation = Quaternion.Euler(0, 0, 90);
        // The four frames add up to 2 seconds, so 20 degrees.
        foreach (float deltaTime in new[] { 0.5f, 0.3f, 0.7f, 0.5f }) Engine.Frame(deltaTime);
        // Right-multiplying applies the turn about the light's own tilted y axis, not the world
        // one.
        Quaternion expected = Quaternion.Euler(0, 0, 90) * Quaternion.Euler(0, 20, 0);
        Near(expected * Vector3.forward, light.transform.forward);
        Near(expected * Vector3.up, light.transform.up);
    }
}
