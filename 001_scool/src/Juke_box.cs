using UnityEngine;

/// <summary>
/// Juke_box.
/// </summary>
public class Juke_box : MonoBehaviour
{
	public AudioClip Maru_se;
	public AudioClip Failed_se;
	public AudioClip Succesed_se;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	/// <summary>
	/// Each method swaps the single AudioSource clip, so a new sound cuts off the one playing.
	/// </summary>
	private void Maru()
	{
		audio.clip = Maru_se;
		audio.Play();
	}
	private void Batu()
	{
		audio.clip = Failed_se;
		audio.Play();
	}
	private void Clear()
	{
		audio.clip = Succesed_se;
		audio.Play();
	}
}
