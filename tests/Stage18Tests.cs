/*
 * Each stage 18 test builds a fresh scene around one manager. The manager receives every button
 * message, and Fill supplies its remaining fields. One test enters the door code. The other
 * charges a battery, powers the projector and light, and spreads two fingers to move the four hint
 * sprites into place.
 */
using UnityEngine;
using Xunit;

public class Stage18Tests
{
    ClearChain chain;
    obake.men18.Manager m;

    void Build()
    {
        Engine.Reset();
        Engine.Scene("18men", () =>
        {
            chain = new ClearChain(18);
            m = Engine.Create("Manager", Vector3.zero, typeof(obake.men18.Manager), typeof(AudioSource), typeof(BoxCollider)).GetComponent<obake.men18.Manager>();
            m.Door = chain.door;
            // Both battery fields get the same object before Fill runs, so Fill leaves them alone.
            m.Battery_itemChage_tool = m.Battery_itemCharge_tool = Engine.Create("ChargedBattery", Vector3.zero);
            LateScene.Fill(m);
            // The hint sprites exist only once Fill has made them, so they are hidden after it.
            // The pinch test then expects Pinchi1 to show after the light.
            foreach (var p in new[] { m.Pinchi1, m.Pinchi2, m.Pinchi3, m.Pinchi4 }) p.renderer.enabled = false;
        });
        Engine.Frame();
    }

    [Fact]
    public void Code2368AndEnterUnlockTheDoor()
    {
        Build();
        var tap = LateScene.Buttons(m.gameObject);
        tap("DoorDumyOnMouseDown");
        // No digit is retyped after the failed Enter: adding 8 to the 2, 3 and 6 already entered
        // completes 2368.
        foreach (var n in new[] { 2, 3, 6 }) tap("Btn" + n + "MouseDown");
        tap("EnterMouseDown");
        Assert.False(chain.Opens());
        tap("Btn8MouseDown");
        tap("EnterMouseDown");
        Assert.False(m.DoorDumy.collider.enabled);
        Assert.True(chain.Opens());
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "19men" });
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void ChargedBatteryProjectorAndLightLetAPinchMoveTheHints()
    {
        Build();
        var tap = LateScene.Buttons(m.gameObject);
        tap("Toray_01OnMouseDown");
        tap("Battery_item_toolOnMouseDown");
        tap("ChargemchnOnMouseDown");
        tap("Battery_ObjOnMouseDown");
        int presses = 0;
        // Presses alternate between left on an even count and right on an odd one, 15 frames
        // apart, until ChargeBtnLeft's collider turns off. The cap of 40 ends the loop if that
        // never happens, and exactly 30 presses (15 each side) are expected.
        while (m.ChargeBtnLeft.collider.enabled && presses < 40)
        {
            tap(presses++ % 2 == 0 ? "ChargeBtnLeftOnMouseDown" : "ChargeBtnRightOnMouseDown");
            Engine.Frames(15);
        }
        Assert.Equal(30, presses);
        tap("Battery_ObjOnMouseDown");
        tap("Battery_item_toolOnMouseDown");
        tap("Planetarium_sOnMouseDown");
        Assert.Equal("projecter_on", m.Planetarium_s.spriteName);
        tap("LightOnMouseDown");
        Assert.True(m.Pinchi1.renderer.enabled);
        // Two fingers 200 apart on y move in opposite y directions for one frame. The touches are
        // then cleared and 1.1 seconds pass before the hint positions are read.
        Engine.SetTouches(Engine.Finger(0, 320, 300, TouchPhase.Moved, 0, -20), Engine.Finger(1, 320, 500, TouchPhase.Moved, 0, 20));
        Engine.Frame();
        Engine.SetTouches();
        Engine.Seconds(1.1f);
        Assert.Equal(new Vector3(-154, 186, -8), m.Pinchi1.transform.localPosition);
        Assert.Equal(new Vector3(-63, 160, -8), m.Pinchi2.transform.localPosition);
        Assert.Equal(new Vector3(1.5f, 189, -8), m.Pinchi3.transform.localPosition);
        Assert.Equal(new Vector3(77, 191, -8), m.Pinchi4.transform.localPosition);
        Assert.Empty(Engine.errors);
    }
}
