/*
 * Flies the object forward while YL_wx loops a two-part animation. Start clears flyif_wx and
 * launches yilongfei, which sets the flag, parents m_cam here and cross-fades zhanchi00. It
 * switches to huaxiang00 after 1.3 s and restarts itself 2.3 s later, a 3.6 s cycle.
 */
using UnityEngine;
using System.Collections;

public class runfly_wx_m : MonoBehaviour {

	int js;
	
	public  static bool flyif_wx;
	
	public  GameObject YL_wx;
	
	public GameObject m_cam;
	
	public bool kl_cm=false;
	
	void Start () 
	{
		
		
		flyif_wx=false;
		
		StartCoroutine("yilongfei");
	}
	
	private Vector3 moveDirection =Vector3.zero;
	// Update is called once per frame
	void Update ()
	{

		
		// Motion depends on the static flyif_wx, so every instance shares it and any of them can
		// stop all the others.
		if(flyif_wx==true)
		{
			
			CharacterController controller;
					controller=GetComponent<CharacterController>();
					
				moveDirection = transform.TransformDirection(Vector3.forward);
					
				// Speed is 20 × 20 = 400 units per second along the object's forward axis.
				controller.Move(moveDirection*Time.deltaTime*20*20);
			
		}
		
	
	}
	
	IEnumerator yilongfei()
	
	{
		
		flyif_wx=true;
		
		m_cam.transform.parent=this.transform;
		
		
		
		YL_wx.animation.CrossFade("zhanchi00");
		
		
		
			yield return new WaitForSeconds(1.3f);
			
			YL_wx.animation.CrossFade("huaxiang00");
			
			
			
			
			yield return new WaitForSeconds(2.3f);
		
		
		StartCoroutine("yilongfei");
		
	}
}
