/*
 * A store entry whose button label, collider and pending action come from saved game data, and
 * whose click spends coins or changes the equipped second weapon. UpdateButton reads GameData by
 * item type (1 and 2 weapons, 3 ammo, 4 medikits) and sets Item_Action. On_ButtonClicked routes on
 * that action to buy, select or add; each of these writes GameData, calls UpdateButton again and
 * refreshes the shared Store. OnEnable makes the latest enabled item the static Instance.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	enum ButtonAction
	{
		BUY, 
		ADD, 
		SELECT, 
		EQUIPED
	};

	public string Item_Name;
	public int Item_Number;
	public int Item_Type;

	/// <summary>
	/// Only meaningful after UpdateButton has run, which Start and OnEnable both do; clicks are
	/// routed on it.
	/// </summary>
	ButtonAction Item_Action;

	public UIButton Item_Button;

	public UILabel Item_Button_Text;

	public UILabel Item_InStock_Text;

	public int Item_Price;

	public int Item_InStock;
	public int Item_ToAdd;

	private bool isPurchased;
	private bool isSelected;

	public static Item Instance;

	void Start () {
		UpdateButton ();
	}

	void OnEnable()
	{
		Instance = this;

		UpdateButton ();
	}
	
	void Update () {
	
	}

	public void On_ButtonClicked()
	{
		// Types 1 and 2 buy while in BUY state, and type 1 equips while in SELECT state. Any other
		// case goes to AddItem, which spends coins only for types 3 and 4.
		if ((Item_Type == 1 || Item_Type == 2) && Item_Action == ButtonAction.BUY) {
			BuyItem();
		} 
		else if(Item_Type == 1 && Item_Action == ButtonAction.SELECT) 
		{
			SelectItem();
		}
		else{
			AddItem();
		}
		
	}
	
	void BuyItem()
	{
		// A price equal to the balance is allowed and leaves zero coins.
		if (Item_Price <= GameData.userTotalCoins) 
		{
			GameData.buyWeapon(Item_Name, 1);
			// A bought weapon gets a third of Item_ToAdd as ammo, using integer division, so 100
			// gives 33.
			GameData.setAmmo(Item_Name, Item_ToAdd/3, 2);
			GameData.settCoins(-Item_Price);

			UpdateButton();
			// RefreshItems turns the panels off and on, so every enabled item reruns OnEnable and
			// UpdateButton with the new state.
			Store.Instance.RefreshItems();
			Store.Instance.UdateCoinText();
			
		}else
		{
			Store.Instance.ShowCoinWarning();
		}
	}

	void SelectItem()
	{
		// Item_Number is stored as the second weapon id, and Store.UpdateSecondWeapon shows the
		// object at Item_Number minus 1.
		GameData.setSecondWeapon(Item_Number);

		UpdateButton();
		
		Store.Instance.RefreshItems();
		Store.Instance.UpdateSecondWeapon();
	}

	void AddItem()
	{
		if (Item_Price <= GameData.userTotalCoins) 
		{
			// Types other than 3 and 4 spend nothing here, but the button and coin text still
			// refresh.
			if(Item_Type == 3) 
			{
				GameData.setAmmo(Item_Name, Item_ToAdd, 2);
				GameData.settCoins(-Item_Price);
			} else if(Item_Type == 4) 
			{
				GameData.setMediKit(Item_Name, Item_ToAdd);
				GameData.settCoins(-Item_Price);
			}

			UpdateButton();
			Store.Instance.UdateCoinText();
			
		}else
		{
			Store.Instance.ShowCoinWarning();
		}
	}

	public void UpdateButton()
	{
		if (Item_Type == 2) {
			
			// For type 2 both flags come from the same unlock check, so a purchased item always
			// shows Active with its collider disabled.
			isPurchased = GameData.UnlockedWeapon(Item_Name);			
			isSelected = GameData.UnlockedWeapon (Item_Name);
			
			if (isPurchased && isSelected)
			{
				Item_Button_Text.text = "Active";
				Item_Button. GetComponent<BoxCollider>().enabled = false;
				Item_Action = ButtonAction.EQUIPED;
			}
			else
			{
				Item_Button_Text.text = "BUY";
				Item_Button.GetComponent<BoxCollider>().enabled = true;	
				Item_Action = ButtonAction.BUY;
			}
		} 
		else if (Item_Type == 1) {
			
			isPurchased = GameData.UnlockedWeapon(Item_Name);
			// Type 1 pairs the unlock check with haveWeapon for this Item_Number. Purchased but
			// not matching shows Select.
			isSelected = GameData.haveWeapon(Item_Number);

			if (isPurchased) 
			{
				if(!isSelected)
				{
					Item_Button_Text.text = "Select";
					Item_Button. GetComponent<BoxCollider>().enabled = true;
					Item_Action = ButtonAction.SELECT;
				}else
				{
					Item_Button_Text.text = "Equipped";
					Item_Button. GetComponent<BoxCollider>().enabled = false;
					Item_Action = ButtonAction.EQUIPED;
				}
			}else
			{
				Item_Button_Text.text = "BUY";
				Item_Button.GetComponent<BoxCollider>().enabled = true;	
				Item_Action = ButtonAction.BUY;
			}

		} 
		else if (Item_Type == 3) {   //Ammo
			
			// Stock items stay in ADD state and keep their collider; only the stock label changes.
			Item_InStock = GameData.getAmmo(Item_Name);		
			Item_InStock_Text.text = Item_InStock + " In stock";
			Item_Action = ButtonAction.ADD;
		}
		else if(Item_Type == 4)                   //Medikit
		{
			Item_InStock = GameData.getMediKit(Item_Name);
			Item_InStock_Text.text = Item_InStock + " In stock";
			
			Item_Action = ButtonAction.ADD;
		}
	}
}
