/*
 * Stays visible one Update per unit of bt_a_cnt, counting it down, then hides itself.
 */
using UnityEngine;

public class Bt_A_Sc : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (g_root.bt_a_cnt >= 1)
        {
            g_root.bt_a_cnt -= 1;
        }

        else
        {
            gameObject.SetActive(false);
        }
    }
}
