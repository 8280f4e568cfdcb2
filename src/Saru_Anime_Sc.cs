/*
 * Pans the map canvas left one thousand units at a time, from x -3000 at frame 11 to -8000 at
 * frame 44, with gaps of 6, 6, 6, 7 and 8 frames. It then holds until frame 70. There it jumps to
 * a new view, plays its sound, sets save_on to 0 and shows the down arrow. It hides itself at
 * frame 90 after resetting the counter.
 */
using UnityEngine;

public class Saru_Anime_Sc : MonoBehaviour
{
    public GameObject MapCv;//----------マップキャンバス
    public GameObject BtDown;//----------矢印

    int kaunto;//----------カウント
    AudioSource sound01;//----------ドア音

    void Start()
    {
        AudioSource[] sounds = GetComponents<AudioSource>();
        // Throws if this object has no AudioSource.
        sound01 = sounds[0];
    }

    void Update()
    {
        kaunto++;//----------カウント

        if (kaunto == 11)//----------アニメーション
        {
            MapCv.transform.localPosition = new Vector3(-3000, 9000, 0);
        }

        else if (kaunto == 17)
        {
            MapCv.transform.localPosition = new Vector3(-4000, 9000, 0);
        }

        else if (kaunto == 23)
        {
            MapCv.transform.localPosition = new Vector3(-5000, 9000, 0);
        }

        else if (kaunto == 29)
        {
            MapCv.transform.localPosition = new Vector3(-6000, 9000, 0);
        }

        else if (kaunto == 36)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 9000, 0);
        }

        else if (kaunto == 44)
        {
            MapCv.transform.localPosition = new Vector3(-8000, 9000, 0);
        }

        else if (kaunto == 70)
        {
            MapCv.transform.localPosition = new Vector3(-4000, 3000, 0);

            sound01.PlayOneShot(sound01.clip);//----------ドア音

            g_root.save_on = 0;//----------自動セーブ許可

            BtDown.SetActive(true);//----------矢印
        }

        if (kaunto >= 90)
        {
            kaunto = 0;//----------カウント

            gameObject.SetActive(false);
        }
    }
}
