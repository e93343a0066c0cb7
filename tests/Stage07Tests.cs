/*
 * Builds stage 7 with four seats and four draggable chairs, then drives it through Engine. One
 * drag drops a chair away from the seats and must count nothing, then each chair is dragged onto
 * its own seat while the door stays shut until the last one lands. Each chair's
 * ChairN_homeposition component is wired by reflection, so the test depends on that component's
 * public field names and types.
 */
using System;
using UnityEngine;
using Xunit;

public class Stage07Tests
{
    /// <summary>
    /// Seat x positions shared by the seat boxes and the drag targets; chair i starts at x
    /// SeatX[i], y 700 and must land on seat i.
    /// </summary>
    static readonly float[] SeatX = { 62.07941f, 224.394f, 393.0193f, 559.5309f };
    static readonly Type[] Chair = { typeof(scool.men7.Chair1), typeof(scool.men7.Chair2), typeof(scool.men7.Chair3), typeof(scool.men7.Chair4) };
    static readonly Type[] Home = { typeof(scool.men7.Chair1_homeposition), typeof(scool.men7.Chair2_homeposition),
        typeof(scool.men7.Chair3_homeposition), typeof(scool.men7.Chair4_homeposition) };

    [Fact]
    public void FourChairsDraggedOntoTheSeatsUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        scool.men7.Manager manager = null;
        var chairs = new GameObject[4];
        Engine.Scene("7men", () =>
        {
            chain = new ClearChain(7);
            manager = Engine.Create("Manager", Vector3.zero, typeof(scool.men7.Manager)).GetComponent<scool.men7.Manager>();
            manager.Door = chain.door;
            var seats = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                seats[i] = SixToNineRoom.Box("Seat" + (i + 1), SeatX[i], 321.8472f, 80);
                seats[i].tag = "Chair" + (i + 1);
            }
            for (int i = 0; i < 4; i++)
            {
                // Each chair carries ChairN and ChairN_homeposition: its sprite, the four seats and the manager.
                chairs[i] = SixToNineRoom.Box("Chair" + (i + 1), SeatX[i], 700, 80, typeof(tk2dSprite), Chair[i], Home[i]);
                var home = chairs[i].GetComponent(Home[i]);
                // Fills every public field by its type. A tk2dSprite field gets the chair's own
                // sprite and a GameObject named Manager gets the manager. Any other GameObject
                // field picks its seat from the sixth character of its name, so a name whose index
                // 5 is '3' gives '3' - '1' = 2, which is seats[2].
                foreach (var f in home.GetType().GetFields())
                    if (f.FieldType == typeof(tk2dSprite)) f.SetValue(home, chairs[i].GetComponent<tk2dSprite>());
                    else if (f.FieldType == typeof(GameObject)) f.SetValue(home, f.Name == "Manager" ? manager.gameObject : seats[f.Name[5] - '1']);
            }
        });
        Engine.Frame();

        // Released away from the seats, a chair counts nothing and its sound stops.
        Assert.True(Engine.Drag(chairs[0], new Vector3(62, 850, 0)));
        Engine.Frames(2);
        Assert.Equal(0, manager.Clear_cnt);
        Assert.False(chairs[0].audio.isPlaying);

        // Chair 3 brushes the door on its way down: only the seats count.
        for (int i = 0; i < 4; i++)
        {
            Assert.False(chain.Opens());
            Assert.True(Engine.Drag(chairs[i], new Vector3(SeatX[i], 321.8472f, 0)));
            Engine.Frames(2);
            // The z of -2 is part of the expected position, so the chair must end exactly on its
            // seat and not merely near it.
            Assert.Equal(new Vector3(SeatX[i], 321.8472f, -2), chairs[i].transform.position);
            // A seated chair must refuse further taps.
            Assert.False(Engine.Tap(chairs[i]));
        }
        Assert.True(chain.Opens());
        // Clearing may lead to either scene name.
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "8men" });
        Assert.Empty(Engine.errors);
    }
}
