/*
 * Plays a frame-counted move of the map canvas each time its object is activated. The canvas x
 * steps from -5000 to -7000 over frames 1, 16 and 31, and the sound plays on the last step. At
 * frame 46 the canvas moves to a new view, save_on becomes 0 and both arrows reappear.
 */
using UnityEngine;

public class Door_Anime : MonoBehaviour
{
    public GameObject MapCv;//----------マップキャンバス
    public GameObject BtLeft;//----------左矢印
    public GameObject BtRight;//----------右矢印

    int kaunto;//----------カウント
    AudioSource sound01;//----------ドア音

    void Start()
    {
        AudioSource[] sounds = GetComponents<AudioSource>();
        // Needs at least one AudioSource on this object; with none, sounds[0] throws.
        sound01 = sounds[0];
    }

    void Update()
    {
        kaunto++;//----------カウント

        if (kaunto == 1)//----------アニメーション
        {
            MapCv.transform.localPosition = new Vector3(-5000, 6000, 0);
        }

        else if (kaunto == 16)
        {
            MapCv.transform.localPosition = new Vector3(-6000, 6000, 0);
        }

        else if (kaunto == 31)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 6000, 0);

            sound01.PlayOneShot(sound01.clip);//----------ドア音
        }

        else if (kaunto == 46)
        {
            MapCv.transform.localPosition = new Vector3(-6000, 4500, 0);

            g_root.save_on = 0;//----------自動セーブ許可

            BtLeft.SetActive(true);//----------左矢印
            BtRight.SetActive(true);//----------右矢印
        }

        if (kaunto >= 66)
        {
            // Resetting before deactivating lets the next activation replay from frame 1.
            kaunto = 0;//----------カウント

            gameObject.SetActive(false);
        }
    }
}
