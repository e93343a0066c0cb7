/*
 * Room builds stage 14 to 16 objects from a script type plus a tk2d sprite, renderer, collider and
 * audio source, each at a new x. It adds small extension helpers for setting fields by name and
 * tapping. Stage14Tests turns three dials, opens the switch cover, enters a wrong set of buttons
 * and then the right one, and checks that only the right set hides the kanji and unlocks the door.
 * Fields are set by reflection on their names, so the scripts must expose them as public fields.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using M13 = scool.men13;
using M14 = scool.men14;

/// <summary>Objects of stages 14 to 16 as their scenes hold them: a tk2d sprite with a collider and a sound, carrying a script.</summary>
static class Room
{
    /// <summary>
    /// Each object is placed 3 units right of the previous one, so no two share a spot.
    /// </summary>
    static float x;
    public static T Make<T>(string name, bool on = true) where T : Component { return (T)Make(typeof(T), name, on); }
    /// <summary>A script by its name under scool (e.g. "men14.Btn3").</summary>
    public static Component Make(string type, bool on = true) { return Make(typeof(Door).Assembly.GetType("scool." + type), type, on); }
    static Component Make(Type t, string name, bool on)
    {
        // Distinct drops a repeat when the script type is already one of the standard components,
        // as with Make<tk2dSprite>.
        var go = Engine.Create(name, new Vector3(x += 3, 0, 0), new[] { t, typeof(tk2dSprite), typeof(Renderer), typeof(BoxCollider), typeof(AudioSource) }.Distinct().ToArray());
        go.collider.enabled = on;
        return go.GetComponent(t);
    }
    /// <summary>
    /// Returns the component so calls can chain, as in the button setup below.
    /// </summary>
    public static Component Set(this Component c, string field, object v) { c.GetType().GetField(field).SetValue(c, v); return c; }
    public static tk2dSprite Sp(this Component c) { return c.GetComponent<tk2dSprite>(); }
    public static bool Tap(this Component c, string message = null) { return Engine.Tap(c.gameObject, message); }
}

public class Stage14Tests
{
    [Fact]
    public void ButtonsOneTwoEightTenAndEnterUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        M14.Switch_up cover = null; M14.Switch_up_return panel = null; M14.Btn_enter enter = null; tk2dSprite kanzi = null;
        var btn = new Component[11]; Component[] dials = null;
        Engine.Scene("14men", () =>
        {
            chain = new ClearChain(14);
            kanzi = Room.Make<tk2dSprite>("Door_kanzi");
            panel = Room.Make<M14.Switch_up_return>("Switch_up_return");
            panel.Door_kanzi = kanzi;
            cover = Room.Make<M14.Switch_up>("Switch_up");
            cover.Switch_upSprite = panel.Sp();
            enter = Room.Make<M14.Btn_enter>("Btn_enter");
            enter.Door = chain.door; enter.Switch_up_return = panel.gameObject;
            for (int i = 1; i <= 10; i++)
            {
                btn[i] = Room.Make("men14.Btn" + i);
                // Each button gets its own sprite, the Enter sprite, and Btn_flg set to true.
                btn[i].Set("Btn" + i + "Sprite", btn[i].Sp()).Set("Btn_enterSprite", enter.Sp()).Set("Btn_flg", true);
            }
            var manager = Room.Make<M13.Manager>("Manager");
            dials = new[] { "Circle", "Square", "Triangle" }.Select(n =>
            {
                var d = Room.Make("men14." + n + "_change");
                return d.Set(n + "_changeSprite", d.Sp()).Set("Manager", manager.gameObject);
            }).ToArray();
        });
        Engine.Frame();
        // The dials turn to 1, 2 and 3: their messages reach scool.men13.Manager.
        for (int d = 0; d < 3; d++) for (int k = 0; k <= d; k++) Assert.True(dials[d].Tap());

        Assert.True(cover.Tap());
        // After half a second the panel must be at x 320.
        Engine.Seconds(0.5f);
        Assert.Equal(320, panel.transform.position.x);
        // Wrong: 3 is on beside 1, 2, 8 and 10; Enter keeps the door shut and the kanji in place.
        foreach (var i in new[] { 1, 2, 3, 8, 10 }) Assert.True(btn[i].Tap("MouseDown"));
        Assert.True(enter.Tap("MouseDown"));
        Assert.True(panel.Tap());
        Assert.True(kanzi.renderer.enabled);
        Assert.False(chain.Opens());

        Assert.True(cover.Tap());
        Engine.Seconds(0.5f);
        // Tapping button 3 again turns it off, shown by btn_3_off.
        Assert.True(btn[3].Tap("MouseDown"));
        Assert.Equal("btn_3_off", btn[3].Sp().spriteName);
        Assert.True(enter.Tap("MouseDown"));
        // With only 1, 2, 8 and 10 on, tapping the panel after Enter hides the kanji and the door
        // opens.
        Assert.True(panel.Tap());
        Assert.False(kanzi.renderer.enabled);
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
