/*
 * Loops five voice clips on this object's AudioSource. Each of the two coroutines waits 2 seconds,
 * plays clips 1 to 5 with gaps of 15, 13, 17, 14 and 29 seconds, and then starts the other, so one
 * pass takes 90 seconds.
 */
using UnityEngine;
using System.Collections;

public class YuYin : MonoBehaviour {
public AudioClip m_YuYin_1;
public AudioClip m_YuYin_2;
public AudioClip m_YuYin_3;
public AudioClip m_YuYin_4;
public AudioClip m_YuYin_5;
private AudioSource m_Music;
	// Use this for initialization
	void Start () {
	 m_Music=GetComponent<AudioSource>();
		m_Music.clip=null;
		StartCoroutine("xiecheng");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator xiecheng()
	{
		  yield return new WaitForSeconds(2);

		m_Music.clip=m_YuYin_1;
		m_Music.Play();
		// Each gap has to cover the clip it follows, because changing the clip and calling Play
		// stops any clip still sounding.
		yield return new WaitForSeconds(15);
		m_Music.clip=m_YuYin_2;
		m_Music.Play();
		yield return new WaitForSeconds(13);
		m_Music.clip=m_YuYin_3;
		m_Music.Play();
		yield return new WaitForSeconds(17);
		m_Music.clip=m_YuYin_4;
		m_Music.Play();
		yield return new WaitForSeconds(14);
		m_Music.clip=m_YuYin_5;
		m_Music.Play();
		yield return new WaitForSeconds(29);
		// Each coroutine starts the other as its last step, so only one chain runs at a time and
		// the loop goes on until the object stops it.
		StartCoroutine("xiecheng_1");
	}
	IEnumerator xiecheng_1()
	{
		yield return new WaitForSeconds(2);
		
		m_Music.clip=m_YuYin_1;
		m_Music.Play();
		yield return new WaitForSeconds(15);
		m_Music.clip=m_YuYin_2;
		m_Music.Play();
		yield return new WaitForSeconds(13);
		m_Music.clip=m_YuYin_3;
		m_Music.Play();
		yield return new WaitForSeconds(17);
		m_Music.clip=m_YuYin_4;
		m_Music.Play();
		yield return new WaitForSeconds(14);
		m_Music.clip=m_YuYin_5;
		m_Music.Play();
		yield return new WaitForSeconds(29);
		StartCoroutine("xiecheng");
	}
}
