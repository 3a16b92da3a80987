/*
 * On Start, resizes this object's GUITexture if it has one: a texture tagged Bg fills the screen,
 * and any other gets a size derived through guiControl.
 */
using UnityEngine;

public class BgScaler : MonoBehaviour
{
  private void Start()
  {
    if (!gameObject.GetComponent<GUITexture>())
      return;
    SetToScaleController(GetComponent<GUITexture>());
  }

  private void SetToScaleController(GUITexture guiObject)
  {
    if (guiObject.gameObject.CompareTag("Bg"))
    {
      guiObject.pixelInset = new Rect(0.0f, 0.0f, Screen.width, Screen.height);
    }
    else
    {
      // The current inset size and a 1280 by 480 reference feed guiControl, whose ydashval and
      // zval then divide the screen width.
      guiControl.buttoncalculations(guiObject.gameObject.GetComponent<GUITexture>().pixelInset.width, guiObject.gameObject.GetComponent<GUITexture>().pixelInset.height, 1280f, 480f);
      guiObject.pixelInset = new Rect(0.0f, 0.0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
    }
  }
}
