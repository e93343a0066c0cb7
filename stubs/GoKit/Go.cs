// Stand-in for GoKit: tweens that move position, localPosition or scale over their duration on the frame clock, then call onComplete.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Go.to builds a GoTween and adds it to a static list, creating a kept runner object on first use;
/// the runner's Update ticks each listed tween by the frame's delta and drops the finished ones.
/// Each property records its start value on the first tick and then interpolates toward its end. A
/// chain removes appended tweens from that list and ticks them in turn, giving zero time to the
/// next tween in the same frame.
/// </summary>
public class GoTweenConfig
{
    internal readonly List<Action<Transform, float, bool>> properties = new List<Action<Transform, float, bool>>();
    internal Action<AbstractGoTween> completed;

    GoTweenConfig Property(Func<Transform, Vector3> get, Action<Transform, Vector3> set, Vector3 end, bool isRelative)
    {
        Vector3 start = Vector3.zero;
        properties.Add((t, progress, first) =>
        {
            if (first) start = get(t);
            set(t, Vector3.Lerp(start, isRelative ? start + end : end, progress));
        });
        return this;
    }

    public GoTweenConfig position(Vector3 end, bool isRelative = false) { return Property(t => t.position, (t, v) => t.position = v, end, isRelative); }
    public GoTweenConfig localPosition(Vector3 end, bool isRelative = false) { return Property(t => t.localPosition, (t, v) => t.localPosition = v, end, isRelative); }
    public GoTweenConfig scale(Vector3 end, bool isRelative = false) { return Property(t => t.localScale, (t, v) => t.localScale = v, end, isRelative); }
    public GoTweenConfig onComplete(Action<AbstractGoTween> action) { completed = action; return this; }
}

public abstract class AbstractGoTween
{
    public bool isComplete { get; protected set; }
    /// <summary>Advances by one frame; true once finished.</summary>
    internal abstract bool Tick(float dt);
}

public class GoTween : AbstractGoTween
{
    readonly Transform target;
    readonly float duration;
    readonly GoTweenConfig config;
    float elapsed;
    bool started;

    internal GoTween(Transform target, float duration, GoTweenConfig config) { this.target = target; this.duration = duration; this.config = config; }

    internal override bool Tick(float dt)
    {
        if (isComplete) return true;
        if (target == null) return isComplete = true;
        elapsed += dt;
        float progress = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
        foreach (var p in config.properties) p(target, progress, !started);
        started = true;
        if (progress < 1) return false;
        isComplete = true;
        if (config.completed != null) config.completed(this);
        return true;
    }
}

public class GoTweenChain : AbstractGoTween
{
    readonly Queue<AbstractGoTween> items = new Queue<AbstractGoTween>();

    /// <summary>The chain takes the tween over: it runs after the ones appended before it.</summary>
    public GoTweenChain append(AbstractGoTween tween) { Go.running.Remove(tween); items.Enqueue(tween); return this; }
    public void play() { if (!Go.running.Contains(this)) Go.Add(this); }

    internal override bool Tick(float dt)
    {
        while (items.Count > 0 && items.Peek().Tick(dt)) { items.Dequeue(); dt = 0; }
        return isComplete = items.Count == 0;
    }
}

/// <summary>Runs the tweens once a frame from a kept object, as GoKit's own runner does.</summary>
public class Go : MonoBehaviour
{
    internal static readonly List<AbstractGoTween> running = new List<AbstractGoTween>();
    static Go instance;

    public static GoTween to(Transform target, float duration, GoTweenConfig config)
    {
        var tween = new GoTween(target, duration, config);
        Add(tween);
        return tween;
    }

    internal static void Add(AbstractGoTween tween)
    {
        if (instance == null)
        {
            running.Clear();
            var go = new GameObject("GoKit");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<Go>();
        }
        running.Add(tween);
    }

    void Update()
    {
        foreach (var t in running.ToArray())
            if (t.Tick(Time.deltaTime)) running.Remove(t);
    }
}
