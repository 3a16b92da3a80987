/*
 * Runs an exit confirmation dialog. While GameEnums.IsShownAreUSure is set, a left click on the
 * Yes texture quits, and a click on No or an Escape press calls ButtonAnims.ReverseAll on this
 * object. At Start, every child GUITexture is moved to the origin and resized through
 * ScaleController.
 */
using UnityEngine;

public class AreUSure : MonoBehaviour
{
  private GUITexture[] allPages;
  public Texture AreUSure_Bg;
  public GUITexture Yes_Btn;
  public GUITexture No_Btn;
  public float x1;
  public float x2;
  public bool isExitButtonClicked;

  private void Start()
  {
    allPages = GetComponentsInChildren<GUITexture>();
    ResolutionIndependent();
  }

  private void Update()
  {
    if (!GameEnums.IsShownAreUSure)
      return;
    if (Input.GetMouseButtonDown(0))
      MovingControls(Input.mousePosition);
    if (!Input.GetKeyDown(KeyCode.Escape))
      return;
    GameEnums.IsShownAreUSure = true;
    GetComponent<ButtonAnims>().ReverseAll();
  }

  private void MovingControls(Vector2 position)
  {
    // After Application.Quit, control still falls through to ReverseAll, while clicks outside both
    // buttons return early.
    if (Yes_Btn.GetScreenRect().Contains(position))
      Application.Quit();
    else if (!No_Btn.GetScreenRect().Contains(position))
      return;
    GetComponent<ButtonAnims>().ReverseAll();
  }

  private void ResolutionIndependent()
  {
    foreach (GUITexture page in allPages)
      page.pixelInset = ScaleController.scaledRect(0.0f, 0.0f, page.pixelInset.width, page.pixelInset.height);
  }
}
