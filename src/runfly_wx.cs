/*
 * Runs a gaze-triggered dragon flight. While a ray from M_wxcame0 hits the object named "tian",
 * the slider fills. When the slider reaches 1, liucheng lifts off and starts yilongfei, which
 * keeps moving the CharacterController forward. Separately, trigger spheres play an entry sound
 * followed by a narration clip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class runfly_wx : MonoBehaviour
{
    /// <summary>
    /// Static so LandingDetector can read and clear it without a reference. Start resets it because
    /// static fields keep their value across scene loads.
    /// </summary>
    public static bool flyif_wx = false;
    /// <summary>
    /// Speed multiplier for flight: js 2 gives 40 units per second and js 1 gives 20.
    /// </summary>
    private int js = 0;
    public GameObject dragon;
    public UISlider myslider_wx;
    public GameObject uislider_wx;
    public bool jishi_wx=false;
    public GameObject M_wxcame0;
    public GameObject M_wxcame1;
    public Transform aircraft;
    public Transform aircraftAlternate;
    public bool feixing_if = false;
    public bool huifujingtou = false;
    public int timefit = 0;
    public GameObject tian_wx;
    public bool isControlling = false;
    public bool jiangluo_jl = false;
    public Transform fuzhu_tras;
    public bool locagui_wx = false;
    /// <summary>
    /// One flag per trigger sphere, indexed 0 to 3 for Sphere1 to Sphere4, so the array needs at
    /// least four entries.
    /// </summary>
    public bool[] triggerFlags;//各语音触发点是否正在播放

    public GameObject[] windowEx;
    public AudioClip[] otherClip;
    public AudioClip enter;
    public GameObject skyBox_wx;
    public bool isBlocked=false;
    Vector3 moveDirection = Vector3.zero;//控制方向

    void Start()
    {
        flyif_wx = false;
        M_wxcame0.GetComponent<GyroController>().enabled = true;
    }
    void Update()
    {
        if (flyif_wx )
        {
            CharacterController controller = GetComponent<CharacterController>();

            moveDirection = transform.TransformDirection(Vector3.forward);
            controller.Move(moveDirection * Time.deltaTime * 20*js);//角色移动
        }
        if (jishi_wx)
        {
           
            // At 0.4 per second, the slider fills from 0 to 1 in 2.5 seconds of gaze.
            myslider_wx.value += Time.deltaTime * 0.4f;//进度条

        }
        if (feixing_if)
        {
            transform.Translate(Vector3.up * Time.deltaTime * 100);//起飞
        }


        if (huifujingtou)
        {
            M_wxcame0.transform.rotation = Quaternion.Slerp(M_wxcame0.transform.rotation,M_wxcame1.transform.rotation , Time.deltaTime * 2);
            //起飞后控制相机回到最初始位置
        }
        Ray ray1 = new Ray(M_wxcame0.transform.position, M_wxcame0.transform.forward);//发射射线
        RaycastHit Hit1;
        if (Physics.Raycast(ray1, out Hit1))
        {
            if (Hit1.collider.gameObject.name == "tian")//射线照到了天，进度条显示，自动播放一套动作流程
            {
                isControlling = true;
                jishi_wx = true;
                uislider_wx.SetActiveRecursively(true);

                // liucheng sets the slider back to 0 before its first yield, which keeps this
                // check from starting it again on the next frame.
                if (myslider_wx.value == 1 && isControlling == true)
                {
                    StartCoroutine("liucheng");
                }
                jiangluo_jl = false;//可以再次点击jiangluo
            }
            else
            {
                isControlling = false;
                uislider_wx.SetActiveRecursively(false);
                // Looking away clears the progress, so the gaze must stay on tian without a break
                // to take off.
                if (timefit < 360 && isControlling == false)//否则进度条清 归0
                {
                    timefit = 0;
                    myslider_wx.value = 0;
                    jishi_wx = false; 
                }
            }
        }

    }

    IEnumerator liucheng()//天刚被摇到后进度条为1后，改属性，关闭一切相机转向，播放一套动作流程
    {
        print("ooooooooooo");
        myslider_wx.value = 0;
        // Parenting makes the camera follow this object through lift-off and flight.
        M_wxcame0.transform.parent = this.transform;//把陀螺仪传感器自动放在龙身上飞行
        skyBox_wx.SetActiveRecursively(false);//关闭天空盒

        yield return new WaitForSeconds(0.5f);
        dragon.animation.CrossFade("StartFlyBB");
        yield return new WaitForSeconds(0.025f);
        // Lift-off lasts about 1 second at 100 units per second along local up.
        feixing_if = true;

        yield return new WaitForSeconds(1f);//一套动作

        feixing_if = false;//停止上升
        jishi_wx = false;//暂停计时
        uislider_wx.SetActiveRecursively(false);//关闭进度条
        // For 3 seconds, Update slerps M_wxcame0 toward M_wxcame1's rotation; then gyro control
        // passes to aircraft.
        huifujingtou = true;//是摄像机回到初始位置
        M_wxcame0.GetComponent<GyroController>().enabled = false;//取消陀螺仪使用权

        dragon.animation.CrossFade("zhanchi00");//龙盘旋
        yield return new WaitForSeconds(3f);//3秒后摄像机回到原位
        huifujingtou = false;

        aircraft.GetComponent<GyroController>().enabled=true;//激活陀螺仪

        StartCoroutine("yilongfei");
    }

    IEnumerator yilongfei()//龙给摄像机后就可移动
    {
        // Each pass moves at js 2 for 1.3 seconds, then at js 1 for 2.3 seconds, then restarts
        // itself by name. This repeats every 3.6 seconds until LandingDetector calls
        // StopCoroutine("yilongfei").
        flyif_wx = true;

        dragon.animation.CrossFade("zhanchi00");
        js = 2;
        yield return new WaitForSeconds(1.3f);
        js = 1;
        dragon.animation.CrossFade("huaxiang00");
        yield return new WaitForSeconds(2.3f);
        StartCoroutine("yilongfei");
    }



    void OnTriggerEnter(Collider other)//当进入这些物体的时候运行
    {
        // A sphere's narration starts only when its flag is clear, so re-entering while that flag
        // is set does nothing.
        switch(other.name)
        {
            case "Sphere1":
                if (!triggerFlags[0])
                {
                    triggerFlags[0] = true;
                    // The entry sound plays at once; readinfor replaces it on the same AudioSource
                    // after 1 second.
                    audio.clip = enter;
                    audio.Play();
                    StartCoroutine(readinfor(otherClip[0]));
                }
                break;
            case "Sphere2":
                if (!triggerFlags[1])
                {
                    triggerFlags[1] = true;
                    audio.clip = enter;
                    audio.Play();
                    StartCoroutine(readinfor1(otherClip[1]));
                }
                break;
            case "Sphere3":
                if (!triggerFlags[2])
                {
                    triggerFlags[2] = true;
                    audio.clip = enter;
                    audio.Play();
                    StartCoroutine(readinfor2(otherClip[2]));
                }
                break;
            case "Sphere4":
                if (!triggerFlags[3])
                {
                    triggerFlags[3] = true;
                    audio.clip = enter;
                    audio.Play();
                    StartCoroutine(readinfor3(otherClip[3]));
                }
                break;
        }

    }


    IEnumerator readinfor(AudioClip M)
    {

        yield return new WaitForSeconds(1f);
        
        audio.clip = M;
        audio.Play();
        // Clearing the other flags lets another sphere interrupt this narration, while this sphere
        // stays blocked for 14 more seconds.
        triggerFlags[1] = false; triggerFlags[2] = false; triggerFlags[3] = false;//让其他语音也能播

        yield return new WaitForSeconds(14f);//延时一段时间，让此音乐播放完
        triggerFlags[0] = false;
    }
    IEnumerator readinfor1(AudioClip M)
    {
        yield return new WaitForSeconds(1f);
        audio.clip = M;
        audio.Play();
        triggerFlags[0] = false; triggerFlags[2] = false; triggerFlags[3] = false;

        // Same flow as readinfor, with this sphere blocked for 24 seconds after its clip starts.
        yield return new WaitForSeconds(24f);
        triggerFlags[1] = false;
    }
    IEnumerator readinfor2(AudioClip M)
    {
        yield return new WaitForSeconds(1f);
       
        audio.clip = M;
        audio.Play();
        triggerFlags[0] = false; triggerFlags[1] = false; triggerFlags[3] = false;

        // Here the block lasts 21 seconds.
        yield return new WaitForSeconds(21f);
        triggerFlags[2] = false;
    }
    IEnumerator readinfor3(AudioClip M)
    {
        yield return new WaitForSeconds(1f);
        
        audio.clip = M;
        audio.Play();
        triggerFlags[0] = false; triggerFlags[1] = false; triggerFlags[2] = false;

        // Here the block lasts 13 seconds.
        yield return new WaitForSeconds(13f);
        triggerFlags[3] = false;
    }

}
