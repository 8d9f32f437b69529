/*
 * Runs a timed tutorial on zhuti in four steps by showing and hiding the tishikuang prompts, with
 * GyroController off while steps one to three play. Step one starts from Start, and step two
 * starts from FixedUpdate when M_jiance.beishu reaches 5. Steps three and four are started by name
 * from the renwujiance and renwujiance1 triggers. Steps three and four show UI_step, steps two to
 * four end by swapping it for trueUIstep, and the static wanbi marks the end.
 */
using UnityEngine;
using System.Collections;

public class jiaoxueliucheng : MonoBehaviour {

	public GameObject zhuti;
	
	public Texture2D[] moveTx;
	
	public GameObject  UI_step;
	
	public GameObject  trueUIstep;
	
	public GameObject [] tishikuang;
	
	public GameObject [] jiantou;
	
	public bool xingzou;
	
	public Transform zhishidianweizhi;
	
	public Transform huiguiweizhi;
	
	/// <summary>
	/// Static completion flag, set only at the end of liuchengyanyi3; renwujiance1 stops forwarding
	/// triggers once it is true.
	/// </summary>
	public static bool wanbi;
	void Start () {
		StartCoroutine("liuchengyanyi0");
		
	}
	void  FixedUpdate () {
					
		// liuchengyanyi1 raises the shared counter to 6 before its first yield, so this test holds
		// for just one FixedUpdate and step two starts once.
		if(M_jiance.beishu==5){
		zhuti.GetComponent<M_jiance>().enabled=false;
		StartCoroutine("liuchengyanyi1");	
	}
	// At 5 units per second, the 3 s that liuchengyanyi1 holds xingzou move zhuti about 15 units.
	if(xingzou==true){
zhuti.transform.Translate(Vector3.forward*Time.deltaTime*5);
}
	}
	
	
	//新手教学
	
	
	IEnumerator liuchengyanyi0()
	{
		// Step one shows tips 0 and 1 and flashes the four arrows 4 s apart, each followed by its
		// look animation. After tips 2 and 3, about 26 s in all, it re-enables GyroController and
		// M_jiance.
		tishikuang[0].SetActiveRecursively(true);
		
		zhuti.GetComponent<GyroController>().enabled=false;
		zhuti.animation.CrossFade("idlehuxi");
		yield return new WaitForSeconds(4.0f);
		tishikuang[0].SetActiveRecursively(false);
		
		tishikuang[1].SetActiveRecursively(true);
		
		yield return new WaitForSeconds(1.0f);
		
		
		StartCoroutine(bianseshandong(jiantou[0],"shangkan"));
		
		
		
		yield return new WaitForSeconds(4.0f);
		
		
		
		StartCoroutine(bianseshandong(jiantou[1],"xiakan"));
		
		
		
		yield return new WaitForSeconds(4.0f);
		
		
		
		StartCoroutine(bianseshandong(jiantou[2],"youkan"));
		
		
		
		yield return new WaitForSeconds(4.0f);
		
		
		StartCoroutine(bianseshandong(jiantou[3],"zuokan"));
		

		yield return new WaitForSeconds(5.0f);
		
		
		
		tishikuang[0].SetActiveRecursively(false);
		
		tishikuang[1].SetActiveRecursively(false);
		
		tishikuang[2].SetActiveRecursively(true);
		
		yield return new WaitForSeconds(4.0f);
		
		
		tishikuang[0].SetActiveRecursively(false);
		
		tishikuang[1].SetActiveRecursively(false);
		
		tishikuang[2].SetActiveRecursively(false);
		
		tishikuang[3].SetActiveRecursively(true);
		
		
		zhuti.GetComponent<GyroController>().enabled=true;
		
		
		zhuti.GetComponent<M_jiance>().enabled=true;
		
		
		
		
		
	}
	
	/// <summary>
	/// Step two cycles tips 4 to 10, setting UI_step's texture to moveTx[1] and then moveTx[0]
	/// around the two walking prompts. It walks zhuti for 3 s, then swaps UI_step for trueUIstep
	/// and returns gyro control.
	/// </summary>
	IEnumerator liuchengyanyi1()
	
	{
		
		M_jiance.beishu++;
	
		
		yield return new WaitForSeconds(3.0f);
		
		
		zhuti.GetComponent<GyroController>().enabled=false;
		
		
		
		tishikuang[0].SetActiveRecursively(false);
		
		tishikuang[1].SetActiveRecursively(false);
		
		tishikuang[2].SetActiveRecursively(false);
		
		tishikuang[3].SetActiveRecursively(false);
		
		tishikuang[4].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(3.0f);
		
		
		tishikuang[0].SetActiveRecursively(false);
		
		tishikuang[1].SetActiveRecursively(false);
		
		tishikuang[2].SetActiveRecursively(false);
		
		tishikuang[3].SetActiveRecursively(false);
		
		tishikuang[4].SetActiveRecursively(false);
		
		tishikuang[5].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(3.0f);
		
		
		
		
		
		tishikuang[0].SetActiveRecursively(false);
		
		tishikuang[1].SetActiveRecursively(false);
		
		tishikuang[2].SetActiveRecursively(false);
		
		tishikuang[3].SetActiveRecursively(false);
		
		tishikuang[4].SetActiveRecursively(false);
		
		tishikuang[5].SetActiveRecursively(false);
		
		tishikuang[6].SetActiveRecursively(true);
		
		StartCoroutine(bianseshandong(tishikuang[6],"xingzouxiakan"));
		
		yield return new WaitForSeconds(3.0f);
		
		UI_step.renderer.material.mainTexture=moveTx[1];
		
		
		tishikuang[6].SetActiveRecursively(false);
		
		tishikuang[7].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(5.0f);
		
		tishikuang[6].SetActiveRecursively(false);
		
		tishikuang[7].SetActiveRecursively(false);
		
		tishikuang[8].SetActiveRecursively(true);
		
		StartCoroutine(bianseshandong(tishikuang[8],"xingzouxiakan"));
		
		
		yield return new WaitForSeconds(3.0f);
		
		UI_step.renderer.material.mainTexture=moveTx[0];
		
		tishikuang[8].SetActiveRecursively(false);
		
		tishikuang[9].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(5.0f);
		
		
		
		xingzou=true;
		
		
		
		yield return new WaitForSeconds(3.0f);
		
		
		
		tishikuang[9].SetActiveRecursively(false);
		
		xingzou=false;
		
		
		
		yield return new WaitForSeconds(2.0f);
		
		
		
		tishikuang[10].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(3.0f);
		
		
		
		tishikuang[10].SetActiveRecursively(false);
		
		UI_step.SetActiveRecursively(false);
		
		trueUIstep.SetActiveRecursively(true);
		
		
		zhuti.GetComponent<GyroController>().enabled=true;
		
		
		
	}
	
	
	/// <summary>
	/// Step three: iTween moves and turns zhuti to zhishidianweizhi over 5 s and holds until 7 s.
	/// It then returns zhuti to huiguiweizhi, waiting 10 s so that 5 s tween ends before tip 13
	/// appears.
	/// </summary>
	IEnumerator liuchengyanyi2()
	
	{
		
		UI_step.SetActiveRecursively(true);
		
		trueUIstep.SetActiveRecursively(false);
		
		zhuti.GetComponent<GyroController>().enabled=false;
		
		
		yield return new WaitForSeconds(1.0f);
		
		
		
		tishikuang[11].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(3.0f);
		
		
		
		tishikuang[11].SetActiveRecursively(false);
		
		tishikuang[12].SetActiveRecursively(true);
		
		iTween.MoveTo(zhuti,zhishidianweizhi.position,5);
		iTween.RotateTo(zhuti,zhishidianweizhi.eulerAngles,5);
		
		yield return new WaitForSeconds(7.0f);
		
		
		
		tishikuang[12].SetActiveRecursively(false);
		
		
		
		iTween.MoveTo(zhuti,huiguiweizhi.position,5);
		
		iTween.RotateTo(zhuti,huiguiweizhi.eulerAngles,5);
		
		
		
		yield return new WaitForSeconds(10.0f);
		
		
		
		tishikuang[13].SetActiveRecursively(true);
		
		
		
		yield return new WaitForSeconds(3.0f);
		
		tishikuang[13].SetActiveRecursively(false);
		
		UI_step.SetActiveRecursively(false);
		
		trueUIstep.SetActiveRecursively(true);
		
		
		zhuti.GetComponent<GyroController>().enabled=true;
		
		
	}
	
	/// <summary>
	/// Last step; setting wanbi at its end stops renwujiance1 from starting it again.
	/// </summary>
	IEnumerator liuchengyanyi3()
	
	{
		
		UI_step.SetActiveRecursively(true);
		
		trueUIstep.SetActiveRecursively(false);
		
		yield return new WaitForSeconds(3.0f);
		
		
		tishikuang[14].SetActiveRecursively(true);
		
		
		yield return new WaitForSeconds(3.0f);
		
		
		tishikuang[14].SetActiveRecursively(false);
		
		tishikuang[15].SetActiveRecursively(true);
		
		
		yield return new WaitForSeconds(3.0f);
		
		tishikuang[15].SetActiveRecursively(false);
		
		
		UI_step.SetActiveRecursively(false);
		
		trueUIstep.SetActiveRecursively(true);
		
		wanbi=true;
		
	}
	
	
	
	/// <summary>
	/// Flashes the sprite green and white twice at 0.5 s steps, 2 s in all, then cross-fades zhuti
	/// to the named animation; the 4 s gaps in step one let each flash finish before the next
	/// begins.
	/// </summary>
	IEnumerator bianseshandong(GameObject jiantouM,string anname)
	
	{
		
		yield return new WaitForSeconds(0.5f);
		
		jiantouM.GetComponent<UISprite>().color=Color.green;
		
		yield return new WaitForSeconds(0.5f);
		
		jiantouM.GetComponent<UISprite>().color=Color.white;
		
		yield return new WaitForSeconds(0.5f);
		
		jiantouM.GetComponent<UISprite>().color=Color.green;
		
		yield return new WaitForSeconds(0.5f);
		
		jiantouM.GetComponent<UISprite>().color=Color.white;
		
		zhuti.animation.CrossFade(anname);
	
	}
	
	
}
