using UnityEngine;
using System.Collections;
/// <summary>
/// The switch slot accepts the part only while it is focused in the inventory.
/// </summary>
public class Switcth_Fit : MonoBehaviour {
  public GameObject  Btn2Switch;
  public GameObject DoorSwitch;
  public GameObject  Btn2;
  public GameObject Itemfocus;
  private bool SwitchSet = false; 

  // Use this for initialization
  void Start () {

  }

  // Update is called once per frame
  void Update () {

  }
  void SwitchFitSetTrue()
  {
    SwitchSet = true;
  }
  void SwitchFitSetFalse()
  {
    SwitchSet = false;
  }
  void OnMouseDown(){
    if(SwitchSet)
    {
      // DoorSwicth must learn this before its next open, or it would show the empty slot.
      DoorSwitch.SendMessage("ItemGetTrue");
      StartCoroutine(Move());
    }
  }
  public IEnumerator Move(){
    // Disabled before the delay, so clicks made during the 0.5 s start no other coroutine.
    collider.enabled=false;
    yield return new WaitForSeconds(0.5f);
    audio.Play();
    Btn2Switch.transform.localScale = new Vector3(0.9f,0.9f,-14f);
    Btn2Switch.transform.position = new Vector3(322f,568f,-14f);
    Itemfocus.transform.position = new Vector3(-1000f,-1000f,-14f);
    // The part is consumed, and its inventory object is removed.
    Destroy(Btn2);
  }
}
