using UnityEngine;

public class StorePage : MonoBehaviour
{
  public GUIText moneyText;
  public GUIText goldText;
  public GUITexture goldBtn;
  public Texture goldBtnShine;

  public void UpdateMoneyGoldTexts()
  {
    moneyText.text = PlayerPrefs.GetInt(GameEnums.moneyInTheBank).ToString();
    goldText.text = PlayerPrefs.GetInt(GameEnums.goldInTheBank).ToString();
  }

  public void SetGoldBtnShine() => goldBtn.texture = goldBtnShine;
}
