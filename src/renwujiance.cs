using UnityEngine;

public class renwujiance : MonoBehaviour {

	public jiaoxueliucheng  JXP;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only an object named fuji counts; the collider is then switched off so the stage runs just
	/// once.
	/// </summary>
	void OnTriggerEnter(Collider other){
				
		if(other.name=="fuji")
		{
		JXP.SendMessage("liuchengyanyi2");
		collider.enabled=false;
		}
		
		
	}
}
