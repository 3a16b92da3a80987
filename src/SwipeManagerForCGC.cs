using UnityEngine;

/// <summary>
/// Slides the store strips. SelectedStrip picks the kind drawn: Cash, Gold or Convert.
/// </summary>
public class SwipeManagerForCGC : SwipeManager {

	public bool HorizontalSlide = true;
	public string SelectedStrip = "Cash";
	public Texture[] CashStrip;
	public Texture[] GoldStrip;
	public Texture[] ConvertStrip;
	public GUIStyle guiStyle;
	public GUIStyle convertTextStyle;

	private static SwipeManagerForCGC _instance = null;

	public static new SwipeManagerForCGC SharedInstance {
		get{
			if (_instance == null) _instance = FindObjectOfType(typeof(SwipeManagerForCGC)) as SwipeManagerForCGC;
			return _instance;
		}
	}

	void Update(){
		// Only as many strips as the selected kind has textures are shown.
		Texture[] strips = SelectedStrip == "Gold" ? GoldStrip : SelectedStrip == "Cash" ? CashStrip : ConvertStrip;
		for (int i=0; i<obj.Length; i++)
			obj[i].GetComponent<SwipeGUIForCGC>().enabled = i < strips.Length;
		SlideStrips(HorizontalSlide);
	}
}
