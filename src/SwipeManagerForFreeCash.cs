using UnityEngine;

/// <summary>
/// Slides the free-cash achievement strips.
/// </summary>
public class SwipeManagerForFreeCash : SwipeManager {

	public bool HorizontalSlide;
	public string SelectedStrip = "FreeCash";
	public Texture[] FreeCashStrip;
	public GUIStyle guiStyleForText;
	public GUIStyle guistyleForAchievedGoldText;

	// Progress of each achievement, 0..100, set by the game's progress code.
	public float[] fillAmount = new float[20];

	private static SwipeManagerForFreeCash _instance = null;

	public static new SwipeManagerForFreeCash SharedInstance {
		get{
			if (_instance == null) _instance = FindObjectOfType(typeof(SwipeManagerForFreeCash)) as SwipeManagerForFreeCash;
			return _instance;
		}
	}

	// Runs before the strips' Start reads the flags: claiming needs an entry at each index.
	void Awake(){
		if (PlayerPrefs.HasKey(GameEnums.FreecashClaimed)) return;
		string flags = string.Empty;
		for (int i=0; i<fillAmount.Length; i++) flags += "0-";
		PlayerPrefs.SetString(GameEnums.FreecashClaimed, flags);
	}

	void Update(){
		SlideStrips(HorizontalSlide);
	}
}
