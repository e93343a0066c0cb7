/*
 * In stage 2 the key stays hidden, with its collider off, until the chair is tapped; that tap
 * swaps the chair's sprite and enables the key. The key must then be focused before the door will
 * take it. EarlyRoom.Boxed builds objects with a sized collider for the stage 2 to 5 tests.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene pieces of stages 2 to 5.</summary>
static class EarlyRoom
{
    /// <summary>An object with a box collider the size of its sprite.</summary>
    public static GameObject Boxed(string name, float x, float y, float z, float w, float h, params System.Type[] scripts)
    {
        var go = Engine.Create(name, new Vector3(x, y, z), scripts);
        // The collider is sized to the given width and height, with depth 1, so taps hit the
        // sprite's area.
        go.AddComponent<BoxCollider>().size = new Vector3(w, h, 1);
        return go;
    }
}

public class StageTwoTests
{
    [Fact]
    public void TheChairHidesTheKeyThatOpensTheDoorWhenFocused()
    {
        Engine.Reset();
        ClearChain chain = null;
        GameObject chair = null, key = null;
        Engine.Scene("2men", () =>
        {
            chain = new ClearChain(2);
            var focus = Engine.Create("ItemFocus", new Vector3(273, 114, 0), typeof(tk2dSprite));
            key = EarlyRoom.Boxed("Key", 150, 200, -1, 40, 20, typeof(Key), typeof(AudioSource));
            key.collider.enabled = false;
            chair = EarlyRoom.Boxed("Chair", 150, 220, -2, 120, 160, typeof(tk2dSprite), typeof(Chair2), typeof(AudioSource));
            chair.GetComponent<Chair2>().Key = key;
            var k = key.GetComponent<Key>();
            k.ItemFocus = focus; k.Door = chain.door;
            var d = chain.door.GetComponent<Door>();
            d.UsedItem = key; d.ItemFocus = focus;
        });
        Engine.Frame();
        // Before the chair is moved, the key ignores taps.
        Assert.False(Engine.Tap(key));
        Assert.True(Engine.Tap(chair));
        Assert.Equal("chair_02", chair.GetComponent<tk2dSprite>().spriteName);
        Assert.False(Engine.Tap(chair));
        Assert.True(Engine.Tap(key));
        // The first key tap moves it to about ItemFocus's spot at z -11, in front of the room.
        Assert.Equal(new Vector3(274, 120, -11), key.transform.position);
        Engine.Tap(key);
        Engine.Tap(key); // the third tap unfocuses it
        Assert.False(chain.Opens());
        // A fourth tap focuses the key again, so the door opens and the key object is removed.
        Engine.Tap(key);
        Assert.True(chain.Opens());
        Assert.Null(GameObject.Find("Key"));
    }
}
