/*
 * A pick-up item with two click modes. The first click takes it: it plays ItemGet, moves, tilts
 * and shrinks into its held pose, and sends Yasuri_get to both block scripts. Each later click
 * toggles focus, showing or hiding the ItemFocus frame. It also turns Answer_no's collider on or
 * off and plays ItemUse.
 */
using UnityEngine;

namespace scool.men15
{
    public class Yasuri : MonoBehaviour
    {
        public GameObject ItemFocus;
        public GameObject Door;

        /// <summary>
        /// Both flags start false. KeyGet is never cleared, so the pick-up runs only once.
        /// </summary>
        private bool KeyGet;
        private bool FocusState;
        
        public AudioClip ItemGet;
        public AudioClip ItemUse;

        public GameObject Block_up;
        public GameObject Block_up_return;

        public tk2dSprite Answer_no;

        void Start()
        {
        }

        void Awake()
        {
        }

        void OnMouseDown()
        {
            //持ってない時
            if (!KeyGet)
            {
                //持ってる
                KeyGet = true;

                audio.clip = ItemGet;
                audio.Play();

                //持った時の座標に移動
                this.transform.position = new Vector3(274, 120, -11);

                //持った時の画像角度に移動
                this.transform.eulerAngles = new Vector3(1, 1, 0);

                //持った時の画像サイズに移動
                this.transform.localScale = new Vector3(0.5f, 0.5f, -11);

                //ブロックにメッセージ飛ばしてやすりを取った情報を送る
                Block_up.SendMessage("Yasuri_get");
                // Both block scripts need this message; otherwise their next click would still
                // reposition YasuriSprite.
                Block_up_return.SendMessage("Yasuri_get");
            }
            //持ってる時
            else
            {
                //フォーカスしてない時
                if (!FocusState)
                {
                    //やすりをフォーカスした時に表示される枠を出現
                    ItemFocus.transform.position = new Vector3(273, 114, -12);


                    //フォーカスしてる
                    FocusState = true;

                    // From here on, Answer_no's collider follows FocusState, so the sheet can be
                    // dragged while the item is focused.
                    Answer_no.SendMessage("Answer_no_on");
                }
                //フォーカスしてる時
                else
                {
                    //やすりをフォーカスした時に表示される枠を隠す
                    ItemFocus.transform.position = new Vector3(273, 114, 0);

                    //フォーカスしてない
                    FocusState = false;

                    Answer_no.SendMessage("Answer_no_off");
                }

                // The use sound plays on every focus toggle, in both directions.
                audio.clip = ItemUse;
                audio.Play();
            }
        }
    }
}
