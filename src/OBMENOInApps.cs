using UnityEngine;

public class OBMENOInApps : MonoBehaviour
{
  public static OBMENOInApps Instance;

  // Placeholder product ids: the 8 cash packs, then the 8 gold packs.
  public string[] allSkus = {
    "cash_pack_1", "cash_pack_2", "cash_pack_3", "cash_pack_4", "cash_pack_5", "cash_pack_6", "cash_pack_7", "cash_pack_8",
    "gold_pack_1", "gold_pack_2", "gold_pack_3", "gold_pack_4", "gold_pack_5", "gold_pack_6", "gold_pack_7", "gold_pack_8"
  };

  void Awake() => Instance = this;
}
