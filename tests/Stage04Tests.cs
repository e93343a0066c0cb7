/*
 * In stage 4, two eraser taps take and focus the eraser, and three paint taps then step the
 * painting to "paint04". A fourth paint tap removes the eraser and fades Paint3 in, which arms the
 * lamp. Alternating left and right tilts then change the lamp to "light_04" and unlock the door.
 */
using UnityEngine;
using Xunit;

public class StageFourTests
{
    [Fact]
    public void TheErasedPaintingArmsTheLampThatTiltsOpenTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        GameObject eraser = null, paint = null, lamp = null;
        Engine.Scene("4men", () =>
        {
            chain = new ClearChain(4);
            var focus = Engine.Create("ItemFocus", new Vector3(273, 114, 0), typeof(tk2dSprite));
            eraser = EarlyRoom.Boxed("Eraser", 500, 200, -1, 40, 20, typeof(Eraser), typeof(AudioSource));
            paint = EarlyRoom.Boxed("Paint", 320, 600, 0, 200, 150, typeof(tk2dSprite), typeof(scool.men4.Paint), typeof(AudioSource));
            lamp = Engine.Create("Ranp", new Vector3(320, 800, 0), typeof(tk2dSprite), typeof(Ranp), typeof(AudioSource));
            lamp.GetComponent<Ranp>().Door = chain.door;
            var e = eraser.GetComponent<Eraser>();
            e.ItemFocus = focus; e.Paint = paint;
            var p = paint.GetComponent<scool.men4.Paint>();
            p.Ranp = lamp; p.Eraser = eraser; p.Itemfocus = focus;
            p.Paint2 = Engine.Create("Paint2", new Vector3(320, 600, 1), typeof(tk2dSprite)).GetComponent<tk2dSprite>();
            p.Paint3 = Engine.Create("Paint3", new Vector3(320, 600, 2), typeof(tk2dSprite)).GetComponent<tk2dSprite>();
            // Paint2 and Paint3 start fully transparent so their fade-in can be measured.
            p.Paint2.color = p.Paint3.color = new Color(1, 1, 1, 0);
        });
        Engine.Frame();
        var painting = paint.GetComponent<tk2dSprite>();
        // Without the focused eraser the painting's spriteName stays null.
        Engine.Tap(paint); // without the eraser
        Assert.Null(painting.spriteName);
        Engine.Tap(eraser);
        Engine.Tap(eraser);
        for (int i = 0; i < 3; i++) { Engine.Tap(paint); Engine.Frame(); }
        Assert.Equal("paint04", painting.spriteName);
        Engine.Tap(paint);
        // Two seconds let Paint3 reach full alpha.
        Engine.Seconds(2);
        Assert.Null(GameObject.Find("Eraser"));
        Assert.True(paint.GetComponent<scool.men4.Paint>().Paint3.color.a >= 1);
        // Four tilts alternate x between -1 and 1, each held for three frames.
        foreach (var x in new[] { -1f, 1, -1, 1 }) { Engine.Tilt(x, 0, -1); Engine.Frames(3); }
        Assert.Equal("light_04", lamp.GetComponent<tk2dSprite>().spriteName);
        Assert.True(chain.Opens());
    }
}
