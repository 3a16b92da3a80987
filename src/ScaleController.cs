using UnityEngine;

/// <summary>
/// The menus are laid out on a 1280x800 reference screen and scaled to the current one.
/// </summary>
public class ScaleController
{
  public static Rect scaledRect(float x, float y, float width, float height)
  {
    float scaleX = Screen.width / 1280f;
    float scaleY = Screen.height / 800f;
    return new Rect(x * scaleX, y * scaleY, width * scaleX, height * scaleY);
  }

  // Lets OnGUI code laid out at 1280x800 fill the current screen.
  public static void setGUIScale() => GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 800f, 1f));
}
