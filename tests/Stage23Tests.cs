/*
 * Drives stage 23 through a built scene and checks the nine-dial door code and the water, filter
 * and plant item chain. The dials are nine separate component types, B1 to B9, found by name
 * through reflection, and each one is given the Manager. The water test follows one chain of
 * steps: handle turns, the beaker, the tap close-up, the filter, and then the plant. Each step
 * depends on the state left by the step before it.
 */
using UnityEngine;
using Xunit;
using static LateStages;
using static Xunit.Assert;

public class StageTwentyThreeTests
{
    ClearChain chain;
    GameObject mg, enter, beaker, roto, tap, plant;
    /// <summary>
    /// Index i holds dial B(i+1).
    /// </summary>
    GameObject[] dials = new GameObject[9];
    scool.men23.Manager m;

    void Scene()
    {
        chain = new ClearChain(23);
        mg = Obj("Manager", 0, 0, typeof(AudioSource), typeof(scool.men23.Manager));
        m = mg.GetComponent<scool.men23.Manager>();
        m.Door = chain.door;
        m.Doorswitch = Obj("Doorswitch", 0, 0, typeof(Renderer), typeof(BoxCollider));
        m.false_se = Clip("false");
        for (int i = 0; i < 9; i++)
        {
            // Each dial class is looked up by its name in the same assembly as B1, because the
            // nine types share no base type that the code uses here.
            var t = typeof(B1).Assembly.GetType("B" + (i + 1));
            dials[i] = Obj("B" + (i + 1), 0, 0, typeof(BoxCollider), t);
            // The public Manager field is set through reflection, since the type is known only at
            // run time.
            t.GetField("Manager").SetValue(dials[i].GetComponent(t), mg);
        }
        enter = Obj("B_enter", 0, 0, typeof(BoxCollider), typeof(B_enter));
        enter.GetComponent<B_enter>().Manager = mg;

        m.HundleSprite = Sp("Hundle", 0, 0, true);
        m.Drip_dirtywaterSprite = Sp("Drip"); m.Dirty_waterSprite = Sp("Dirty"); m.DripwaterSprite = Sp("Drip2");
        m.Beaker_dirtywaterSprite = Sp("Beaker_dirtywater");
        m.ItemFocus = Obj("ItemFocus", 0, 0); m.ItemFocus2 = Obj("ItemFocus2", 0, 0);
        m.Watertap_upSprite = Sp("Watertap_up", -2061.768f, 435.5136f, true);
        m.Watertap_sSprite = Sp("Watertap_s", 0, 0, true, typeof(Watertap_up));
        tap = m.Watertap_sSprite.gameObject;
        tap.GetComponent<Watertap_up>().Watertap_up_bgSprite = m.Watertap_upSprite;
        m.Beaker_sSprite = Sp("Beaker", 0, 0, true, typeof(AudioSource), typeof(Beaker));
        beaker = m.Beaker_sSprite.gameObject;
        beaker.GetComponent<Beaker>().Manager = mg;
        beaker.GetComponent<Beaker>().ItemFocus = m.ItemFocus;
        m.Beaker_roto_upSprite = Sp("Beaker_roto_up", -2912.317f, 435.5136f, true);
        m.Beaker_roto_sSprite = Sp("Beaker_roto_s", 0, 0, true, typeof(Beaker_roto_up));
        m.Beaker_roka_s = roto = m.Beaker_roto_sSprite.gameObject;
        var br = roto.GetComponent<Beaker_roto_up>();
        br.Manager = mg; br.Beaker_roto_up_bgSprite = m.Beaker_roto_upSprite; br.Beaker_flg = true;
        m.Spite_up_Sprite = Sp("Sprite_up", -2000, 435.5136f, true);
        m.Spite_s_Sprite = Sp("Sprite_s", 0, 0, true, typeof(Sprite_up));
        plant = m.Spite_s_Sprite.gameObject;
        plant.GetComponent<Sprite_up>().Sprite_up_bgSprite = m.Spite_up_Sprite;
    }

    [Fact]
    public void NineDialsAndEnterUnlockTheDoor()
    {
        Load("23men", Scene);
        // Tap count per dial, in dial order.
        var taps = new[] { 1, 7, 1, 5, 4, 8, 6, 2, 3 };
        for (int i = 0; i < 9; i++)
            for (int k = 0; k < taps[i] - (i == 8 ? 1 : 0); k++) True(Engine.Tap(dials[i], "B" + (i + 1) + "OnMouseDown"));
        // Dial 9 one short: a wrong set.
        True(Engine.Tap(enter, "EnterOnMouseDown"));
        Equal("false", Heard(mg));
        False(chain.Opens());
        Engine.Tap(dials[8], "B9OnMouseDown");
        Engine.Tap(enter, "EnterOnMouseDown");
        // A correct entry turns off both the door switch's collider and its renderer.
        False(m.Doorswitch.collider.enabled || m.Doorswitch.renderer.enabled);
        True(chain.Opens());
        chain.Clear();
        // The stored score matches the stage number, 23.
        Equal(23, PlayerPrefs.GetInt("MyScore"));
        Empty(Engine.errors);
    }

    [Fact]
    public void WaterFilteredThroughTheFilterGrowsThePlant()
    {
        Load("23men", Scene);
        // Six handle turns are accepted, and a seventh is refused.
        for (int i = 0; i < 6; i++) True(Hit(m.HundleSprite, mg, "Hundle"));
        False(Hit(m.HundleSprite, mg, "Hundle"));
        // Waits out the timed effect that the handle starts before the beaker can be used.
        Engine.Seconds(6.2f);
        True(Engine.Tap(beaker) && Engine.Tap(beaker));
        True(Engine.Tap(tap, "Watertap_upOnMouseDown"));
        True(Hit(m.Watertap_upSprite, mg, "Dirty_water_pick_up"));
        Equal("beaker_dirtyWater_s", m.Beaker_sSprite.spriteName);
        // After the dirty water is taken, the tap close-up no longer opens.
        False(Engine.Tap(tap, "Watertap_upOnMouseDown"));

        True(Engine.Tap(roto, "Beaker_rotoOnMouseDown"));
        True(Hit(m.Beaker_roto_upSprite, mg, "Roka_start"));
        // After about four seconds of filtering, the filter sprite shows clear water and the
        // beaker object is gone.
        Engine.Seconds(4.2f);
        Equal("beaker_clearWater_s", m.Beaker_roto_sSprite.spriteName);
        Null(GameObject.Find("Beaker"));
        // A second Roka_start hit with the water already filtered moves the filter item to its
        // slot instead.
        True(Hit(m.Beaker_roto_upSprite, mg, "Roka_start"));
        Equal(new Vector3(368, 117, -11), roto.transform.position);
        True(Engine.Tap(roto, "Beaker_rotoOnMouseDown"));

        True(Engine.Tap(plant, "SpriteOnMouseDown"));
        True(Hit(m.Spite_up_Sprite, mg, "Grow"));
        Equal("asagao_up", m.Spite_up_Sprite.spriteName);
        Equal("asagao_s", m.Spite_s_Sprite.spriteName);
        // Destroying an object takes effect only at the end of the frame in Unity, so one frame
        // passes before the Find returns null.
        Engine.Frame();
        Null(GameObject.Find("Beaker_roto_s"));
        Empty(Engine.errors);
    }
}
