/*
 * Keeps a table of eight score slots in PlayerPrefs under save1..save8 and name1..name8. Start
 * loads every slot, then writes ControlScripts.puntos and Menus.username into the first slot whose
 * score is 0. Each start therefore adds at most one entry, in arrival order rather than by score.
 * Update writes each slot with a positive score to its POS text object, and the z key clears the
 * stored table.
 */
using UnityEngine;

[System.Serializable]
public class HIGHSCORES_SCRIPT : MonoBehaviour {
	
	public int save1;
	public int save2;
	public int save3;
	public int save4;
	public int save5;
	public int save6;
	public int save7;
	public int save8;
	public string name1="none";
	public string name2="none";
	public string name3="none";
	public string name4="none";
	public string name5="none";
	public string name6="none";
	public string name7="none";
	public string name8="none";
	/// <summary>
	/// A guard that lets only one of the slot checks in Start write; the first write sets it to 0.
	/// </summary>
	public int ok = 1;

    public virtual void Start () {
	// Missing keys read back as 0, which the code treats as an empty slot. The name defaults above
	// are overwritten by whatever PlayerPrefs returns.
	save1 = PlayerPrefs.GetInt("save1");
	save2 = PlayerPrefs.GetInt("save2");
	save3 = PlayerPrefs.GetInt("save3");
	save4 = PlayerPrefs.GetInt("save4");
	save5 = PlayerPrefs.GetInt("save5");
	save6 = PlayerPrefs.GetInt("save6");
	save7 = PlayerPrefs.GetInt("save7");
	save8 = PlayerPrefs.GetInt("save8");
	name1 = PlayerPrefs.GetString("name1");
	name2 = PlayerPrefs.GetString("name2");
	name3 = PlayerPrefs.GetString("name3");
	name4 = PlayerPrefs.GetString("name4");
	name5 = PlayerPrefs.GetString("name5");
	name6 = PlayerPrefs.GetString("name6");
	name7 = PlayerPrefs.GetString("name7");
	name8 = PlayerPrefs.GetString("name8");
	
	if (ok==1 && save1==0) {
		save1 = ControlScripts.puntos;
		name1 = Menus.username;
		PlayerPrefs.SetInt("save1",save1);
		PlayerPrefs.SetString("name1",name1);
		ok=0;
	}
	
	// Each later check also requires every earlier slot to be nonzero, so slots fill strictly in
	// order. Example: with save1 = 120 and save2 = 0, the new score goes into slot 2 and slots 3
	// to 8 stay untouched.
	if (ok==1 && save1!=0 && save2==0) {
		save2 = ControlScripts.puntos;
		name2 = Menus.username;
		PlayerPrefs.SetInt("save2",save2);
		PlayerPrefs.SetString("name2",name2);
		ok=0;
	}
	
	if (ok==1 && save1!=0 && save2!=0 && save3==0) {
		save3 = ControlScripts.puntos;
		name3 = Menus.username;
		PlayerPrefs.SetInt("save3",save3);
		PlayerPrefs.SetString("name3",name3);
		ok=0;
	}
	if (ok==1 && save1!=0 && save2!=0 && save3!=0 && save4==0) {
		save4 = ControlScripts.puntos;
		name4 = Menus.username;
		PlayerPrefs.SetInt("save4",save4);
		PlayerPrefs.SetString("name4",name4);
		ok=0;
	}
	
	if (ok==1 && save1!=0 && save2!=0 && save3!=0 && save4!=0 && save5==0) {
		save5 = ControlScripts.puntos;
		name5 = Menus.username;
		PlayerPrefs.SetInt("save5",save5);
		PlayerPrefs.SetString("name5",name5);
		ok=0;
	}
	
	if (ok==1 && save1!=0 && save2!=0 && save3!=0 && save4!=0 && save5!=0 && save6==0) {
		save6 = ControlScripts.puntos;
		name6 = Menus.username;
		PlayerPrefs.SetInt("save6",save6);
		PlayerPrefs.SetString("name6",name6);
		ok=0;
	}
	
	
	if (ok==1 && save1!=0 && save2!=0 && save3!=0 && save4!=0 && save5!=0 && save6!=0 && save7==0) {
		save7 = ControlScripts.puntos;
		name7 = Menus.username;
		PlayerPrefs.SetInt("save7",save7);
		PlayerPrefs.SetString("name7",name7);
		ok=0;
	}
	
	// When all eight slots are nonzero, no check matches and the run is not recorded. A run
	// scoring 0 is written as 0, so that slot still reads as empty the next time.
	if (ok==1 && save1!=0 && save2!=0 && save3!=0 && save4!=0 && save5!=0 && save6!=0 && save7!=0 && save8==0) {
		save8 = ControlScripts.puntos;
		name8 = Menus.username;
		PlayerPrefs.SetInt("save8",save8);
		PlayerPrefs.SetString("name8",name8);
		ok=0;
	}
	
	}

    public virtual void Update () {
	
	// Only positive scores are shown, so a slot holding a negative score is hidden yet still
	// counts as taken in Start. Labels of empty slots keep their scene text.
	if (save1>0) {
	((TextMesh)GameObject.Find("POS1").GetComponent(typeof(TextMesh))).text=name1+"----"+save1;
	}
	
	if (save2>0) {
	((TextMesh)GameObject.Find("POS2").GetComponent(typeof(TextMesh))).text=name2+"----"+save2;
	}
	
	if (save3>0) {
	((TextMesh)GameObject.Find("POS3").GetComponent(typeof(TextMesh))).text=name3+"----"+save3;
	}
	
	if (save4>0) {
	((TextMesh)GameObject.Find("POS4").GetComponent(typeof(TextMesh))).text=name4+"----"+save4;
	}
	
	if (save5>0) {
	((TextMesh)GameObject.Find("POS5").GetComponent(typeof(TextMesh))).text=name5+"----"+save5;
	}
	
	if (save6>0) {
	((TextMesh)GameObject.Find("POS6").GetComponent(typeof(TextMesh))).text=name6+"----"+save6;
	}
	
	if (save7>0) {
	((TextMesh)GameObject.Find("POS7").GetComponent(typeof(TextMesh))).text=name7+"----"+save7;
	}
	
	if (save8>0) {
	((TextMesh)GameObject.Find("POS8").GetComponent(typeof(TextMesh))).text=name8+"----"+save8;
	}
	
	// The reset writes only to PlayerPrefs and leaves the loaded fields unchanged, so the shown
	// table stays until Start runs again.
	if (Input.GetKeyDown("z")) {
		PlayerPrefs.SetInt("save1",0);
		PlayerPrefs.SetString("name1","player1");
		PlayerPrefs.SetInt("save2",0);
		PlayerPrefs.SetString("name2","player2");
		PlayerPrefs.SetInt("save3",0);
		PlayerPrefs.SetString("name3","-----");
		PlayerPrefs.SetInt("save4",0);
		PlayerPrefs.SetString("name4","player4");
		PlayerPrefs.SetInt("save5",0);
		PlayerPrefs.SetString("name5","player5");
		PlayerPrefs.SetInt("save6",0);
		PlayerPrefs.SetString("name6","player5");
		PlayerPrefs.SetInt("save7",0);
		PlayerPrefs.SetString("name7","player5");
		PlayerPrefs.SetInt("save8",0);
		PlayerPrefs.SetString("name8","player5");
	}
	
	}

	public virtual void OnGUI () {
	
	}

    public virtual void Main () {
    }
}
