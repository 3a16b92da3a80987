using UnityEngine;

// Turns the object on display about the vertical axis while enabled.
public class CarRotator : MonoBehaviour
{
  public float speed = 30f;

  void Update() => transform.Rotate(0f, speed * Time.deltaTime, 0f);
}
