/*
 * In stage 5, four desks lie over the door's trigger collider. Each desk has its own Desk1 to
 * Desk4 script, linked to one shared scool.men5.Desk manager. The door unlocks only once all four
 * desks have been dragged off it.
 */
using UnityEngine;
using Xunit;

public class StageFiveTests
{
    [Fact]
    public void FourDesksDraggedOffTheDoorUnlockIt()
    {
        Engine.Reset();
        ClearChain chain = null;
        var desks = new GameObject[4];
        Engine.Scene("5men", () =>
        {
            chain = new ClearChain(5);
            chain.door.tag = "door5";
            chain.door.collider.isTrigger = true;
            ((BoxCollider)chain.door.collider).size = new Vector3(160, 240, 1);
            var manager = Engine.Create("Desk", Vector3.zero, typeof(scool.men5.Desk));
            manager.GetComponent<scool.men5.Desk>().Door = chain.door;
            for (int i = 0; i < 4; i++)
            {
                // Each desk type is found by name in scool.men5.Desk's assembly, and its Desk
                // field is set by reflection.
                var t = typeof(scool.men5.Desk).Assembly.GetType("scool.men5.Desk" + (i + 1));
                desks[i] = EarlyRoom.Boxed("Desk" + (i + 1), 420, 400 + 50 * i, -2 - i, 150, 60, t, typeof(AudioSource));
                t.GetField("Desk").SetValue(desks[i].GetComponent(t), manager);
            }
        });
        Engine.Frame();
        var away = new Vector3(120, 0, 0);
        for (int i = 0; i < 3; i++) Assert.True(Engine.Drag(desks[i], away));
        // Desk 3 dragged back over the door counts again, so the door stays locked until that desk
        // is moved off once more.
        Engine.Drag(desks[2], new Vector3(420, 0, 0)); // back over the door
        Engine.Drag(desks[3], away);
        // Desk 4 keeps its y of 550 and is now at z -5.
        Assert.Equal(new Vector3(120, 550, -5), desks[3].transform.position);
        Assert.False(chain.Opens());
        Engine.Drag(desks[2], away);
        Engine.Frame();
        Assert.True(chain.Opens());
    }
}
