using UnityEngine;
using System.Collections;

public class Path_wx : MonoBehaviour {
	public Transform[]paths;
	public GameObject konglong;
	public AudioClip[]kladio;
	// Use this for initialization
	void Start () {
		movestart ();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, which keeps the screen from dimming.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void movestart()
	{
		Hashtable table = new Hashtable();
		//将我们的npc的位置设定到路径上
		table.Add("path", paths);
		//运动的效果
		table.Add("easeType", iTween.EaseType.linear);
		//设置速度
		table.Add("speed", 4.5f);
		//将guizi的位置与路径配置到一起
		table.Add("movetopath", true);
		//将guizi的面向方向与路径配置到一起
		table.Add("orienttopath", true);
		//进行运动
		iTween.MoveTo(gameObject, table);
		// The run animation starts with each path move, so restarting after a stop also resumes
		// running.
		konglong.GetComponent<Animation>().CrossFade("longrun");
	}
	void idestart()
	{
		iTween.Stop(gameObject);
		konglong.GetComponent<Animation>().CrossFade("longidle");
		audio.loop=false;
		// kladio must hold at least two clips; index 1 is the one played at the stop.
		audio.clip=kladio[1];

		audio.Play();
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.name=="runline9")
		{
			
			StartCoroutine(tingxiahoujiao());
		}
	
	}
	/// <summary>
	/// Stops for 6 s with idle and sound, then starts the path move again with the same settings.
	/// </summary>
	IEnumerator tingxiahoujiao()
	{
		idestart();
		yield return new WaitForSeconds(6);
		movestart();
	}
}
