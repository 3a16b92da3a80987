/*
 * Draws one store row inside a swiping list and acts when the row's buy button is pressed. Each
 * row takes its row number from its own GameObject name in Start, and OnGUI uses that number to
 * pick the row's background texture, the purchase SKU or the conversion tier. The shared
 * SwipeManagerForCGC instance supplies the clip area, the slide direction, the text styles and
 * which strip ("Gold", "Cash" or "Convert") is shown, so every row draws the same strip kind at
 * once. Conversions read and write gold and cash in PlayerPrefs directly, then ask the StorePage
 * to refresh its balance texts.
 */
using UnityEngine;

public class SwipeGUIForCGC : MonoBehaviour {


	/// <summary>
	/// Cached in Start. Its position is the row's scroll offset and is read on every OnGUI call.
	/// </summary>
	Transform mytransform;
	
	/// <summary>
	/// Row number parsed from the object name. It indexes the strip texture arrays, the SKU list
	/// and the conversion tiers.
	/// </summary>
	int index;
	int NumOfChapter=1;
	float alpha;
	public float WidthOfGUITexture;
	public float HeightOfGUITexture;
	public float GlowOffsetX;
	public float GlowOffsetY;
	public float GlowWidth;
	public float GlowHeight;

	public int GuiDepth = 1;

	public Texture buyBtnCash;
	public Texture cashMoneySym;
	public Texture GoldSym;
	public Texture NoAds;
	public Texture DiscountOffer_Cash;
	public Texture DiscountOffer_Gold;
	public string cashStripText;
	public string goldStripText;
	public string convertStripText;
	public Texture buyBtnConvert;
	public Texture GoldSym_Convert;
	public Texture CashSym_Convert;
	public Texture buyBtnGold;

	public float cash_StripText_X;
	public float cash_StripText_Y;
	public float gold_StripText_X;
	public float gold_StripText_Y;
	public float discountOffer_X;
	public float discountOffer_Y;

	/// <summary>
	/// Used to refresh the balance texts after a conversion and to highlight the gold button when
	/// gold runs short.
	/// </summary>
	StorePage storePage;

	public float x1;
	public float x2;

	public static int levelIndex;

	private Vector3 firstTouch;
	private Vector3 secTouch;
	private float diffTouch;
	private bool isDirectTouch;

	void Start() {
		mytransform = transform;
		// The object name must be a plain integer such as "3". Otherwise int.Parse throws, Start
		// stops here, and storePage is never set.
		index = int.Parse(mytransform.name);
		// Needs an active scene object named "StorePage" that carries a StorePage component.
		storePage = GameObject.Find("StorePage").GetComponent<StorePage>();
	}

	
	/// <summary>
	/// Unity's immediate mode GUI may call this several times per frame for layout, repaint and
	/// input events. Drawing happens on every call, and a GUI.Button returns true only on the call
	/// where its click completes.
	/// </summary>
	void OnGUI(){
		GUI.depth = GuiDepth;
		// Called before any group is opened, so whatever scaling it applies covers every rect
		// drawn below.
		ScaleController.setGUIScale();
		// Outer clip area comes from the shared manager. This is the first of three nested groups
		// that the end of the method closes in reverse order.
		GUI.BeginGroup(new Rect(SwipeManagerForCGC.SharedInstance.x1, SwipeManagerForCGC.SharedInstance.x2, SwipeManagerForCGC.SharedInstance.x3, SwipeManagerForCGC.SharedInstance.x4));

		// The row's transform position is used as a GUI offset. Its x is used when sliding
		// horizontally and its y otherwise, so moving the transform scrolls the row.
		if (SwipeManagerForCGC.SharedInstance.HorizontalSlide){
			GUI.BeginGroup (new Rect (mytransform.position.x, 0, 1280, 800));
		}
		else {
			GUI.BeginGroup (new Rect (0, mytransform.position.y, 1280, 800));
		}
		
		//Draw Icon
		Rect rect = new Rect(0, 0, WidthOfGUITexture, HeightOfGUITexture);
		
		// Everything below is relative to the row's top-left corner and clipped to its size. A
		// symbol placed at a small negative y, such as the gold symbol at -5.77, loses its top few
		// units.
		GUI.BeginGroup (rect);
		
		//if Gold Strip
		if (SwipeManagerForCGC.SharedInstance.SelectedStrip == "Gold")
		{
			GUI.DrawTexture (new Rect (rect.x, rect.y, WidthOfGUITexture, HeightOfGUITexture), SwipeManagerForCGC.SharedInstance.GoldStrip[index]);
			GUI.Label(new Rect(gold_StripText_X, gold_StripText_Y, 500f, 20f), goldStripText, SwipeManagerForCGC.SharedInstance.guiStyle);         
			GUI.DrawTexture (new Rect(130f, -5.77f, GoldSym.width, GoldSym.height),GoldSym);
			// A Unity object converts to false when unassigned, so the discount badge is optional
			// per row. The NoAds overlay below uses the same check.
			if(DiscountOffer_Gold)
			{
				GUI.DrawTexture (new Rect(discountOffer_X, discountOffer_Y, DiscountOffer_Gold.width, DiscountOffer_Gold.height),DiscountOffer_Gold);
			}
			
			if(NoAds)
			{
				GUI.DrawTexture (new Rect(170f, 0f, NoAds.width, NoAds.height),NoAds);
			}
			// The button rect is the same in all three strips, so the buy button stays in place
			// when the strip kind changes.
			if(GUI.Button(new Rect(509.4f, -2.79f, 131f, 78f), buyBtnGold, GUIStyle.none) )
			{
				print("Gold" + index + "Clicked");
				// Gold SKUs sit 8 entries after the cash ones in allSkus. Gold row 2 buys
				// allSkus[10], while cash row 2 buys allSkus[2].
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[8 + index]);
			}
		}

		//If Cash Strip
		else if (SwipeManagerForCGC.SharedInstance.SelectedStrip == "Cash")
		{
			GUI.DrawTexture (new Rect (rect.x, rect.y, WidthOfGUITexture, HeightOfGUITexture), SwipeManagerForCGC.SharedInstance.CashStrip[index]);
			GUI.Label(new Rect(cash_StripText_X, cash_StripText_Y, 500f, 20f), cashStripText, SwipeManagerForCGC.SharedInstance.guiStyle);  
			GUI.DrawTexture (new Rect(102.19f, -6.19f, cashMoneySym.width, cashMoneySym.height),cashMoneySym);
			if(DiscountOffer_Cash)
			{
				GUI.DrawTexture (new Rect(discountOffer_X, discountOffer_Y, DiscountOffer_Cash.width, DiscountOffer_Cash.height),DiscountOffer_Cash);
			}
			
			if(NoAds)
			{
				GUI.DrawTexture (new Rect(170f, 0f, NoAds.width, NoAds.height),NoAds);
			}
			if(GUI.Button(new Rect(509.4f, -2.79f, 131f, 78f), buyBtnCash, GUIStyle.none) )
			{
					print("Cash+" + index + "clicked");
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[index]);
			}
		}

		//If Convert Strip
		else if (SwipeManagerForCGC.SharedInstance.SelectedStrip == "Convert")
		{
			GUI.DrawTexture (new Rect (rect.x, rect.y, WidthOfGUITexture, HeightOfGUITexture), SwipeManagerForCGC.SharedInstance.ConvertStrip[index]);

			GUI.DrawTexture (new Rect(213.32f, -4.68f, GoldSym_Convert.width, GoldSym_Convert.height),GoldSym_Convert);
			// Uses a fixed 60 by 52 size, unlike the other symbols, which take their texture's own
			// size.
			GUI.DrawTexture (new Rect(422.64f, 10.64f, 60f, 52f),CashSym_Convert);
			GUI.Label(new Rect(170f, 27.12f, 500f, 20f), convertStripText, SwipeManagerForCGC.SharedInstance.convertTextStyle);  
			// Each tier charges gold and credits 200 cash per gold. Row 3 needs at least 50 gold:
			// with 60 gold it leaves 10 gold and adds 10000 cash. Row numbers outside 0 to 8
			// change no balance.
			if(GUI.Button(new Rect(509.4f, -2.79f, 131f, 78f), buyBtnConvert, GUIStyle.none) )
			{
					if (index == 0)
					{    
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 5)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 5);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 1000);
						}
						else
						{
							// Not enough gold. The shown strip switches to Gold for every row, the
							// store highlights its gold button, and no prefs are changed.
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 1)
					{
						print ("Convert-" + index + " Clicked");
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 10)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 10);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 2000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 2)
					{
						print ("Convert-" + index + " Clicked");
						
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 25)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 25);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 5000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 3)
					{
						print ("Convert-" + index + " Clicked");
						
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 50)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 50);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 10000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 4)
					{
						print ("Convert-" + index + " Clicked");
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 100)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 100);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 20000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 5)
					{
						print ("Convert-" + index + " Clicked");
						
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 250)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 250);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 50000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 6)
					{
						print ("Convert-" + index + " Clicked");
						
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 500)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 500);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 100000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 7)
					{
						print ("Convert-" + index + " Clicked");
						
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 1000)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 1000);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 200000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					else if (index == 8)
					{
						print ("Convert-" + index + " Clicked");
						
						int goldInBank = PlayerPrefs.GetInt(GameEnums.goldInTheBank); 
						if (goldInBank >= 2000)
						{
							PlayerPrefs.SetInt(GameEnums.goldInTheBank, PlayerPrefs.GetInt(GameEnums.goldInTheBank) - 2000);
							PlayerPrefs.SetInt(GameEnums.moneyInTheBank, PlayerPrefs.GetInt(GameEnums.moneyInTheBank) + 400000);
						}
						else
						{
							SwipeManagerForCGC.SharedInstance.SelectedStrip = "Gold";
							storePage.SetGoldBtnShine();
						}
					}
					// Go to the Store UI and update the texts
					storePage.UpdateMoneyGoldTexts();
						
			}
		}
		// Closes the row group. The next two calls close the slide group and then the outer group.
		GUI.EndGroup ();
			
		GUI.EndGroup ();
		GUI.EndGroup ();

		// Leaves GUI.enabled on for GUI code that draws after this component.
		GUI.enabled = true;
		
	}
}
