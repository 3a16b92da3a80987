using UnityEngine;

public class ButtonAnims : MonoBehaviour
{
  // Takes the exit dialog down: its textures are hidden and its input stops.
  public void ReverseAll()
  {
    foreach (GUITexture page in GetComponentsInChildren<GUITexture>())
      page.enabled = false;
    GameEnums.IsShownAreUSure = false;
  }
}
