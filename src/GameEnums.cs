/// <summary>
/// Player prefs keys and the menu state that the screens share.
/// </summary>
public class GameEnums
{
  public const string goldInTheBank = "goldInTheBank";
  public const string moneyInTheBank = "moneyInTheBank";
  // Dash-separated claimed flags of the free-cash achievements, like "0-1-0-".
  public const string FreecashClaimed = "FreecashClaimed";

  public static bool IsShownAreUSure;
}
