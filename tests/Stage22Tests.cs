/*
 * Drives stage 22 through a built scene and checks that the right button pair opens the door, and
 * that the light and tilt puzzle makes the paper collectable. Scene wires a ClearChain for stage
 * 22 to a Manager and its sprites, switch, circle and paper. Each test loads the scene first and
 * then drives it only through taps, hits, tilts and elapsed time. Each test ends by requiring that
 * the engine logged no errors.
 */
using UnityEngine;
using Xunit;
using static LateStages;
using static Xunit.Assert;

public class StageTwentyTwoTests
{
    /// <summary>
    /// Shared by both tests and rebuilt by each Load call, so no state carries over from one test
    /// to another.
    /// </summary>
    ClearChain chain;
    GameObject mg, enter, paper;
    scool.men22.Manager m;

    void Scene()
    {
        chain = new ClearChain(22);
        var cover = Sp("Fadein22", 318, 487, false, typeof(Fadein22));
        cover.GetComponent<Fadein22>().StageManager = chain.stageManager;
        chain.clearObj.GetComponent<ClearObj>().Fadein = cover.gameObject;
        mg = Obj("Manager", 0, 0, typeof(AudioSource), typeof(scool.men22.Manager));
        m = mg.GetComponent<scool.men22.Manager>();
        m.Door = chain.door;
        m.Enter_false_se = Clip("false");
        m.ButtonSprite = new tk2dSprite[5];
        for (int i = 0; i < 5; i++) m.ButtonSprite[i] = Sp("Button" + i);
        m.BtnSprite = new tk2dSprite[11];
        // Index 0 is left empty, so BtnSprite[n] lines up with button number n for 1 to 10.
        for (int i = 1; i <= 10; i++) m.BtnSprite[i] = Sp("Btn" + i, 0, 0, true);
        enter = Obj("Enter", 0, 0, typeof(BoxCollider));
        m.Door_btnSprite = Sp("Door_btn", 0, 0, true, typeof(scool.men22.Door_btn));
        m.Door_btnSprite.GetComponent<scool.men22.Door_btn>().Manager = mg;
        m.Switch_up_bgSprite = Sp("Switch_up_bg", -2873.224f, 411.0455f);
        m.Plo_btnSprite = Sp("Plo_btn"); m.Black_LightSprite = Sp("Black_Light");
        m.Projecter_onSprite = Sp("Projecter_on"); m.Projecter_offSprite = Sp("Projecter_off");
        m.Light_circleSprite = Sp("Light_circle"); m.LightSprite = Sp("Light");
        m.Projecter_onSprite.renderer.enabled = false;
        m.Light_switchSprite = Sp("Light_switch", 0, 0, true, typeof(Light_switch));
        var ls = m.Light_switchSprite.GetComponent<Light_switch>();
        ls.LightSprite = m.Light_switchSprite; ls.RedLight = Sp("RedLight"); ls.Manager = mg;
        m.Mask = Obj("Mask", 0, 0, typeof(Renderer));
        m.Circle = Obj("Circle", 250, 700);
        m.Hint_no = Obj("Hint_no", 0, 0);
        m.Q_paper_upSprite = Obj("Q_paper_up", -3860.294f, 411.0455f);
        m.Q_paper_s = paper = Obj("Q_paper", 532.2914f, 447.8931f, typeof(BoxCollider), typeof(AudioSource), typeof(Q_paper));
        // The paper starts with its collider off, so it cannot be tapped until the puzzle enables
        // it.
        paper.collider.enabled = false;
        var q = paper.GetComponent<Q_paper>();
        q.Manager = mg; q.ItemFocus = Sp("ItemFocus");
    }

    /// <summary>
    /// Requires the hit on button n to reach the Manager's handler that is named after that button.
    /// </summary>
    void Btn(int n) { True(Hit(m.BtnSprite[n], mg, "Btn" + n + "MouseDown")); }

    [Fact]
    public void ButtonsThreeAndEightThenEnterUnlockTheDoor()
    {
        Load("22men", Scene);
        True(Engine.Tap(m.Door_btnSprite.gameObject, "Door_upOnMouseDown"));
        // Tapping the door button moves the close-up background from far off-screen to x 330, into
        // view.
        Equal(330, m.Switch_up_bgSprite.transform.position.x);
        Btn(3); Btn(5);
        // First try with buttons 3 and 5 is a wrong entry.
        True(Hit(enter, mg, "EnterMouseDown"));
        // The failure sound is delayed: silent at 0.4 seconds, heard by 0.6 seconds.
        Engine.Seconds(0.4f);
        Null(Heard(mg));
        Engine.Seconds(0.2f);
        Equal("false", Heard(mg));
        False(chain.Opens());
        // Button 5 is tapped again before 8; per the test name, the set that opens the door is
        // three and eight.
        Btn(5); Btn(8);
        True(Hit(enter, mg, "EnterMouseDown"));
        // Once the door opens, the door button's collider is off, so the close-up cannot be
        // reopened.
        False(m.Door_btnSprite.collider.enabled);
        True(chain.Opens());
        Contains(chain.Clear(), new[] { "AdFuture", "23men" });
        // Clearing stores the stage number, 22, as MyScore.
        Equal(22, PlayerPrefs.GetInt("MyScore"));
        Empty(Engine.errors);
    }

    [Fact]
    public void FiveSwitchOnsBringTheProjectorAndTheTiltedCircleLetsThePaperBeTaken()
    {
        Load("22men", Scene);
        var sw = m.Light_switchSprite.gameObject;
        // Nine taps alternate on and off, so the ninth is the fifth switch-on, and it turns the
        // last indicator green.
        for (int i = 0; i < 9; i++) True(Engine.Tap(sw, "LightOnMouseDown"));
        Equal("green_light", m.ButtonSprite[4].spriteName);
        // A tenth tap is refused once the count is reached.
        False(Engine.Tap(sw, "LightOnMouseDown"));
        Engine.Seconds(1.1f);
        True(m.Projecter_onSprite.renderer.enabled && m.Mask.renderer.enabled);
        // The paper still has no active collider, so tapping it fails.
        False(Engine.Tap(paper));
        // Tilting along x for 60 frames carries the circle from x 250 to between 493 and 560, near
        // the paper's 532.
        Engine.Tilt(1, 0, -1);
        Engine.Frames(60);
        Engine.Tilt(0, 0, -1);
        Engine.Frame();
        InRange(m.Circle.transform.position.x, 493, 560);
        // Tilted down, the circle moves down alone, onto the paper.
        var x = m.Circle.transform.position.x;
        Engine.Tilt(0, -1, -1);
        Engine.Frames(56);
        Engine.Tilt(0, 0, -1);
        Engine.Frame();
        Equal(x, m.Circle.transform.position.x);
        InRange(m.Circle.transform.position.y, 400, 480);
        // With the circle over the paper, the tap succeeds and moves the paper to its taken
        // position.
        True(Engine.Tap(paper));
        Equal(new Vector3(274, 120, -11), paper.transform.position);
        Empty(Engine.errors);
    }
}
