using UnityEngine;

/// <summary>
/// GameManager calls only InitLevel and LevelDeaktiviraj on this mini game; its play is not in
/// the sources, so both are empty.
/// </summary>
public class MiniGame14 : MonoBehaviour {
  public void InitLevel() {
  }

  public void LevelDeaktiviraj() {
  }
}
