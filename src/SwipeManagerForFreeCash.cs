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

	void Update(){
		SlideStrips(HorizontalSlide);
	}
}
