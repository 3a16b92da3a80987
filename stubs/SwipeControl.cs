// A small working replacement for the third-party swipe-control script, written from its callers.
// A horizontal drag that starts inside the mouse rect moves the value; dragging left goes forward.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public bool skipAutoSetup;
	public bool clickEdgeToSwitch;
	public int NumberOfLevel;
	public int maxValue;
	public float partWidth;
	public float smoothValue;

	float value;
	Rect mouseRect;
	bool dragging;
	float dragStartX, dragStartValue;

	private static SwipeControl _instance;

	public static SwipeControl SharedInstance {
		get {
			if (_instance == null) _instance = FindObjectOfType(typeof(SwipeControl)) as SwipeControl;
			return _instance;
		}
	}

	public void SetMouseRect(Rect rect) => mouseRect = rect;

	public void Setup() => value = smoothValue = 0f;

	void Start() {
		if (!skipAutoSetup) Setup();
	}

	void Update() {
		if (Input.GetMouseButtonDown(0) && mouseRect.Contains(Input.mousePosition)) {
			dragging = true;
			dragStartX = Input.mousePosition.x;
			dragStartValue = value;
		}
		if (dragging)
			value = Mathf.Clamp(dragStartValue - (Input.mousePosition.x - dragStartX) / partWidth, 0f, maxValue);
		if (Input.GetMouseButtonUp(0) && dragging) {
			dragging = false;
			value = Mathf.Round(value);
		}
		smoothValue += (value - smoothValue) * 0.2f;
		if (Mathf.Abs(value - smoothValue) < 0.001f) smoothValue = value;
	}
}
