using System;
using UnityEngine;

/// <summary>The objects every stage ends with, as its scene holds them: the door (Door or a stage's own door
/// script), ClearObj, the Fadein cover and the StageManager. Build it inside Engine.Scene.</summary>
public class ClearChain
{
    public readonly GameObject door, clearObj, fadein, stageManager;

    public ClearChain(int stageNo, Type doorScript = null)
    {
        stageManager = Engine.Create("StageManager", Vector3.zero, typeof(StageManager));
        var sm = stageManager.GetComponent<StageManager>();
        sm.StageNo = stageNo;
        sm.NextStageNo = stageNo + 1;
        fadein = Engine.Create("Fadein", new Vector3(318, 487, -8), typeof(tk2dSprite), typeof(Fadein));
        fadein.GetComponent<Fadein>().StageManager = stageManager;
        clearObj = Engine.Create("ClearObj", new Vector3(420, 480, 1), typeof(ClearObj), typeof(BoxCollider));
        clearObj.collider.enabled = false;
        clearObj.GetComponent<ClearObj>().Fadein = fadein;
        door = Engine.Create("Door", new Vector3(420, 480, 0), doorScript ?? typeof(Door), typeof(AudioSource), typeof(BoxCollider));
        var script = door.GetComponent(doorScript ?? typeof(Door));
        script.GetType().GetField("ClearObj").SetValue(script, clearObj);
    }

    /// <summary>Taps the door ("DoorMove") and waits out its slide: true when ClearObj then takes taps.</summary>
    public bool Opens()
    {
        Engine.Tap(door, "DoorMove");
        Engine.Seconds(0.5f);
        return clearObj.collider.enabled;
    }

    /// <summary>Taps ClearObj ("StageClear") and waits out the fade: the level StageSave loads.</summary>
    public string Clear()
    {
        Engine.Tap(clearObj, "StageClear");
        Engine.Seconds(1.2f);
        return Application.loadedLevelName;
    }
}
