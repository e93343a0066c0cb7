/*
 * In stage 3 the desk's collider covers the door, so a tap at the door hits the desk. Tilting the
 * device slides the desk aside, after which DoorMove reaches the door and the clear object's
 * collider becomes enabled.
 */
using UnityEngine;
using Xunit;

public class StageThreeTests
{
    [Fact]
    public void TiltingSlidesTheDeskOffTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        GameObject desk = null;
        var doorAt = new Vector3(320, 150, 0);
        Engine.Scene("3men", () =>
        {
            chain = new ClearChain(3);
            chain.door.transform.position = doorAt;
            chain.clearObj.transform.position = doorAt + new Vector3(0, 0, 1);
            chain.door.GetComponent<Door>().ClearFLG = true; // preset in the scene
            desk = EarlyRoom.Boxed("Desk", 320, 11, -2, 300, 260, typeof(tk2dSprite), typeof(scool.men3.Desk));
            ((BoxCollider)desk.collider).center = new Vector3(0, 120, 0);
        });
        // No accelerometer events (a desktop): the desk stays and nothing throws.
        Engine.Frame();
        Assert.Empty(Engine.errors);
        // A tilt of x 0.5 leaves the desk at 320 after a second.
        Engine.Tilt(0.5f, 0, -0.8f);
        Engine.Seconds(1);
        Assert.Equal(320, desk.transform.position.x);
        Assert.Equal(desk, Engine.TapAt(doorAt)); // the desk takes the tap
        // A tilt of x 1 slides the desk 250 to the right, to x 570, which clears the door.
        Engine.Tilt(1, 0, 0);
        Engine.Seconds(1);
        Assert.Equal(570, desk.transform.position.x);
        Assert.Equal(chain.door, Engine.TapAt(doorAt, "DoorMove"));
        Engine.Seconds(0.5f);
        Assert.True(chain.clearObj.collider.enabled);
        Assert.Empty(Engine.errors);
    }
}
