/*
 * While the static flyif_wx, shared by every instance, is true, Update moves this
 * CharacterController forward at 400 units per second (20*20). yilongfei sets the flag, parents
 * m_cam here and repeats two YL_wx animations every 3.6 s.
 */
using UnityEngine;
using System.Collections;


public class runfly_wx1 : MonoBehaviour
{
	public static bool flyif_wx;//标示是否开始飞行：即端游允许跑动
	private int js;
	
	public GameObject YL_wx;//龙
	
	public GameObject m_cam;
	public bool kl_cm;
	Vector3 moveDirection=Vector3.zero;//飞机的移动方向

	void  Start ()
	{
		// yilongfei sets this true again at once, since the coroutine runs to its first yield
		// inside Start.
		flyif_wx=false;
		StartCoroutine("yilongfei");
	}
	void  Update ()	
	{		
		if(flyif_wx)
		{   
			CharacterController controller=GetComponent<CharacterController>() ;
			moveDirection=transform.TransformDirection(Vector3.forward);
			controller.Move(moveDirection *Time.deltaTime*20 * 20);
		}	
	}
	IEnumerator yilongfei()
	{
		flyif_wx=true;		
		m_cam.transform.parent = this.transform;
		YL_wx.animation.CrossFade("zhanchi00");
		yield return new WaitForSeconds(1.3f);		
		YL_wx.animation.CrossFade("huaxiang00");
		yield return new WaitForSeconds(2.3f);
		StartCoroutine("yilongfei");
	}
}
