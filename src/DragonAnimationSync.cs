/*
 * Loops the "Take 001" clip on the object named YTL_VS_DZL and enables that object's AudioSource
 * only during the second half of each pass, so the sound follows the clip's position.
 */
using UnityEngine;


public class DragonAnimationSync : MonoBehaviour {
	
	private int jiao=0;
	public Animation dragonAnimation;
	void Start () {
	
	}
	void Update ()
    {
        // Once the clip reaches its end, normalizedTime is set back to 0 so it plays again from
        // the first frame.
        if (GameObject.Find("YTL_VS_DZL").animation["Take 001"].normalizedTime >=1)
        {
            GameObject.Find("YTL_VS_DZL").animation["Take 001"].normalizedTime =0;
        }
        if (GameObject.Find("YTL_VS_DZL").animation["Take 001"].normalizedTime >=0.5f) //开启音效
        {
            GameObject.Find("YTL_VS_DZL").GetComponent<AudioSource>().enabled = true;
        }
        else if (GameObject.Find("YTL_VS_DZL").animation["Take 001"].normalizedTime < 0.5f)//关闭音效
        {
            GameObject.Find("YTL_VS_DZL").GetComponent<AudioSource>().enabled = false;
        }
    }
}
