/// <summary>
/// Drives one recipe row of the restaurant page through three panels: order (m_makeFood), cooking
/// countdown (m_makeTime) and collectable (m_mekeComplete). Set fills the row from the restaurant
/// table and the given RestaurantInfo and picks the panel. Update then counts
/// m_remainTimeToComplete down each frame and switches to the collectable panel at zero. The click
/// handlers check PageRestaurant's pending-packet flag and a 999 item cap. They then open the order
/// dialogue, or record the item index on PageRestaurant and send a request.
/// </summary>
public class ItemRestaurant : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject m_makeFood;

	public UnityEngine.GameObject m_makeTime;

	public UnityEngine.GameObject m_mekeComplete;

	public UITexture m_icon;

	public UILabel m_name;

	public UILabel m_makeFoodLabel;

	public UILabel m_makeNeedTime;

	public UISlider m_makingProgress;

	public UILabel m_makeTimeLabel;

	public UIButton m_makingBtn;

	public UIButton m_ImmediatelyBtn;

	public UILabel m_ImmediatelyJewel;

	private RestaurantInfo m_foodInfo;

	private int m_itemID;

	/// <summary>
	/// Seconds left on the current cooking. Update lowers it only while isReward is false.
	/// </summary>
	private float m_remainTimeToComplete;

	/// <summary>
	/// Full cooking time from the table, used as the denominator of the progress bar.
	/// </summary>
	private float m_completeTime;

	/// <summary>
	/// Seconds bought by one jewel. It is 0 while the instant button is hidden, and Update divides
	/// by it only when that button is active.
	/// </summary>
	private int m_secPerJewel;

	public int GetItemIndex()
	{
		return this.m_foodInfo.ItemIndex;
	}

	public void Set(int index, RestaurantInfo info, bool isOtherMaking = false)
	{
		this.m_foodInfo = info;
		// RestaurantInfo is a struct, so this writes the table index into this row's copy only; the
		// check below still sees the value the caller supplied in info.
		this.m_foodInfo.ItemIndex = index;
		this.m_remainTimeToComplete = info.remainTimeToComplete;
		this.m_itemID = DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.item_id, index);
		this.m_completeTime = (float)DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.complete_time, index);
		// The time text is built from the TimeSpan parts without padding, so 3725 seconds gives "1
		// : 2 : 5" and 90 seconds gives " 00 : 1 : 30". A day count is prefixed with the localized
		// day word.
		System.TimeSpan timeSpan = System.TimeSpan.FromSeconds((double)this.m_completeTime);
		string text = null;
		if (timeSpan.Days > 0)
		{
			text = string.Concat(new string[]
			{
				text,
				timeSpan.Days.ToString(),
				LocalizationManager.Instance.GetString("SYS_game_time_day_01"),
				" "
			});
		}
		if (timeSpan.Hours > 0)
		{
			text = text + timeSpan.Hours.ToString() + " : ";
		}
		else
		{
			text += " 00 : ";
		}
		if (timeSpan.Minutes > 0)
		{
			text = text + timeSpan.Minutes.ToString() + " : ";
		}
		else
		{
			text += "00 : ";
		}
		if (timeSpan.Seconds > 0)
		{
			text += timeSpan.Seconds.ToString();
		}
		else
		{
			text += "00";
		}
		this.m_makeNeedTime.text = text;
		this.m_icon.mainTexture = Util.LoadNonUnitIcon("Item", DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.icon_name, index, false), false);
		this.m_name.text = DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.name, index, true);
		// No running order shows the order panel, enabled unless another recipe is being cooked. A
		// running order shows the countdown and a finished one shows the collect panel. Any other
		// mix of isReward and remaining time leaves the panels as they were.
		if (info.ItemIndex == 0)
		{
			this.OnSetMakeBtn(!isOtherMaking);
		}
		else if (!this.m_foodInfo.isReward && this.m_remainTimeToComplete > 0f)
		{
			this.m_makeFood.SetActive(false);
			this.m_makeTime.SetActive(true);
			this.m_mekeComplete.SetActive(false);
			timeSpan = System.TimeSpan.FromSeconds((double)this.m_remainTimeToComplete);
			text = null;
			if (timeSpan.Days > 0)
			{
				text = string.Concat(new string[]
				{
					text,
					timeSpan.Days.ToString(),
					LocalizationManager.Instance.GetString("SYS_game_time_day_01"),
					" "
				});
			}
			if (timeSpan.Hours > 0)
			{
				text = text + timeSpan.Hours.ToString() + " : ";
			}
			else
			{
				text += " 00 : ";
			}
			if (timeSpan.Minutes > 0)
			{
				text = text + timeSpan.Minutes.ToString() + " : ";
			}
			else
			{
				text += "00 : ";
			}
			if (timeSpan.Seconds > 0)
			{
				text += timeSpan.Seconds.ToString();
			}
			else
			{
				text += "00";
			}
			this.m_makeTimeLabel.text = text;
			// Progress is the elapsed fraction: 30 seconds left of 120 gives 1 - 0.25 = 0.75.
			this.m_makingProgress.value = 1f - this.m_remainTimeToComplete / this.m_completeTime;
			if (Util.IsOpenVIPContents(DF.DB_VIP_Service.restaurant_immed_makable))
			{
				this.m_ImmediatelyBtn.gameObject.SetActive(true);
				this.m_makingBtn.gameObject.SetActive(false);
				this.m_secPerJewel = DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.sec_per_dia, index);
				// The cast applies before the division and one is always added. 125.7 seconds at
				// 60 per jewel gives 125 / 60 + 1 = 3 jewels, and exactly 120 seconds also gives
				// 3.
				int num = (int)this.m_remainTimeToComplete / this.m_secPerJewel + 1;
				this.m_ImmediatelyJewel.text = ((num <= 0) ? "1" : num.ToString());
			}
			else
			{
				this.m_secPerJewel = 0;
				this.m_ImmediatelyBtn.gameObject.SetActive(false);
				this.m_makingBtn.gameObject.SetActive(true);
			}
		}
		else if (this.m_foodInfo.isReward && this.m_remainTimeToComplete <= 0f)
		{
			this.m_makeFood.SetActive(false);
			this.m_makeTime.SetActive(false);
			this.m_mekeComplete.SetActive(true);
		}
	}

	public void OnClickMake()
	{
		// A pending request on PageRestaurant blocks the make, instant and reward buttons, so no
		// second request is sent meanwhile.
		if (PageRestaurant.Instance.GetPacketChack())
		{
			return;
		}
		// The level check repeats here because OnSetMakeBtn only greys an under-level button
		// without disabling it. Clicks still arrive and show the required level.
		if (DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.level, this.m_foodInfo.ItemIndex) > App.Instance.m_userData.Level)
		{
			Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("UI_restaurang_menu_13"), DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.level, this.m_foodInfo.ItemIndex)), null, false, true, null, true);
		}
		else
		{
			ItemData itemData = App.Instance.GetItemData(DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.item_id, this.m_foodInfo.ItemIndex));
			// At 999 or more of the produced item, the order is refused with the SYS_full_have_01
			// message.
			if (itemData != null && itemData.ItemCount >= 999)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
			}
			else
			{
				sgs_PanelManager.ShowScreen("Restautrant_MakingItemList", "all", true, false, false, false, false);
				PageRestaurantDialogue component = sgs_PanelManager.GetPanel("Restautrant_MakingItemList", "all").GetComponent<PageRestaurantDialogue>();
				if (component != null)
				{
					component.SetMakeData(this.m_foodInfo.ItemIndex, "SYS_restaurang_order_01");
					// OnSetMake is handed to the dialogue as its callback, and the make request is
					// sent only from there.
					component.SetEventDelegate(new EventDelegate.Callback(this.OnSetMake), true);
				}
			}
		}
	}

	public void OnSetMake()
	{
		// Recording the index on PageRestaurant comes before each request sent from this row, in
		// OnSetImmediately and OnClickReward as well.
		PageRestaurant.Instance.SetItemIndex(this.m_foodInfo.ItemIndex);
		PacketManager.Instance.gameClient.RequestRestaurantMake(this.m_foodInfo.ItemIndex);
	}

	public void OnSetMakeStart()
	{
		this.m_makeFood.SetActive(false);
		this.m_makeTime.SetActive(true);
		this.m_mekeComplete.SetActive(false);
		this.m_foodInfo.isReward = false;
		// Restarts the countdown from the full table time. m_completeTime is not reloaded, so the
		// progress bar still uses the value read in Set.
		this.m_remainTimeToComplete = DB.GetFloat(DF.TABLE.DB_restaurant, DF.DB_restaurant.complete_time, this.m_foodInfo.ItemIndex);
		if (Util.IsOpenVIPContents(DF.DB_VIP_Service.restaurant_immed_makable))
		{
			this.m_ImmediatelyBtn.gameObject.SetActive(true);
			this.m_makingBtn.gameObject.SetActive(false);
			this.m_secPerJewel = DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.sec_per_dia, this.m_foodInfo.ItemIndex);
			int num = (int)this.m_remainTimeToComplete / this.m_secPerJewel + 1;
			this.m_ImmediatelyJewel.text = ((num <= 0) ? "1" : num.ToString());
		}
		else
		{
			this.m_secPerJewel = 0;
			this.m_ImmediatelyBtn.gameObject.SetActive(false);
			this.m_makingBtn.gameObject.SetActive(true);
		}
	}

	public void OnSetMakeBtn(bool isEnabled)
	{
		this.m_makeFood.SetActive(true);
		this.m_makeTime.SetActive(false);
		this.m_mekeComplete.SetActive(false);
		UIButton component = this.m_makeFood.transform.Find("Button_Make").GetComponent<UIButton>();
		if (component)
		{
			// Under-level rows are greyed and get the level label but keep their enabled state.
			// Otherwise isEnabled either disables and greys the button or re-enables it in white.
			if (DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.level, this.m_foodInfo.ItemIndex) > App.Instance.m_userData.Level)
			{
				component.defaultColor = UnityEngine.Color.grey;
				if (this.m_makeFoodLabel)
				{
					this.m_makeFoodLabel.text = LocalizationManager.Instance.GetString("UI_restaurang_menu_09");
				}
			}
			else if (!isEnabled)
			{
				component.enabled = false;
				component.defaultColor = UnityEngine.Color.grey;
				if (this.m_makeFoodLabel)
				{
					this.m_makeFoodLabel.text = LocalizationManager.Instance.GetString("UI_restaurang_menu_08");
				}
			}
			else
			{
				component.enabled = true;
				component.defaultColor = UnityEngine.Color.white;
				if (this.m_makeFoodLabel)
				{
					this.m_makeFoodLabel.text = LocalizationManager.Instance.GetString("UI_restaurang_menu_02");
				}
			}
		}
	}

	public void OnClickMaking()
	{
	}

	public void OnClickImmediately()
	{
		if (PageRestaurant.Instance.GetPacketChack())
		{
			return;
		}
		ItemData itemData = App.Instance.GetItemData(DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.item_id, this.m_foodInfo.ItemIndex));
		if (itemData != null && itemData.ItemCount >= 999)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
		}
		else if (this.m_ImmediatelyBtn.gameObject.activeSelf)
		{
			sgs_PanelManager.ShowScreen("Restautrant_MakingItemList", "all", true, false, false, false, false);
			PageRestaurantDialogue component = sgs_PanelManager.GetPanel("Restautrant_MakingItemList", "all").GetComponent<PageRestaurantDialogue>();
			if (component != null)
			{
				// The jewel cost passed on is parsed back from the label, so it equals the last
				// value written by Set, OnSetMakeStart or Update.
				component.SetImmediatelyData(this.m_foodInfo.ItemIndex, "SYS_restaurang_order_02", System.Convert.ToInt32(this.m_ImmediatelyJewel.text));
				component.SetEventDelegate(new EventDelegate.Callback(this.OnSetImmediately), true);
			}
		}
	}

	public void OnSetImmediately()
	{
		// If the player has fewer jewels than the label shows, an OK/cancel dialog offers
		// BuyJewel, which opens the gem shop. Otherwise the instant-finish request is sent.
		if (App.Instance.m_userData.Jewel < System.Convert.ToInt32(this.m_ImmediatelyJewel.text))
		{
			Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(this.BuyJewel), null, true, true, null, null, true);
		}
		else
		{
			PageRestaurant.Instance.SetItemIndex(this.m_foodInfo.ItemIndex);
			PacketManager.Instance.gameClient.RequestRestaurantImmediatelyReward(this.m_foodInfo.ItemIndex);
		}
	}

	public void BuyJewel()
	{
		Util.OpenShopPage(SHOP_MENU.GEM);
	}

	public void OnClickReward()
	{
		if (PageRestaurant.Instance.GetPacketChack())
		{
			return;
		}
		ItemData itemData = App.Instance.GetItemData(DB.GetInt(DF.TABLE.DB_restaurant, DF.DB_restaurant.item_id, this.m_foodInfo.ItemIndex));
		if (itemData != null && itemData.ItemCount >= 999)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_full_have_01", true);
		}
		else
		{
			PageRestaurant.Instance.SetItemIndex(this.m_foodInfo.ItemIndex);
			PacketManager.Instance.gameClient.RequestRestaurantReward(this.m_foodInfo.ItemIndex);
		}
	}

	public void OnClickItem()
	{
		PopupManager.Instance.InstItemExplainPopup(this.m_itemID);
	}

	public void Update()
	{
		if (!this.m_foodInfo.isReward && this.m_remainTimeToComplete > 0f)
		{
			this.m_remainTimeToComplete -= RealTime.deltaTime;
			// On reaching zero the row switches to the collect panel, clamps the time to 0 and
			// sets isReward, so later frames skip the countdown.
			if (this.m_remainTimeToComplete <= 0f)
			{
				this.m_makeTime.SetActive(false);
				this.m_mekeComplete.SetActive(true);
				this.m_remainTimeToComplete = 0f;
				this.m_foodInfo.isReward = true;
				this.m_makeTimeLabel.text = "00:00";
				this.m_makingProgress.value = 0f;
			}
			else
			{
				System.TimeSpan timeSpan = System.TimeSpan.FromSeconds((double)this.m_remainTimeToComplete);
				string text = null;
				if (timeSpan.Days > 0)
				{
					text = string.Concat(new string[]
					{
						text,
						timeSpan.Days.ToString(),
						LocalizationManager.Instance.GetString("SYS_game_time_day_01"),
						" "
					});
				}
				if (timeSpan.Hours > 0)
				{
					text = text + timeSpan.Hours.ToString() + " : ";
				}
				else
				{
					text += " 00 : ";
				}
				if (timeSpan.Minutes > 0)
				{
					text = text + timeSpan.Minutes.ToString() + " : ";
				}
				else
				{
					text += "00 : ";
				}
				if (timeSpan.Seconds > 0)
				{
					text += timeSpan.Seconds.ToString();
				}
				else
				{
					text += "00";
				}
				this.m_makeTimeLabel.text = text;
				this.m_makingProgress.value = 1f - this.m_remainTimeToComplete / this.m_completeTime;
				// The jewel cost is recomputed each frame only while the instant button is
				// visible, which is also when m_secPerJewel was loaded from the table.
				if (this.m_ImmediatelyBtn.gameObject.activeSelf)
				{
					int num = (int)this.m_remainTimeToComplete / this.m_secPerJewel + 1;
					this.m_ImmediatelyJewel.text = ((num <= 0) ? "1" : num.ToString());
				}
			}
		}
	}
}
