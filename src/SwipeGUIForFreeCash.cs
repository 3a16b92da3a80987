/*
 * Draws one free-cash achievement row in a swiping list and pays its gold reward when the row's
 * progress is full. The row number comes from the GameObject name and picks the strip texture, the
 * progress value in fillAmount on the shared SwipeManagerForFreeCash, and the reward amount.
 * Claimed flags live in PlayerPrefs as a dash-separated string of 0s and 1s. Start loads them into
 * freecashClaimed, and UpdateAchievementsClaimedString rewrites them after each claim, so the
 * claim check then refuses further clicks on that row. Nothing is drawn for the row unless the
 * shared strip selection is "FreeCash".
 */
using UnityEngine;

public class SwipeGUIForFreeCash : MonoBehaviour {
	
	
	Transform mytransform;
	
	int index;
	int NumOfChapter=1;
	float alpha;
	public float WidthOfGUITexture;
	public float HeightOfGUITexture;
	public float GlowOffsetX;
	public float GlowOffsetY;
	public float GlowWidth;
	public float GlowHeight;
	
	public int GuiDepth = 1;
	
	public Texture buyBtnRed;
	public Texture buyBtnWhite;
	public Texture goldBar;
	
	public float xpos;
	public float ypos;
	public float widht;
	public float height;

	public string achievementText;
	public string goldsAchievedText;
	public float x1;
	public float x2;

	public Texture achievementLogo;

	public StorePage store;

	/// <summary>
	/// One flag per achievement, set to 1 once claimed. Its 20 slots match the reward cases 0 to
	/// 19.
	/// </summary>
	public int[] freecashClaimed = new int[20];
	/// <summary>
	/// Last claim string read from or written to prefs, in the form "0-1-0-".
	/// </summary>
	string freecashClaimedPrefsString;

	public static int levelIndex;

	private Vector3 firstTouch;
	private Vector3 secTouch;
	private float diffTouch;
	private bool isDirectTouch;
	
	void Start() {
		mytransform = transform;
		// The object name must be a plain integer, or int.Parse throws and the claim flags are
		// never loaded.
		index = int.Parse(mytransform.name);
		store = GameObject.Find("StorePage").GetComponent<StorePage>();
	
		// A missing key yields an empty string, which splits into no entries and leaves every flag
		// at 0.
		freecashClaimedPrefsString = PlayerPrefs.GetString(GameEnums.FreecashClaimed);
		print (freecashClaimedPrefsString);
		
		// RemoveEmptyEntries drops the trailing dash. "1-0-1-" gives "1", "0", "1", which fill
		// flags 0 to 2 and leave the rest at 0.
		string[] tempStringSplit = freecashClaimedPrefsString.Split (new char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < tempStringSplit.Length; i++)
			freecashClaimed[i] = int.Parse(tempStringSplit[i]);
	}
	
	
	void OnGUI(){
		GUI.depth = GuiDepth;
		ScaleController.setGUIScale();
		// Press and release positions are compared on each release. isDirectTouch is true when the
		// pointer moved less than 11 pixels: a press at (100,200) and a release at (106,208) are
		// 10 apart.
		if (Input.GetMouseButtonDown(0)){
			firstTouch = Input.mousePosition;
			
		}
		if (Input.GetMouseButtonUp(0)){
			secTouch = Input.mousePosition;
			diffTouch = Vector3.Distance(secTouch, firstTouch);
			
			if (diffTouch < 11)
				isDirectTouch = true;
			else
				isDirectTouch = false;
			
		}
		GUI.BeginGroup(new Rect(SwipeManagerForFreeCash.SharedInstance.x1, SwipeManagerForFreeCash.SharedInstance.x2, SwipeManagerForFreeCash.SharedInstance.x3, SwipeManagerForFreeCash.SharedInstance.x4));
		
		if (SwipeManagerForFreeCash.SharedInstance.HorizontalSlide){
			GUI.BeginGroup (new Rect (mytransform.position.x, 0, 1280, 800));
		}
		else {
			// When sliding vertically, the group takes the outer group's height instead of the
			// fixed 800 used for horizontal sliding.
			GUI.BeginGroup (new Rect (0, mytransform.position.y, 1280, SwipeManagerForFreeCash.SharedInstance.x4));
		}

		Rect rect = new Rect(0, 0, WidthOfGUITexture, HeightOfGUITexture);

		//if FreeCash Strip
		if (SwipeManagerForFreeCash.SharedInstance.SelectedStrip == "FreeCash")
		{
			// The row group is opened only inside this branch and closed right after the progress
			// bar. The trailing label and gold bar are therefore positioned relative to the slide
			// group, not the row.
			GUI.BeginGroup(rect);
			GUI.DrawTexture (new Rect (0, 0, rect.width, rect.height), SwipeManagerForFreeCash.SharedInstance.FreeCashStrip[index]);
			GUI.Label(new Rect(115.92f, 20.03f, 500f, 20f), achievementText, SwipeManagerForFreeCash.SharedInstance.guiStyleForText);      
			GUI.DrawTexture (new Rect (0, -14.71f, achievementLogo.width, achievementLogo.height),achievementLogo);

			if(GUI.Button(new Rect(509.4f, -2.79f, buyBtnWhite.width, buyBtnWhite.height), buyBtnWhite, GUIStyle.none) )
			{
				// The click is ignored when the row is already claimed or its progress is below
				// 100. A fillAmount of 99.5 still refuses.
				if(freecashClaimed[index]==1||SwipeManagerForFreeCash.SharedInstance.fillAmount[index]<100)
				{
					// The three groups opened above are closed before returning.
					GUI.EndGroup();
					GUI.EndGroup();
					GUI.EndGroup();
					return;
				}
				// Fixed gold reward per row number. Several rows share an amount, for example 10,
				// 15, 25, 50 or 75.
				switch (index)
				{
					case 0: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 10);
						print("Add " + 10 + "Golds In Bank");
						break;
					case 1: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 15);
						print("Add " + 15 + "Golds In Bank");
						break;
					case 2: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 2);
						print("Add " + 2 + "Golds In Bank");
						break;
					case 3:
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 15);
						print("Add " + 15 + "Golds In Bank");
						break;
					case 4: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 10);
						print("Add " + 10 + "Golds In Bank");
						break;
					case 5: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 15);
						print("Add " + 15 + "Golds In Bank");
						break;
					case 6: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 8);
						print("Add " + 8 + "Golds In Bank");
						break;
					case 7: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 25);
						print("Add " + 25 + "Golds In Bank");
						break;
					case 8: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 25);
						print("Add " + 25 + "Golds In Bank");
						break;
					case 9: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 5);
						print("Add " + 5 + "Golds In Bank");
						break;
					case 10: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 50);
						print("Add " + 50 + "Golds In Bank");
						break;
					case 11: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 50);
						print("Add " + 50 + "Golds In Bank");
						break;
					case 12: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 25);
						print("Add " + 25 + "Golds In Bank");
						break;
					case 13: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 15);
						print("Add " + 15 + "Golds In Bank");
						break;
					case 14: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 25);
						print("Add " + 25 + "Golds In Bank");
						break;
					case 15: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 50);
						print("Add " + 50 + "Golds In Bank");
						break;
					case 16: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 500);
						print("Add " + 500 + "Golds In Bank");
						break;
					case 17: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 75);
						print("Add " + 75 + "Golds In Bank");
						break;
					case 18: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 75);
						print("Add " + 75  + "Golds In Bank");
						break;
					case 19: 
						PlayerPrefs.SetInt (GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) + 100);
						print("Add " + 100 + "Golds In Bank");
						break;
					// A row number outside 0 to 19 adds no gold.
					default:
						print("Add default Golds In Bank");
						break;
					
				}
				// Sets freecashClaimed[index] to 1, so later clicks on this row stop at the claim
				// check above.
				UpdateAchievementsClaimedString (index);
				store.UpdateMoneyGoldTexts();
			}
			
			// The red texture is clipped to a group fillAmount[index] units wide, so it fills from
			// the left as progress grows: 40 shows its leftmost 40 units. Drawn after the button,
			// it sits over the white texture.
			GUI.BeginGroup(new Rect(509.4f, -2.79f, SwipeManagerForFreeCash.SharedInstance.fillAmount[index], buyBtnRed.height));
			GUI.DrawTexture (new Rect (0, 0, buyBtnRed.width, buyBtnRed.height), buyBtnRed);
			GUI.EndGroup();
			// Closes the row group opened inside the FreeCash branch.
			GUI.EndGroup();
			GUI.Label(new Rect(577f, 9.1f, 500f, 20f), goldsAchievedText, SwipeManagerForFreeCash.SharedInstance.guistyleForAchievedGoldText);  
			GUI.DrawTexture (new Rect (545.9f, 0f, 30f, 40f), goldBar);
		}
		// Closes the slide group and then the outer group, which are open whichever strip is
		// selected.
		GUI.EndGroup ();
		GUI.EndGroup ();
		
		GUI.enabled = true;
	}

	/// <summary>
	/// Marks one achievement claimed in prefs and in the cached flags. A missing or short stored
	/// string gets a 0 for each flag it lacks. For example, "0-0-0-" with index 1 becomes "0-1-0-"
	/// and seventeen more "0-".
	/// </summary>
	void UpdateAchievementsClaimedString (int index)
	{
		// Prefs are read again instead of the cached string, so the new string keeps every flag
		// stored since Start.
		freecashClaimedPrefsString = PlayerPrefs.GetString(GameEnums.FreecashClaimed);
		string[] tempStringSplit = freecashClaimedPrefsString.Split (new char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
		// Resize pads the new slots with null.
		if (tempStringSplit.Length < freecashClaimed.Length)
			System.Array.Resize (ref tempStringSplit, freecashClaimed.Length);
		for (int i = 0; i < tempStringSplit.Length; i++)
			tempStringSplit [i] = tempStringSplit [i] ?? "0";
		tempStringSplit [index] = "1";
		string newClaimedString = string.Empty;
		// Every entry is followed by a dash, including the last, which is the same form that Start
		// splits.
		for (int i = 0; i < tempStringSplit.Length; i++) {
			newClaimedString += tempStringSplit [i];
			newClaimedString += "-";
		}
		PlayerPrefs.SetString (GameEnums.FreecashClaimed, newClaimedString);
		freecashClaimedPrefsString = newClaimedString;
		// Refreshes the cached flags from the written entries, so the claim check in OnGUI sees
		// the claim at once.
		for (int i = 0; i < tempStringSplit.Length; i++)
			freecashClaimed [i] = int.Parse (tempStringSplit [i]);
	}
}
