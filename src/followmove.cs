/*
 * Keeps this object lined up with fuji and drives fuji's CharacterController forward while
 * isrender is true. Gravity is applied in both states, and texture 0 or 1 marks which state is
 * active.
 */
using UnityEngine;


public class followmove : MonoBehaviour {
	public Transform rigTransform;
	public bool isrender;
	public GameObject fuji;
	public float gravity = 20;
	public Vector3 moveDirection;
	public Texture2D[] moveplane;
	 
	void Start () {
	
	}

	void Update () {
        transform.position = new Vector3(fuji.transform.position.x, transform.position.y, fuji.transform.position.z);
        rigTransform.transform.position=fuji.transform.position;

        transform.eulerAngles = new Vector3(fuji.transform.eulerAngles.x, fuji.transform.eulerAngles.y, transform.eulerAngles.z);
        // fuji takes its yaw from rigTransform, while this object copies fuji's pitch and yaw on
        // the line above.
        fuji.transform.eulerAngles = new Vector3(fuji.transform.eulerAngles.x, rigTransform.eulerAngles.y, fuji.transform.eulerAngles.z);

        CharacterController controller = fuji.GetComponent<CharacterController>();

        if (isrender == true)
        {
            renderer.material.mainTexture = moveplane[0];
            if (controller.isGrounded)
            {
                moveDirection = new Vector3(0, 0, 1);
                moveDirection = transform.TransformDirection(moveDirection);
            }
        }
        else
        {
            renderer.material.mainTexture = moveplane[1];
            moveDirection = new Vector3(0, 0, 0);
        }

        // While isrender is true and fuji is airborne, moveDirection is not reset, so y keeps
        // dropping by gravity times deltaTime each frame and the fall speeds up. With gravity 20
        // at 60 fps, that is about 0.33 per frame.
        moveDirection.y -= gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime*2.5f); //speed=2.5

	}
    void  OnBecameVisible()//渲染中
    {
        // Each visibility event flips the flag, so successive events alternate between moving with
        // texture 0 and stopping with texture 1.
        isrender = !isrender;
    }

}
