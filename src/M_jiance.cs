/*
 * Each physics step casts a ray up to 1000 units forward; hitting a collider named CubeWX counts
 * one scan, raising a fill sprite and adding 25 to a numeric label.
 */
using UnityEngine;

public class M_jiance : MonoBehaviour {

	public GameObject huanzhuangUI;
	
	public bool saomiaochenggong = false ;
	

	public static int beishu;


	// Use this for initialization
	void Start () {
		beishu=1;
	}

	public UILabel Num_b;
	
	// Update is called once per frame
	void FixedUpdate () {
		
	
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);  
		
		if (Physics.Raycast(transform.position, fwd, out hit, 1000)){ 
		
		
		
		if(hit.collider.name=="CubeWX"){

		
		// Disabling the hit collider keeps the same cube from being counted again on later steps.
		hit.collider.enabled = false;	

			
		
		//发射一条射线检测到目标并改变UI进度
		huanzhuangUI.GetComponent<UISprite>().fillAmount = Mathf.Lerp(huanzhuangUI.GetComponent<UISprite>().fillAmount,0.25f*beishu,Time.fixedTime);
		// The fill target is 0.25 times beishu, so the first hit aims at 0.25 and the fourth at
		// 1.0.
		beishu++;
		
		Num_b.text = (int.Parse(Num_b.text) + 25).ToString();
	
			
				
		}										
		
		
		
		}
		
		
		
	}
}
