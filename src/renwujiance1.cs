/*
 * Starts the tutorial's last step when an object named fuji enters, until jiaoxueliucheng.wanbi is
 * set.
 */
using UnityEngine;

public class renwujiance1 : MonoBehaviour {

	public jiaoxueliucheng  JXP;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		
		
		
		
		if(jiaoxueliucheng.wanbi ==false)
			
		{
		if(other.name=="fuji")
		{
			JXP.SendMessage("liuchengyanyi3");
			
		}
		}
		
	}
}
