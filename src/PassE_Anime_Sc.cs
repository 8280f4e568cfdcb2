/*
 * Shakes the map canvas and then moves it to a new view. From frame 6 to 41, x alternates between
 * -6000 and -7000 every five frames, ending on -7000. At frame 51 it jumps to the destination,
 * plays its sound, sets save_on to 0 and shows the down arrow. At frame 71 it resets its counter
 * and deactivates.
 */
using UnityEngine;

public class PassE_Anime_Sc : MonoBehaviour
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
        // The counter keeps climbing past 51, so each case fires once per activation.
        kaunto++;//----------カウント

        if (kaunto == 6)//----------アニメーション
        {
            MapCv.transform.localPosition = new Vector3(-6000, 7500, 0);
        }

        else if (kaunto == 11)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 7500, 0);
        }

        else if (kaunto == 16)
        {
            MapCv.transform.localPosition = new Vector3(-6000, 7500, 0);
        }

        else if (kaunto == 21)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 7500, 0);
        }

        else if (kaunto == 26)
        {
            MapCv.transform.localPosition = new Vector3(-6000, 7500, 0);
        }

        else if (kaunto == 31)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 7500, 0);
        }

        else if (kaunto == 36)
        {
            MapCv.transform.localPosition = new Vector3(-6000, 7500, 0);
        }

        else if (kaunto == 41)
        {
            MapCv.transform.localPosition = new Vector3(-7000, 7500, 0);
        }

        else if (kaunto == 51)
        {
            MapCv.transform.localPosition = new Vector3(-5000, 4500, 0);

            sound01.PlayOneShot(sound01.clip);//----------ドア音

            g_root.save_on = 0;//----------自動セーブ許可

            BtDown.SetActive(true);//----------矢印
        }

        if (kaunto >= 71)
        {
            // Without this reset, a later activation would start at 72, which is already at least
            // 71, and hide at once.
            kaunto = 0;//----------カウント

            gameObject.SetActive(false);
        }
    }
}
