/*
 * Animates the map canvas when activated, with three one-thousand-unit steps left on every third
 * frame (4, 7 and 10). At frame 13 it jumps to a new view, plays its sound, sets save_on to 0 and
 * shows the down arrow.
 */
using UnityEngine;

public class Key_Anime_Sc : MonoBehaviour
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

        if (kaunto == 4)//----------アニメーション
        {
            MapCv.transform.localPosition = new Vector3(-1000, 10500, 0);
        }

        else if (kaunto == 7)
        {
            MapCv.transform.localPosition = new Vector3(-2000, 10500, 0);
        }

        else if (kaunto == 10)
        {
            MapCv.transform.localPosition = new Vector3(-3000, 10500, 0);
        }

        else if (kaunto == 13)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 4500, 0);

            sound01.PlayOneShot(sound01.clip);//----------ドア音

            g_root.save_on = 0;//----------自動セーブ許可

            BtDown.SetActive(true);//----------矢印
        }

        // Steps count Update calls, not seconds, so the 20 idle frames after frame 13 last longer
        // at low frame rates.
        if (kaunto >= 33)
        {
            kaunto = 0;//----------カウント

            gameObject.SetActive(false);
        }
    }
}
