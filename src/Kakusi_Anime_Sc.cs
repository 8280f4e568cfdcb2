/*
 * Runs once per activation. At frame 11 the map canvas shifts. At frame 21 it jumps to another
 * view, plays its sound, sets save_on to 0 and shows the arrow. At frame 51 it resets its counter
 * and hides itself.
 */
using UnityEngine;

public class Kakusi_Anime_Sc : MonoBehaviour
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

        if (kaunto == 11)//----------アニメーション
        {
            MapCv.transform.localPosition = new Vector3(-1000, 9000, 0);
        }

        else if (kaunto == 21)
        {
            MapCv.transform.localPosition = new Vector3(-4000, 6000, 0);

            sound01.PlayOneShot(sound01.clip);//----------ドア音

            g_root.save_on = 0;//----------自動セーブ許可

            BtDown.SetActive(true);//----------矢印
        }

        if (kaunto >= 51)
        {
            kaunto = 0;//----------カウント

            gameObject.SetActive(false);
        }
    }
}
