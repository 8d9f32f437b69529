/*
 * Each frame keeps this object over fuji at its own height, copies fuji's pitch and yaw, and takes
 * fuji's yaw from mcm. It then moves fuji's CharacterController forward, or only downward,
 * depending on isrender, which also picks the texture.
 */
using UnityEngine;

public class followmove1 : MonoBehaviour
{
	public Transform mcm;
	public bool isrender;
	
	public GameObject fuji ;//飞机
	public float gravity =20f;//重力速度
	public Vector3 moveDirection;//飞机的移动方向
	
	public  Texture2D[] moveplane;//标示指针帧动画图片

	// Use this for initialization
	void Start ()
	{}

	// Update is called once per frame
	void Update ()
	{ 
		transform.position=new Vector3( fuji.transform.position.x,transform.position.y,fuji.transform.position.z);
		mcm.position=fuji.transform.position;
		
		transform.eulerAngles=new Vector3(fuji.transform.eulerAngles.x,fuji.transform.eulerAngles.y,transform.eulerAngles.z);
		
		fuji.transform.eulerAngles=new Vector3(fuji.transform.eulerAngles.x,mcm.eulerAngles.y,fuji.transform.eulerAngles.z);
		
		CharacterController controller=fuji.GetComponent<CharacterController>() ;
			if(isrender)
			{
				renderer.material.mainTexture=moveplane[0];
				if(controller.isGrounded)
				{
					moveDirection=new Vector3(0,0,1);//飞机一直往前移动
					moveDirection=transform.TransformDirection(moveDirection);
				}
			}
			else
			{			
				renderer.material.mainTexture=moveplane[1];
				moveDirection=new Vector3(0,0,0);
			}
			// y falls by gravity*dt each frame, e.g. 20*0.02 = 0.4. It accumulates while airborne
			// with isrender true, since moveDirection is only rebuilt when grounded.
			moveDirection.y-=gravity*Time.deltaTime;
			controller.Move(moveDirection*Time.deltaTime*5);
	}
	/// <summary>
	/// Each becoming-visible event flips isrender rather than setting it.
	/// </summary>
	void OnBecameVisible (){isrender=!isrender;}
}
