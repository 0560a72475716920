/*
 * Runs a five-character selection screen. currentIndex (1 to 5) picks the shown character, and the
 * two GUI buttons step it. CheckIndex replays run animations on that character and its two
 * wrap-around neighbours, then schedules a bite with its price marker. A click on a DinoSel-tagged
 * collider tries to choose it, with lock state and the spendable totalscore kept in PlayerPrefs.
 * Choosing a locked character deducts its cost once and unlocks it, and a successful choice loads
 * the next scene.
 */
using UnityEngine;

public class selectionDino : MonoBehaviour {
	
	public GUITexture previouGui;
	public GUITexture nextGui;
	public GUITexture notEMoneyGui;
	/// <summary>
	/// Indexed by character number 2 to 5, so it needs at least six entries.
	/// </summary>
	public GUITexture[] points;
	/// <summary>
	/// anim and DinoAnim are indexed by character number 1 to 5; element 0 is not read here.
	/// </summary>
	public Animator[] anim;
	/// <summary>
	/// Debounces the GUI buttons: cleared on a press and restored by AllowClick 1.2 seconds later.
	/// </summary>
	bool allowClick;
	/// <summary>
	/// Static, so it persists across scene loads; it holds Croc plus the index, such as Croc3.
	/// </summary>
	public static string SelectedCroc;
	int currentIndex;
	public Animation[] DinoAnim;
	// Use this for initialization
	void Start () {
		allowClick=true;
		currentIndex=1;
		CheckIndex();
		OneTimeLockDino();
		nextGui.gameObject.SetActive(false);
	}
	void LevelComAd(){
		print (" add in Level complete");
	}
	// Update is called once per frame

	void Update () {

	// Selection is checked before the buttons, so one click over both a button and a DinoSel
	// collider triggers both.
	CheckSelection();
	ButtonEvent();	
	}
	void ShowNotEnoughMoney()
	{
		notEMoneyGui.gameObject.SetActive(true);
		Invoke("MsgOFF",1.5f);
	}

	void MsgOFF()
	{
		notEMoneyGui.gameObject.SetActive(false);
	}

	void GotoStore()
	{
		Debug.Log ("Going To Store");
	}

	void ShowPoints()
	{
		// For characters 2 to 5, this shows points[index] unless that lock string is exactly
		// "false", so a locked or unset entry keeps its marker; character 1 shows none.
		if(currentIndex>1)
		{
			print ("current index : "+currentIndex);
			print ("dino2 :"+PlayerPrefs.GetString("isDino2Lock"));
			print ("dino3 :"+PlayerPrefs.GetString("isDino3Lock"));
			print ("dino4 :"+PlayerPrefs.GetString("isDino4Lock"));
			print ("Dino5 :"+PlayerPrefs.GetString("isDino5Lock"));
			if(currentIndex==2)
			{
				if(PlayerPrefs.GetString("isDino2Lock")=="false")
				{
					points[2].gameObject.SetActive(false);
				}
				else
				{
					points[2].gameObject.SetActive(true);
				}
				
			}
			if(currentIndex==3)
			{
				if(PlayerPrefs.GetString("isDino3Lock")=="false")
				{
					points[3].gameObject.SetActive(false);
				}
				else
				{
				points[3].gameObject.SetActive(true);
				}
			}
			if(currentIndex==4)
			{
				if(PlayerPrefs.GetString("isDino4Lock")=="false")
				{
					points[4].gameObject.SetActive(false);
				}
				else
				{
					points[4].gameObject.SetActive(true);
				}
			}
			if(currentIndex==5)
			{
				if(PlayerPrefs.GetString("isDino5Lock")=="false")
				{
					points[5].gameObject.SetActive(false);
				}
				else
				{
					points[5].gameObject.SetActive(true);
				}
			}
		}
	}

	void ButtonEvent()
	{
		// nextGui steps the index down toward 1 and previouGui steps it up toward 5. Each press
		// plays the Button clip at the main camera and blocks further presses for 1.2 seconds.
		if(nextGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && allowClick && nextGui.gameObject.activeInHierarchy==true)
		{
			allowClick=false;
			Invoke("AllowClick",1.2f);
			AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);	
			// Example: at index 2 this steps to 1 and replays CheckIndex, and the check below then
			// hides nextGui.
			if(currentIndex>1)
			{
				previouGui.gameObject.SetActive(true);
				currentIndex--;
				CheckIndex();
			}
			if(currentIndex==1)
			{
				nextGui.gameObject.SetActive(false);
			}
			Debug.Log ("Changing--"+currentIndex);
		}
		else if(previouGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && allowClick && previouGui.gameObject.activeInHierarchy==true)
		{
			allowClick=false;
			Invoke("AllowClick",1.2f);
			AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			if(currentIndex<5)
			{
				nextGui.gameObject.SetActive(true);
				currentIndex++;
				CheckIndex();
			}
			if(currentIndex==5)
			{
				previouGui.gameObject.SetActive(false);
			}
			Debug.Log ("Changing"+currentIndex);
		}
	}
	void AllowClick()
	{
		allowClick=true;
	}
	RaycastHit hit=new RaycastHit();
	Ray ray=new Ray();
	void CheckSelection()
	{

		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Casts up to 100 units from the main camera through the cursor; only a press this frame
		// on a DinoSel-tagged collider counts.
		if(Physics.Raycast(ray,out hit,100) && Input.GetMouseButtonDown(0))
		{
			
			if(hit.transform.tag=="DinoSel")
			{

				Debug.Log("Dino Selected"+currentIndex);
				// Set before the price check, so it changes even when CheckPointsToLoad then
				// reports too little score.
				SelectedCroc="Croc"+currentIndex;
			CheckPointsToLoad();
			}		
		}
	}

	void OneTimeLockDino()
	{
		// GetInt gives 0 for a missing key, so this runs only while the key is absent or not
		// positive. It locks characters 2 to 5 and writes 2 so later starts skip it.
		if(PlayerPrefs.GetInt("OneTimeDino")<=0)
		{
			PlayerPrefs.SetString("isDino2Lock","true");
			PlayerPrefs.SetString("isDino3Lock","true");
			PlayerPrefs.SetString("isDino4Lock","true");
			PlayerPrefs.SetString("isDino5Lock","true");
			PlayerPrefs.SetInt("OneTimeDino",2);
		}
	}

	void CheckPointsToLoad()
	{
		// Character 1 is free; characters 2 to 5 need 25000, 50000, 100000 and 125000. Each test
		// is score above cost minus one, or already unlocked. Example: totalscore 30000 on locked
		// character 2 passes, drops to 5000, and stores isDino2Lock "false", so later picks cost
		// nothing.
		switch(currentIndex)
		{
		case 1:
			Debug.Log("Dino Selected"+currentIndex);
			SelectedCroc="Croc"+currentIndex;
			// ComeFrom picks the next scene: Loading when it equals LevelComplete, otherwise
			// LevelSelection directly.
			if(PlayerPrefs.GetString("ComeFrom")=="LevelComplete")
			{
				Loading.LevelToGo="Loading";
				Application.LoadLevel("Loading");
			}
			else
			{
				Application.LoadLevel("LevelSelection");
			}
			
		break;
			
		case 2:
			if((PlayerPrefs.GetInt("totalscore")>24999 || PlayerPrefs.GetString("isDino2Lock")=="false"))
		{
				if(PlayerPrefs.GetString("isDino2Lock")=="true")
				{
					// Deducted only while still locked, so the cost is paid once.
					PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")-25000);
				}
				PlayerPrefs.SetString("isDino2Lock","false");
					Debug.Log("Dino Selected"+currentIndex);
					SelectedCroc="Croc"+currentIndex;
					Loading.LevelToGo="LevelSelection";
					if(PlayerPrefs.GetString("ComeFrom")=="LevelComplete")
					{
						Application.LoadLevel("Loading");
					}
					else
					{
						Application.LoadLevel("LevelSelection");
					}
			}
			else
			{
			// Nothing is spent or unlocked on this path.
			ShowNotEnoughMoney();
			}
			break;
		case 3:
			if((PlayerPrefs.GetInt("totalscore")>49999) || PlayerPrefs.GetString("isDino3Lock")=="false")
			{
				print ("dino 3");
				if(PlayerPrefs.GetString("isDino3Lock")=="true")
				{
					PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")-50000);
				}
				PlayerPrefs.SetString("isDino3Lock","false");
				Debug.Log("Dino Selected"+currentIndex);
				SelectedCroc="Croc"+currentIndex;
				Loading.LevelToGo="LevelSelection";
				if(PlayerPrefs.GetString("ComeFrom")=="LevelComplete")
				{
					Application.LoadLevel("Loading");
				}
				else
				{
					Application.LoadLevel("LevelSelection");
				}
			}
			else
			{
				ShowNotEnoughMoney();
			}
			break;
		case 4:
			if((PlayerPrefs.GetInt("totalscore")>99999) || PlayerPrefs.GetString("isDino4Lock")=="false")
			{
				if(PlayerPrefs.GetString("isDino4Lock")=="true")
				{
					PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")-100000);
				}
				PlayerPrefs.SetString("isDino4Lock","false");
				Debug.Log("Dino Selected"+currentIndex);
				SelectedCroc="Croc"+currentIndex;
				Loading.LevelToGo="LevelSelection";
				if(PlayerPrefs.GetString("ComeFrom")=="LevelComplete")
				{
					Application.LoadLevel("Loading");
				}
				else
				{
					Application.LoadLevel("LevelSelection");
				}
			}
			else
			{
				ShowNotEnoughMoney();
			}
			break;
		case 5:
			if((PlayerPrefs.GetInt("totalscore")>124999 || PlayerPrefs.GetString("isDino5Lock")=="false") )
			{
				if(PlayerPrefs.GetString("isDino5Lock")=="true")
				{
					PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")-125000);
				}
				PlayerPrefs.SetString("isDino5Lock","false");
				Debug.Log("Dino Selected"+currentIndex);
				SelectedCroc="Croc"+currentIndex;
				Loading.LevelToGo="LevelSelection";
				if(PlayerPrefs.GetString("ComeFrom")=="LevelComplete")
				{
					Application.LoadLevel("Loading");
				}
				else
				{
					Application.LoadLevel("LevelSelection");
				}
			}
			else
			{
				ShowNotEnoughMoney();
			}
			break;
		}



	}

	/// <summary>
	/// Reads currentIndex when it fires, 2.3 seconds after CheckIndex, so after a quick step every
	/// pending call acts on the newer character.
	/// </summary>
	void InvokeBiteAnim()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("DinoShout") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		ShowPoints();
		DinoAnim[currentIndex].CrossFade("bite");
	}

	/// <summary>
	/// Called on each index change, so no marker stays up during the bite delay.
	/// </summary>
	void DisablePoints()
	{
		points[2].gameObject.SetActive(false);
		points[3].gameObject.SetActive(false);
		points[4].gameObject.SetActive(false);
		points[5].gameObject.SetActive(false);
	}

	void CheckIndex()
	{
		// Each case sets the Animator int anim to 1 on the current character and 5 on its
		// neighbours, then crossfades those three to run. The neighbours wrap, so 1 pairs with 5
		// and 2, and 5 pairs with 4 and 1.
		switch(currentIndex)
		{
		case 1:
			anim[5].SetInteger("anim",5);
			anim[2].SetInteger("anim",5);
			anim[currentIndex].SetInteger("anim",1);
			Invoke("InvokeBiteAnim",2.3f);
			DinoAnim[currentIndex].CrossFade("run");
			DinoAnim[5].CrossFade("run");
			DinoAnim[2].CrossFade("run");
			DisablePoints();
			break;
		case 2:
			anim[currentIndex].SetInteger("anim",1);
			anim[1].SetInteger("anim",5);
			anim[3].SetInteger("anim",5);
			Invoke("InvokeBiteAnim",2.3f);
			DinoAnim[currentIndex].CrossFade("run");
			DinoAnim[1].CrossFade("run");
			DinoAnim[3].CrossFade("run");
			DisablePoints();
			break;
		case 3:
			anim[currentIndex].SetInteger("anim",1);
			anim[2].SetInteger("anim",5);
			anim[4].SetInteger("anim",5);
			Invoke("InvokeBiteAnim",2.3f);
			DinoAnim[currentIndex].CrossFade("run");
			DinoAnim[2].CrossFade("run");
			DinoAnim[4].CrossFade("run");
			DisablePoints();
			break;
		case 4:
			anim[currentIndex].SetInteger("anim",1);
			anim[3].SetInteger("anim",5);
			anim[5].SetInteger("anim",5);
			Invoke("InvokeBiteAnim",2.3f);
			DinoAnim[currentIndex].CrossFade("run");
			DinoAnim[3].CrossFade("run");
			DinoAnim[5].CrossFade("run");
			DisablePoints();
			break;
		case 5:
			anim[currentIndex].SetInteger("anim",1);
			anim[4].SetInteger("anim",5);
			anim[1].SetInteger("anim",5);
			Invoke("InvokeBiteAnim",2.3f);
			DinoAnim[currentIndex].CrossFade("run");
			DinoAnim[4].CrossFade("run");
			DinoAnim[1].CrossFade("run");
			DisablePoints();
			break;
		}

	}
}
