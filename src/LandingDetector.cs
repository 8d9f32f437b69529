/*
 * Ends a flight when this object touches the collider named Terrain. It stops the runfly_wx flight
 * loop and plays a landing clip. Half a second later it switches to idle and hands gyroscope
 * control back to the camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LandingDetector : MonoBehaviour
{
    public runfly_wx myscript_wx;
    void Start()
    {
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)//着陆后结束飞行
    {

        if (runfly_wx.flyif_wx )
        {
            if (other.name == "Terrain")
            {
                myscript_wx.StopCoroutine("yilongfei");//停止飞行
                myscript_wx.timefit = 0;
                myscript_wx.dragon.animation.CrossFade("OnGroundBB");
                // Running daiji as a coroutine lets the landing clip play for 0.5 seconds before
                // idle takes over.
                StartCoroutine("daiji");
            }
        }
    }

    IEnumerator daiji()
    {
        yield return new WaitForSeconds(0.5f);
        myscript_wx.dragon.animation.CrossFade("IdleBBB");
        runfly_wx.flyif_wx = false;
        myscript_wx.aircraft.GetComponent<GyroController>().enabled = false;

        // Detaching the camera undoes the parenting that runfly_wx.liucheng set up at lift-off.
        myscript_wx.M_wxcame0.transform.parent = null;
        myscript_wx.skyBox_wx.SetActiveRecursively(true);//显示天空盒
        myscript_wx.M_wxcame0.GetComponent<GyroController>().enabled = true;//重新激活陀螺仪

    }
}
