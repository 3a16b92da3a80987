using UnityEngine;

public class UpgradePage : MonoBehaviour
{
  // The gun chosen on the upgrade screen.
  public static int indexForGuns;
}
