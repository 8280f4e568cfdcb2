/*
 * Steps the map canvas left along y 7500 at frames 7, 13 and 19, six frames apart. At frame 25 it
 * jumps to a new view, plays its sound, sets save_on to 0 and shows the down arrow. Twenty frames
 * later, at frame 45, it resets its counter and hides itself.
 */
using UnityEngine;

public class Tori_Anime_Sc : MonoBehaviour
{
    public GameObject MapCv;//----------マップキャンバス
    public GameObject BtDown;//----------矢印

    int kaunto;//----------カウント
    AudioSource sound01;//----------ドア音

    void Start()
    {
        AudioSource[] sounds = GetComponents<AudioSource>();
        sound01 = sounds[0];
    }

    void Update()
    {
        kaunto++;//----------カウント

        if (kaunto == 7)//----------アニメーション
        {
            MapCv.transform.localPosition = new Vector3(-3000, 7500, 0);
        }

        else if (kaunto == 13)
        {
            MapCv.transform.localPosition = new Vector3(-4000, 7500, 0);
        }

        else if (kaunto == 19)
        {
            MapCv.transform.localPosition = new Vector3(-5000, 7500, 0);
        }

        else if (kaunto == 25)
        {
            MapCv.transform.localPosition = new Vector3(-1000, 1500, 0);

            sound01.PlayOneShot(sound01.clip);//----------ドア音

            g_root.save_on = 0;//----------自動セーブ許可

            BtDown.SetActive(true);//----------矢印
        }

        if (kaunto >= 45)
        {
            kaunto = 0;//----------カウント

            gameObject.SetActive(false);
        }
    }
}
