/*
 * Spreads a set of transforms along x according to a swipe value and configures the shared
 * SwipeControl with the object count and scroll range. Start sets the controller up once, then
 * Update places every object each frame from the controller's smoothValue.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {
	
	public Transform[] obj = new Transform[0];
	public float minXPos;
	public float maxXPos=115;
	
	public float MouseRectX;
	public float MouseRectY;
	public float MouseRectWidth;
	public float MouseRectHeight;
	
	float swipeSmoothFactor=1f;
	
	public float   xDist;

	private static SwipeManager _instance = null;
	 
	public static SwipeManager SharedInstance {
		get{
			// Found once by a scene search and then cached. It stays null while no such component
			// exists.
			if (_instance == null) _instance = FindObjectOfType(typeof(SwipeManager)) as SwipeManager;
			return _instance;
		}
	}
	// Use this for initialization
	void Start () {
		xDist = maxXPos - minXPos;
		SwipeControl.SharedInstance.skipAutoSetup=true;
		SwipeControl.SharedInstance.clickEdgeToSwitch=false;
		SwipeControl.SharedInstance.SetMouseRect(ScaleController.scaledRect(MouseRectX,MouseRectY,MouseRectWidth,MouseRectHeight));
		SwipeControl.SharedInstance.NumberOfLevel = obj.Length;
		// limiter shortens the scroll range. With 5 objects and limiter 1, maxValue is 4,
		// partWidth is 960/4 = 240, and swipeSmoothFactor is 0.25.
		SwipeControl.SharedInstance.maxValue=SwipeControl.SharedInstance.NumberOfLevel-limiter;
		SwipeControl.SharedInstance.partWidth=960/SwipeControl.SharedInstance.maxValue;
		// Setup runs only after every controller field above has been assigned.
		SwipeControl.SharedInstance.Setup();
		swipeSmoothFactor=1f/SwipeControl.SharedInstance.maxValue;
	}
	public Texture2D[] levels;
	
	public Texture2D TEX_LOCK , TEX_GLOW;
	
	public int selectedIndex;
	
	public int limiter;
	
	void Update(){
		for (int i=0; i<SwipeControl.SharedInstance.NumberOfLevel; i++){
			// x = minXPos + (i - smoothValue) * xDist / maxValue. With minXPos 0, maxXPos 115 and
			// maxValue 4, object 2 at smoothValue 1 sits at x = 28.75.
			obj[i].position = new Vector3( minXPos+(i*(xDist*swipeSmoothFactor))-(SwipeControl.SharedInstance.smoothValue*swipeSmoothFactor*xDist),obj[i].position.y,obj[i].position.z);
			
			// y is 1 for the object at smoothValue and falls linearly to 0 at one step away or
			// more.
			obj[i].position = new Vector3( obj[i].position.x,1f*(1f-Mathf.Clamp(Mathf.Abs(i-SwipeControl.SharedInstance.smoothValue),0f, 1f)),obj[i].position.z);
		}
	}
	// Gives strip i its slide offset along x or y, with the strip at the swipe value at minXPos.
	protected void SlideStrips(bool horizontal){
		for (int i=0; i<obj.Length; i++){
			float offset = minXPos+(i-SwipeControl.SharedInstance.smoothValue)*xDist/SwipeControl.SharedInstance.maxValue;
			obj[i].position = horizontal ? new Vector3(offset,0,0) : new Vector3(0,offset,0);
		}
	}
	/// <summary>
	/// Keeps the texture's inset width and height, places it at the origin and passes it through
	/// the shared scaler.
	/// </summary>
	void SetToScaleController(GUITexture guiObject){
		guiObject.pixelInset=ScaleController.scaledRect(0,0,guiObject.gameObject.GetComponent<GUITexture>().pixelInset.width,guiObject.gameObject.GetComponent<GUITexture>().pixelInset.height);	
	}
	
	public Texture buyBtn;
	public int x1;
	public int x2;
	public int x3;
	public int x4;
}
