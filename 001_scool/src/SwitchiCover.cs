/*
 * Opens a cover only while the key is selected. ItemUsed and ItemUseNo set ItemUse, and a click
 * while it is true plays a sound, moves the cover and the focus frame off screen and destroys Key.
 */
using UnityEngine;

public class SwitchiCover : MonoBehaviour {
  public GameObject Key;
  public GameObject Itemfocus;
  private bool ItemUse = false;
  // Use this for initialization
  void Start () {
  
  }
  
  // Update is called once per frame
  void Update () {

  }
  void ItemUsed()
  {
    ItemUse = true;
  }
  void ItemUseNo()
  {
    ItemUse = false;
  }
  void OnMouseDown(){
    if(ItemUse)
    {
      audio.Play();
      transform.position=new Vector3(-1000f,-1000f,-8f);
      Destroy(Key);
      Itemfocus.transform.position = new Vector3(-1000f,-1000f,1f);
    }
  }
}
