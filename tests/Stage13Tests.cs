/*
 * Plays stage 13. Two notes, one hidden under a chair, are combined into a memo close-up, and then
 * the box opens. Three shapes dragged onto their matching slots unlock the door, and taking one
 * out locks it again. Slots and shapes are parented to the box close-up, so they move with it when
 * it opens. Each slot's Answer component gets its shapes and the return sprite by reflection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage13Tests
{
    ClearChain chain;
    scool.men13.Manager m;
    scool.men13.Memo_left_s left;
    scool.men13.Memo_right_s right;
    scool.men13.Chair chair;
    scool.men13.Box_up boxS;
    scool.men13.Return_box_up box;
    [Fact]
    public void NotesCombinedAndThreeShapesInTheirSlotsUnlockTheDoor()
    {
        Engine.Reset();
        var shapes = new GameObject[3];
        var slots = new GameObject[3];
        Engine.Scene("13men", () =>
        {
            chain = new ClearChain(13);
            m = MidRoom.Add<scool.men13.Manager>("Manager", 0, 0);
            m.Memo_upSprite = MidRoom.Sprite("Memo_up", -550, 230, true);
            // The memo close-up's collider starts off; combining the notes brings it to (320, 230,
            // -20).
            m.Memo_upSprite.collider.enabled = false;
            m.Memo_left_upSprite = MidRoom.Sprite("Memo_left_up");
            m.Memo_right_upSprite = MidRoom.Sprite("Memo_right_up");
            left = MidRoom.Add<scool.men13.Memo_left_s>("Memo_left_s", 100, 400, typeof(tk2dSprite));
            right = MidRoom.Add<scool.men13.Memo_right_s>("Memo_right_s", 466, 200, typeof(tk2dSprite), typeof(Renderer));
            // The right note starts hidden and untappable; tapping the chair is expected to make
            // it reachable.
            right.collider.enabled = right.renderer.enabled = false;
            chair = MidRoom.Add<scool.men13.Chair>("Chair3", 466, 269, typeof(tk2dSprite));
            chair.Chair3Sprite = chair.GetComponent<tk2dSprite>();
            chair.Memo_right_sSprite = right.GetComponent<tk2dSprite>();
            left.Manager = right.Manager = m.gameObject;
            left.ItemFocus = right.ItemFocus = MidRoom.Sprite("ItemFocus").gameObject;
            right.Chair3 = chair.gameObject;
            boxS = MidRoom.Add<scool.men13.Box_up>("Box_s", 320, 150, typeof(tk2dSprite));
            boxS.collider.enabled = false;
            m.Box_sSprite = boxS.GetComponent<tk2dSprite>();
            boxS.Memo_left_s = left.GetComponent<tk2dSprite>();
            boxS.Memo_right_s = right.GetComponent<tk2dSprite>();
            // The box close-up (open at 320,230,-20) holds the slots and shapes.
            box = MidRoom.Add<scool.men13.Return_box_up>("Box_up", -550, 230, typeof(tk2dSprite));
            box.collider.enabled = false;
            // The box close-up starts at z 10, behind the scene.
            box.transform.position = new Vector3(-550, 230, 10);
            boxS.Box_upSprite = box.GetComponent<tk2dSprite>();
            box.Door = chain.door; box.Box_sSprite = boxS.gameObject;
            var answers = new[] { typeof(scool.men13.Answer1), typeof(scool.men13.Answer2), typeof(scool.men13.Answer3) };
            var pieces = new[] { typeof(scool.men13.Circle_true), typeof(scool.men13.Square_true), typeof(scool.men13.Triangle_true) };
            // The -870 below matches the box's move from x -550 to 320 (a shift of 870), so after
            // opening, slot 1 sits at x 265 and slot 2 at x 376.
            float[] sx = { 265, 376, 159 }, sy = { 460, 572, 570 }, px = { 265, 440, 100 };
            for (int i = 0; i < 3; i++)
            {
                slots[i] = Engine.Create("Answer" + (i + 1), new Vector3(sx[i] - 870, sy[i], 8), answers[i], typeof(BoxCollider));
                shapes[i] = Engine.Create(pieces[i].Name, new Vector3(px[i] - 870, 300, 8), pieces[i], typeof(tk2dSprite), typeof(BoxCollider), typeof(AudioSource));
                // Tags true1 to true3 match each shape to its slot.
                shapes[i].tag = "true" + (i + 1);
                slots[i].transform.parent = shapes[i].transform.parent = box.transform;
                ((BoxCollider)slots[i].collider).isTrigger = true;
                ((BoxCollider)slots[i].collider).size = ((BoxCollider)shapes[i].collider).size = new Vector3(80, 80, 1);
            }
            // Every Answer gets all three shapes in True1 to True3, with the fifth character
            // picking the shape ("True2"[4] is '2', giving shapes[1]), and the box close-up sprite
            // in Return_btn_btxSprite.
            foreach (var a in slots.Select((s, i) => s.GetComponent(answers[i])))
                foreach (var f in new[] { "True1", "True2", "True3", "Return_btn_btxSprite" })
                    a.GetType().GetField(f).SetValue(a, f[0] == 'R' ? (object)boxS.Box_upSprite : shapes[f[4] - '1']);
        });
        Engine.Frame();

        // Both notes: the left one lies about, the right one under the chair.
        Assert.False(MidRoom.Tap(boxS));
        MidRoom.Tap(left);
        // The right note refuses taps until the chair has been tapped.
        Assert.False(MidRoom.Tap(right));
        MidRoom.Tap(chair);
        MidRoom.Tap(right);
        Assert.Equal(new Vector3(274, 115, -11), right.transform.position);
        // Tapping the left note and then the right one combines them into the memo close-up.
        MidRoom.Tap(left);
        MidRoom.Tap(right);
        Assert.Equal(new Vector3(320, 230, -20), m.Memo_upSprite.transform.position);
        Engine.Seconds(1);

        // The box opens; each shape dragged onto its slot snaps there.
        Assert.True(MidRoom.Tap(boxS));
        for (int i = 0; i < 3; i++)
        {
            // Each drop must snap the shape exactly onto its slot, and only the third one unlocks
            // the door.
            Assert.True(Engine.Drag(shapes[i], slots[i].transform.position, 20));
            Engine.Seconds(0.3f);
            Assert.Equal(slots[i].transform.position, shapes[i].transform.position);
            Assert.Equal(i == 2, chain.door.GetComponent<Door>().ClearFLG);
        }

        // A shape taken out of its slot locks the door again; put back, it unlocks it.
        Engine.Drag(shapes[1], new Vector3(500, 300, 0));
        Engine.Frame();
        Assert.False(chain.Opens());
        Engine.Drag(shapes[1], slots[1].transform.position);
        Engine.Seconds(0.3f);
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
