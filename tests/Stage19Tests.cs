/*
 * Tests stage 19's dial lock and its bone slot on a scene rebuilt for each test. Door19 and the
 * manager get their clips and remaining objects from Fill. Btn1 to Btn6 and the enter button are
 * made by reflection and wired to the manager. The dial test enters a wrong code and then the
 * right one, and shows that the door opens only after a later tilt. The bone test checks the order
 * of taps that places the bone in its slot.
 */
using UnityEngine;
using Xunit;

public class Stage19Tests
{
    ClearChain chain;
    scool.men19.Manager m;
    GameObject bone, slot, view, enter;
    readonly GameObject[] dials = new GameObject[7];

    void Build()
    {
        Engine.Reset();
        Engine.Scene("19men", () =>
        {
            // Door19 gets its clip fields from Fill, and Fill names each clip after its field. The
            // clip names asserted below are therefore Door19's field names.
            chain = new ClearChain(19, typeof(Door19));
            var door = chain.door.GetComponent<Door19>();
            door.Acceleration_flg = true;
            LateScene.Fill(door);
            m = Engine.Create("Manager", Vector3.zero, typeof(scool.men19.Manager)).GetComponent<scool.men19.Manager>();
            m.Door = chain.door;
            bone = Engine.Create("Bone", new Vector3(500, 300, 0), typeof(tk2dSprite), typeof(scool.men19.Bone_get), typeof(AudioSource), typeof(BoxCollider));
            bone.GetComponent<scool.men19.Bone_get>().Manager = m.gameObject;
            LateScene.Fill(bone.GetComponent<scool.men19.Bone_get>());
            slot = Engine.Create("Bone_set", new Vector3(360, 492, -6), typeof(tk2dSprite), typeof(scool.men19.Bone_set), typeof(AudioSource), typeof(BoxCollider));
            view = Engine.Create("Bone_up", new Vector3(360, 492, 0), typeof(tk2dSprite), typeof(scool.men19.Bone_up), typeof(BoxCollider));
            var back = Engine.Create("Bone_up_return", new Vector3(-1426, 247, -5), typeof(tk2dSprite), typeof(scool.men19.Bone_up_return), typeof(BoxCollider));
            var s = slot.GetComponent<scool.men19.Bone_set>();
            // One bone sprite is shared by the slot, view, return and manager, and the view's
            // sprite fills both Bone_sSprite fields. All of this is set before Fill(s) and Fill(m)
            // run, so those calls keep it.
            s.BoneSprite = view.GetComponent<scool.men19.Bone_up>().BoneSprite = back.GetComponent<scool.men19.Bone_up_return>().BoneSprite = m.BoneSprite = bone.GetComponent<tk2dSprite>();
            s.Bone_up_returnSprite = view.GetComponent<scool.men19.Bone_up>().Bone_up_returnSprite = back.GetComponent<tk2dSprite>();
            s.Bone_sSprite = m.Bone_sSprite = view.GetComponent<tk2dSprite>();
            m.Bone_up = slot;
            LateScene.Fill(s);
            // Bone_s_boneSprite exists only after Fill(s), so it is hidden here. The slot test
            // expects it to show once the bone is placed.
            s.Bone_s_boneSprite.renderer.enabled = false;
            LateScene.Fill(m);
            for (int n = 0; n <= 6; n++)
            {
                // Index 0 is the enter button. Indexes 1 to 6 are Btn1 to Btn6, looked up by name
                // in the assembly that holds Btn1 and placed 100 apart on x.
                var t = n == 0 ? typeof(scool.men19.Btnenter) : typeof(scool.men19.Btn1).Assembly.GetType("scool.men19.Btn" + n);
                var go = dials[n] = Engine.Create(t.Name, new Vector3(100 * n, 700, 0), typeof(Renderer), typeof(tk2dSprite), t, typeof(BoxCollider));
                // Only the enter button is visible. Every button gets the manager, and every dial
                // except enter gets its own sprite as BtnSprite.
                go.renderer.enabled = n == 0;
                t.GetField("Manager").SetValue(go.GetComponent(t), m.gameObject);
                if (n > 0) t.GetField("BtnSprite").SetValue(go.GetComponent(t), go.GetComponent<tk2dSprite>());
            }
            enter = dials[0];
        });
        Engine.Frame();
    }

    /// <summary>
    /// Turn takes six counts, dial 1 first, and every tap must be accepted. Turn(3, 1, 2, 1, 2, 2)
    /// followed by Turn(0, 0, 0, 0, 0, 1) gives 3 1 2 1 2 3 presses.
    /// </summary>
    void Turn(params int[] taps) { for (int n = 1; n <= 6; n++) for (int i = 0; i < taps[n - 1]; i++) Assert.True(Engine.Tap(dials[n], "MouseDown")); }

    [Fact]
    public void Dials312123AndEnterUnlockDoor19WhichOpensFaceDown()
    {
        Build();
        Turn(3, 1, 2, 1, 2, 2);
        Assert.Equal("Btn_2", dials[6].GetComponent<tk2dSprite>().spriteName);
        Assert.True(Engine.Tap(enter, "MouseDown"));
        // The wrong code has played DoorBatu, and the tilt that follows opens nothing.
        Engine.Tilt(0, 0, 1);
        Assert.False(chain.Opens());
        Assert.Equal("DoorBatu", chain.door.audio.clip.name);

        Turn(0, 0, 0, 0, 0, 1);
        Engine.Tilt(0, 0, -1);
        // With the right code entered after a z -1 tilt, Enter plays KeyOpen. The door stays shut
        // until the z 1 tilt below.
        Assert.True(Engine.Tap(enter, "MouseDown"));
        Assert.Equal("KeyOpen", chain.door.audio.clip.name);
        Assert.False(chain.Opens());
        // A frame with no accelerometer events leaves the door shut and throws nothing.
        Engine.Tilt(0, 0, 0);
        Assert.False(chain.Opens());
        Assert.Empty(Engine.errors);
        Engine.Tilt(0, 0, 1);
        Assert.True(chain.Opens());
        Assert.Equal("DoorOpen", chain.door.audio.clip.name);
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "20men" });
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void SelectedBoneGoesIntoItsSlot()
    {
        Build();
        Assert.True(Engine.Tap(view));
        // Tapping the view and then the slot leaves the bone where it was built. The slot takes
        // the bone only after two taps on it.
        Assert.True(Engine.Tap(slot));
        Assert.Equal(new Vector3(500, 300, 0), bone.transform.position);
        Assert.True(Engine.Tap(bone));
        Assert.True(Engine.Tap(bone));
        Assert.True(Engine.Tap(slot));
        Assert.Equal(new Vector3(360, 492, -11), bone.transform.position);
        Assert.True(m.Bone_up.GetComponent<scool.men19.Bone_set>().Bone_s_boneSprite.renderer.enabled);
        // Once the bone is placed, neither the bone nor the slot takes another tap.
        Assert.False(Engine.Tap(bone));
        Assert.False(Engine.Tap(slot));
        Assert.Empty(Engine.errors);
    }
}
