/*
 * LateScene holds the scene building shared by stages 17 to 19. Fill gives every still-empty
 * public sprite, object or clip field a stand-alone object or clip named after the field, and
 * Buttons turns a tap on the scene's receiver into an assert. The stage 17 test wires only the
 * bottle, cupboard, paper half and door by hand before Fill supplies the rest. It then walks the
 * item steps with timed waits and enters a key code twice. The first code leaves the door locked
 * and the second opens it, after which the next level is loaded.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Scene building shared by stages 17 to 19.</summary>
static class LateScene
{
    /// <summary>Wires every public sprite, object and clip field still empty to an object (a sprite that takes
    /// taps) or clip of its own, named after the field, as the scene's Inspector does.</summary>
    public static void Fill(Component script)
    {
        // GetFields returns only public fields. A field that is already set is skipped, so any
        // wiring done before Fill is kept, which means Fill must run after it. Fields of any other
        // type are left as they are.
        foreach (var f in script.GetType().GetFields())
        {
            if (f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(tk2dSprite))
            {
                // Each new object sits at the origin with a renderer, a sprite and a box collider,
                // so it can be tapped. A GameObject field gets the object and a tk2dSprite field
                // gets its sprite.
                var s = Engine.Create(f.Name, Vector3.zero, typeof(Renderer), typeof(tk2dSprite), typeof(BoxCollider)).GetComponent<tk2dSprite>();
                f.SetValue(script, f.FieldType == typeof(GameObject) ? (object)s.gameObject : s);
            }
        }
    }

    /// <summary>The scene's buttons: each tap sends its message to the object.</summary>
    public static Action<string> Buttons(GameObject to) { return m => Assert.True(Engine.Tap(to, m)); }
}

public class Stage17Tests
{
    [Fact]
    public void BottleBeakerPapersAndILoveYouOnTheKeyLockUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        GameObject m = null, cupboard = null, bottle = null, half = null;
        ItemMaster im = null;
        Engine.Scene("17men", () =>
        {
            chain = new ClearChain(17);
            m = Engine.Create("ItemMaster", Vector3.zero, typeof(ItemMaster), typeof(AudioSource), typeof(BoxCollider));
            im = m.GetComponent<ItemMaster>();
            bottle = Engine.Create("Bottle", new Vector3(100, 300, 0), typeof(tk2dSprite), typeof(scool.men17.Bottole), typeof(BoxCollider));
            // The bottle starts with its collider off. Only the cupboard tap, followed by half a
            // second, lets it take a tap.
            bottle.collider.enabled = false;
            bottle.GetComponent<scool.men17.Bottole>().ItemMaster = m;
            cupboard = Engine.Create("TopDoorRight", new Vector3(100, 300, -1), typeof(scool.men17.TopDoorRight), typeof(AudioSource), typeof(BoxCollider));
            cupboard.GetComponent<scool.men17.TopDoorRight>().Bottole = bottle;
            half = Engine.Create("PaperHalf", new Vector3(336, 557, -7), typeof(tk2dSprite), typeof(PaperHalf), typeof(BoxCollider));
            half.collider.enabled = false;
            half.GetComponent<PaperHalf>().ItemMaster = m;
            im.Bottle = bottle; im.Door = chain.door; im.PaperHalf = half.GetComponent<tk2dSprite>();
            LateScene.Fill(im);
        });
        var tap = LateScene.Buttons(m);
        Engine.Frame();
        Assert.False(Engine.Tap(bottle));
        Assert.True(Engine.Tap(cupboard));
        Engine.Seconds(0.5f);
        Assert.True(Engine.Tap(bottle));
        // The first accepted bottle tap moves it to (274, 120, -11), which is the spot the green
        // paper later takes.
        Assert.Equal(new Vector3(274, 120, -11), bottle.transform.position);
        Assert.True(Engine.Tap(bottle));
        tap("BeakerOnMouseDown");
        tap("BottleUse");
        Engine.Seconds(2);
        Assert.Equal("beaker_02_s", im.Beaker.spriteName);
        // A UnityEngine.Object converts to false once it is destroyed, so this checks that the
        // bottle is gone after use.
        Assert.False(bottle);
        tap("Paper_red_sOnMouseDown");
        tap("Paper_red_sOnMouseDown");
        // After two taps on the red paper, the paper half still refuses a tap until BottleUse has
        // run and 2.1 seconds have passed.
        Assert.False(Engine.Tap(half));
        tap("BottleUse");
        Engine.Seconds(2.1f);
        Assert.True(Engine.Tap(half));
        Assert.Equal(new Vector3(274, 120, -11), im.Paper_green_s.transform.position);
        tap("KeyLockObjOnMouseDown");
        tap("Paper_green_sOnMouseDown");
        tap("KeyLockUpOnMouseDown");
        // The lamp sprite becomes lamp_open at once, and the key buttons reach their local
        // position 2.1 seconds later.
        Assert.Equal("lamp_open", im.Lamp_off.spriteName);
        Engine.Seconds(2.1f);
        Assert.Equal(new Vector3(-11, 22, -11), im.KeyBtnObj.transform.localPosition);

        // I LOVE YOU, with a D too: Enter leaves the door locked until the D is off again.
        foreach (var k in new[] { 2, 4, 5, 7, 10, 11, 12, 13, 1 }) tap("KeyBtn" + k + "Down");
        tap("KeyBtnEnterDown");
        Assert.False(chain.Opens());
        // No key is retyped after the failed Enter. One more KeyBtn1 press followed by Enter opens
        // the door and turns off the key lock's collider.
        tap("KeyBtn1Down");
        tap("KeyBtnEnterDown");
        Assert.False(im.KeyLockObj.collider.enabled);
        Assert.True(chain.Opens());
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "18men" });
        Assert.Empty(Engine.errors);
    }
}
