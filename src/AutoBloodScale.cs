/*
 * Eases the object's scale each frame toward 0.5, 0.1, 0.5, covering deltaTime/5 of the remaining
 * gap.
 */
using UnityEngine;

public class AutoBloodScale : MonoBehaviour
{
  private Vector3 finalScale = new Vector3(0.5f, 0.1f, 0.5f);

  private void Start()
  {
  }

  private void Update() => transform.localScale = Vector3.Lerp(transform.localScale, finalScale, Time.deltaTime / 5f);
}
