using UnityEngine;

/// <summary>
/// Door that unlocks on ClearState(true) and opens only once the device is tilted while
/// Acceleration_flg is set.
/// </summary>
public class Door19 : MonoBehaviour {

	//クリアオブジェクトの指定
	public GameObject ClearObj;

	//クリアまでのフラグ
	public bool ClearFLG;

	//取得したアイテムの表示状態を消去
	public GameObject UsedItem;
	public GameObject ItemFocus;

	//SEの設定
	public AudioClip DoorOpen;//開く音
	public AudioClip DoorBatu;
	public AudioClip KeyOpen;//鍵を開ける音

	//扉周りのスプライト
	public tk2dSprite DoorSprite;
	public tk2dSprite DoordropSprite;

	//加速度関連
	public float Force_z;
	public bool Acceleration_flg = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//クリアしたら
		if (ClearFLG && Acceleration_flg == true) {

			//以下アイテムの所持を取り上げる
			Destroy (UsedItem);//アイテムの本体
			Destroy (ItemFocus);//アイテム欄に追加されたアイコン
			
			//その場でタップしても扉のコライダーが反応しないように
			collider.enabled = false;

			// Reads the first accelerometer event of the frame; a frame without one keeps the last
			// reading. Z of 0.5 or more opens the door.
			if(Input.accelerationEventCount > 0) Force_z = Input.GetAccelerationEvent(0).acceleration.z;
			if(Force_z >= 0.5f){
			
				//重ね合わせの通常画像を非表示にして
				DoorSprite.renderer.enabled = false;
				DoorSprite.collider.enabled = false;
				//重ね合わせの光画像を表示
				DoordropSprite.renderer.enabled = true;

				//出現させた進むための認定アイテムへ当たり判定
				ClearObj.collider.enabled = true;
				
				//扉が開く音を鳴らす
				audio.clip = DoorOpen;
				audio.Play();

				// Clearing the flag stops the door from opening and playing the sound again on
				// later frames.
				Acceleration_flg = false;
			}

		}
	}
	
	/// <summary>
	/// Same effect as ClearState, without the unlock sound.
	/// </summary>
	void FocusState(bool stat){
	if (stat == false) {
			ClearFLG = false;
		}else if (stat == true) {
			ClearFLG = true;
		}
	}

	void ClearState(bool clearstat){

		//扉の鍵が開いたら
		if (clearstat == false) {
			ClearFLG = false;

		}else if(clearstat == true){
			ClearFLG = true;
			
			//鍵を開ける音を鳴らす
			audio.clip = KeyOpen;
			audio.Play();
		}

	}

	void DoorMove(){
		//クリア前に扉をタップしたら
		if (ClearFLG != true) {
						//がたがた音が鳴る
						audio.clip = DoorBatu;
						audio.Play ();
				}
	}
}
