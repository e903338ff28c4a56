// Stand-in for the game server: shops and economy (goods shops, money shop, soul gamble, soul stones,
// gold mine and soul spring, roulette, selling, material combine). It sells what the account's catalogs
// hold, charges and pays the account's balances and refuses what the account cannot afford.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Refusals of this group: short of money or items, a sold-out/locked/closed slot, and cash products.</summary>
		const PacketError ShopRefused = (PacketError)110;
		const PacketError ShopNotPaid = (PacketError)111;

		readonly Random m_shopRandom = new Random();

		partial void InitShops()
		{
			m_stub.CG_BuyPremiumService = CG_BuyPremiumService;
			m_stub.CG_RequestPremiumServiceReward = CG_RequestPremiumServiceReward;
			m_stub.CG_BuyJewel = CG_BuyJewel;
			m_stub.CG_BuyShopItem = CG_BuyShopItem;
			m_stub.CG_BuyGold = CG_BuyGold;
			m_stub.CG_BuyStamina = CG_BuyStamina;
			m_stub.CG_BuyNormalProduct = CG_BuyNormalProduct;
			m_stub.CG_BuyUnitSkillPoint = CG_BuyUnitSkillPoint;
			m_stub.CG_BuyRandomUnit = CG_BuyRandomUnit;
			m_stub.CG_RequestRandomSoulFreeCouponInfo = CG_RequestRandomSoulFreeCouponInfo;
			m_stub.CG_RequestNormalShopList = (remote, ctx) => ShopList(remote, "Normal");
			m_stub.CG_BuyNormalShopProduct = (remote, ctx, slot) => ShopBuy(remote, "Normal", slot);
			m_stub.CG_RequestNormalShopRefreshByJewel = (remote, ctx) => ShopRefresh(remote, "Normal");
			m_stub.CG_RequestNormalShopSlotUnlock = (remote, ctx) => ShopUnlock(remote, "Normal");
			m_stub.CG_RequestSecretShopList = (remote, ctx) => ShopList(remote, "Secret");
			m_stub.CG_BuySecretShopProduct = (remote, ctx, slot) => ShopBuy(remote, "Secret", slot);
			m_stub.CG_RequestSecretShopRefreshByJewel = (remote, ctx) => ShopRefresh(remote, "Secret");
			m_stub.CG_RequestSecretShopSlotUnlock = (remote, ctx) => ShopUnlock(remote, "Secret");
			m_stub.CG_RequestArenaShopList = (remote, ctx) => ShopList(remote, "Arena");
			m_stub.CG_BuyArenaShopProduct = (remote, ctx, slot) => ShopBuy(remote, "Arena", slot);
			m_stub.CG_RequestArenaShopRefreshByTopaz = (remote, ctx) => ShopRefresh(remote, "Arena");
			m_stub.CG_RequestArenaShopSlotUnlock = (remote, ctx) => ShopUnlock(remote, "Arena");
			m_stub.CG_RequestRubyShopList = (remote, ctx) => ShopList(remote, "Ruby");
			m_stub.CG_BuyRubyShopProduct = (remote, ctx, slot) => ShopBuy(remote, "Ruby", slot);
			m_stub.CG_RequestRubyShopRefreshByRuby = (remote, ctx) => ShopRefresh(remote, "Ruby");
			m_stub.CG_RequestRubyShopSlotUnlock = (remote, ctx) => ShopUnlock(remote, "Ruby");
			m_stub.CG_RequestOwnSoulPieceInfo = CG_RequestOwnSoulPieceInfo;
			m_stub.CG_RequestBuildSoulWithPiece = CG_RequestBuildSoulWithPiece;
			m_stub.CG_RequestBuildSoulCondition = CG_RequestBuildSoulCondition;
			m_stub.CG_RequestBuildSoulCompleteWithArcaneStone = CG_RequestBuildSoulCompleteWithArcaneStone;
			m_stub.CG_RequestSpecialSummonSoulInfo = CG_RequestSpecialSummonSoulInfo;
			m_stub.CG_BuySpecialSummonSoul = CG_BuySpecialSummonSoul;
			m_stub.CG_RequestSpecialSummonSoulReset = CG_RequestSpecialSummonSoulReset;
			m_stub.CG_RequestGatherInfo = CG_RequestGatherInfo;
			m_stub.CG_RequestGatherStart = CG_RequestGatherStart;
			m_stub.CG_RequestGatherLevelUp = CG_RequestGatherLevelUp;
			m_stub.CG_RequestRouletteInfo = CG_RequestRouletteInfo;
			m_stub.CG_RequestRoulettePlay = CG_RequestRoulettePlay;
			m_stub.CG_SellItem = CG_SellItem;
			m_stub.CG_SellGameItem = CG_SellGameItem;
			m_stub.CG_RequestMaterialCombine = CG_RequestMaterialCombine;
		}

		// ---- balances ----

		static long Balance(Account account, PriceType type)
		{
			switch (type)
			{
			case PriceType.Gold: return account.gold;
			case PriceType.Jewel: return account.jewel;
			case PriceType.Ruby: return account.ruby;
			case PriceType.Topaz: return account.topaz;
			case PriceType.Friendship: return account.friendPoint;
			}
			return 0;
		}

		/// <summary>DB_contents_cost's columns (the client's DF.DB_contents_cost).</summary>
		enum Cost { NormalShopReset, SecretShopReset, TopazShopReset, RubyShopReset, SkillPointRefill, ArenaPlayRefill, ArenaPlaytimeReset,
			PvpPlayRefill, GuildStaminaReset, WeekPlayRefill, UnityPlayRefill, ExplorerPlayRefill, EquipmentSlotBuy, UnitSlotBuy, SpecialSummon, RoulettePlay }

		/// <summary>The DB_contents_cost price in column of the day's nth reset, refill, play or slot purchase (past the table's end, its last row's).</summary>
		static int ContentsCost(Cost column, int nth)
		{
			return Tables.Int("DB_contents_cost", Math.Min(nth, Tables.Rows("DB_contents_cost").Count), (int)column);
		}

		/// <summary>
		/// Takes in jewels the DB_contents_cost price in column of the account's next purchase of it (counted in its refills,
		/// as DailyContentsUseInfo counts the others); false (nothing taken or counted) when it holds less.
		/// </summary>
		static bool PayNext(Account account, Cost column)
		{
			int bought;
			account.refills.TryGetValue((int)column, out bought);
			if (!Pay(account, PriceType.Jewel, ContentsCost(column, bought + 1))) return false;
			account.refills[(int)column] = bought + 1;
			return true;
		}

		/// <summary>Takes price of type from the account; false (and nothing taken) when it holds less.</summary>
		static bool Pay(Account account, PriceType type, long price)
		{
			if (price < 0 || Balance(account, type) < price) return false;
			switch (type)
			{
			case PriceType.Gold: account.gold -= price; break;
			case PriceType.Jewel: account.jewel -= (int)price; break;
			case PriceType.Ruby: account.ruby -= (int)price; break;
			case PriceType.Topaz: account.topaz -= (int)price; break;
			case PriceType.Friendship: account.friendPoint -= (int)price; break;
			}
			return true;
		}

		/// <summary>Adds count of the goods to the account and describes it as the client's ItemResultInfo.</summary>
		static ItemResultInfo Give(Account account, Account.Goods goods, int times)
		{
			ItemResultInfo result = ItemResult(goods.type, goods.itemId, goods.count * times);
			if (goods.type == ItemType.Decorate) Decorate(account, goods.itemId, times);
			else if (goods.type == ItemType.Friend) account.friendPoint += result.itemCount;
			else AddReward(account, result);
			return result;
		}

		/// <summary>The DB_item_info row of gold (PageInventory shows gold's explanation from it).</summary>
		const int GoldItem = 1;

		/// <summary>Gives count of the DB_item_info item: the money or energy its item_type names, or the item itself.</summary>
		static ItemResultInfo GiveItemInfo(Account account, int itemId, int count)
		{
			ItemResultInfo reward = InfoReward(itemId, count);
			AddReward(account, reward);
			return reward;
		}

		/// <summary>A decoration bought times: its DB_item_decorate period_day each, past what is left of one owned.</summary>
		static void Decorate(Account account, int itemIndex, int times)
		{
			DateTime until;
			if (!account.decorations.TryGetValue(itemIndex, out until) || until < DateTime.UtcNow) until = DateTime.UtcNow;
			account.decorations[itemIndex] = until.AddDays(Tables.Int("DB_item_decorate", itemIndex, 3) * times);
		}

		// ---- money shop ----

		/// <summary>The monthly service is a cash product: without a store receipt it is never sold here (billing answers unpaid).</summary>
		bool CG_BuyPremiumService(HostID remote, RmiContext rmiContext, int buyID)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyPremiumServiceCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_BuyPremiumServiceCancel(remote, m_reply, account.premiumDays > 3 ? ShopRefused : ShopNotPaid);
		}

		/// <summary>The monthly service's jewels (DB_shop_money 101's value_org), once a day while it runs.</summary>
		bool CG_RequestPremiumServiceReward(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestPremiumServiceRewardCancel(remote, m_reply, NotLoggedIn);
			if (account.premiumDays <= 0 || account.contentsUse.premiumServiceDailyOffer > 0)
				return m_proxy.CG_RequestPremiumServiceRewardCancel(remote, m_reply, ShopRefused);
			account.contentsUse.premiumServiceDailyOffer = 1;
			account.jewel += Tables.Int("DB_shop_money", 101, 5);
			return m_proxy.CG_RequestPremiumServiceRewardOK(remote, m_reply, account.jewel);
		}

		/// <summary>Jewels are bought with cash through the store's billing; no receipt ever reaches this server.</summary>
		bool CG_BuyJewel(HostID remote, RmiContext rmiContext, int buyID)
		{
			return m_proxy.CG_BuyJewelCancel(remote, m_reply, Own(remote) == null ? NotLoggedIn : ShopNotPaid);
		}

		/// <summary>
		/// What the DB_shop_money row buyID sells for game money: value_org plus bonus (columns 5, 6) of its result type (3)
		/// for its price (9) paid as its price type (8, the client's SHOP_PRICE_TYPE) names; null for a cash product (paid through the store) or no row.
		/// </summary>
		static Account.Goods MoneyShopGoods(int buyID)
		{
			string[] row = Tables.Row("DB_shop_money", buyID);
			Account.Goods goods = new Account.Goods { itemId = buyID, count = Tables.Int(row, 5) + Tables.Int(row, 6), price = Tables.Int(row, 9) };
			switch (Tables.Cell(row, 3))
			{
			case "GOLD": goods.type = ItemType.Gold; break;
			case "STAMINA": goods.type = ItemType.PlayPoint; break;
			case "KEY": goods.type = ItemType.Stamina_Key; break;
			case "SWORD": goods.type = ItemType.Stamina_Sword; break;
			case "DECORATE": goods.type = ItemType.Decorate; break;
			default: return null;
			}
			switch (Tables.Cell(row, 8))
			{
			case "GEM": goods.priceType = PriceType.Jewel; break;
			case "GOLD": goods.priceType = PriceType.Gold; break;
			case "FRIEND": goods.priceType = PriceType.Friendship; break;
			default: return null;
			}
			return goods;
		}

		/// <summary>
		/// Buys buyCount of the money-shop entry buyID (gold, stamina, keys, swords, decorations) at its price each; stamina,
		/// keys and swords only up to the day's DB_VIP_Service buy limit of the account's VIP level.
		/// </summary>
		bool BuyFromMoneyShop(Account account, int buyID, int buyCount, out ItemResultInfo result)
		{
			result = new ItemResultInfo();
			Account.Goods goods = MoneyShopGoods(buyID);
			if (buyCount <= 0 || goods == null) return false;
			DailyContentsUseInfo use = account.contentsUse;
			int bought = goods.type == ItemType.PlayPoint ? use.staminaBuyCount : goods.type == ItemType.Stamina_Key ? use.staminaKeyBuyCount : use.staminaSwordBuyCount;
			int limit = Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), goods.type == ItemType.PlayPoint ? 6 : goods.type == ItemType.Stamina_Key ? 7 : 8);
			bool limited = goods.type == ItemType.PlayPoint || goods.type == ItemType.Stamina_Key || goods.type == ItemType.Stamina_Sword;
			if (limited && bought + buyCount > limit) return false;
			if (!Pay(account, goods.priceType, (long)goods.price * buyCount)) return false;
			result = Give(account, goods, buyCount);
			if (goods.type == ItemType.PlayPoint) account.contentsUse.staminaBuyCount += (short)buyCount;
			else if (goods.type == ItemType.Stamina_Key) account.contentsUse.staminaKeyBuyCount += (short)buyCount;
			else if (goods.type == ItemType.Stamina_Sword) account.contentsUse.staminaSwordBuyCount += (short)buyCount;
			if (goods.type == ItemType.PlayPoint) Progress(account, MissionType.BuyStamina, buyCount);
			return true;
		}

		bool CG_BuyShopItem(HostID remote, RmiContext rmiContext, int buyID, short buyCount)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyShopItemCancel(remote, m_reply, NotLoggedIn);
			ItemResultInfo result;
			if (!BuyFromMoneyShop(account, buyID, buyCount, out result)) return m_proxy.CG_BuyShopItemCancel(remote, m_reply, ShopRefused);
			return m_proxy.CG_BuyShopItemOK(remote, m_reply, buyID, result, 1, account.jewel, account.friendPoint);
		}

		bool CG_BuyGold(HostID remote, RmiContext rmiContext, int buyID)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyGoldCancel(remote, m_reply, NotLoggedIn);
			ItemResultInfo result;
			if (!BuyFromMoneyShop(account, buyID, 1, out result)) return m_proxy.CG_BuyGoldCancel(remote, m_reply, ShopRefused);
			return m_proxy.CG_BuyGoldOK(remote, m_reply, account.gold, account.jewel);
		}

		bool CG_BuyStamina(HostID remote, RmiContext rmiContext, int buyID)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyStaminaCancel(remote, m_reply, NotLoggedIn);
			ItemResultInfo result;
			if (!BuyFromMoneyShop(account, buyID, 1, out result)) return m_proxy.CG_BuyStaminaCancel(remote, m_reply, ShopRefused);
			return m_proxy.CG_BuyStaminaOK(remote, m_reply, account.StaminaInfo(), account.jewel);
		}

		bool CG_BuyNormalProduct(HostID remote, RmiContext rmiContext, int buyID)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyNormalProductCancel(remote, m_reply, NotLoggedIn);
			ItemResultInfo result;
			if (!BuyFromMoneyShop(account, buyID, 1, out result)) return m_proxy.CG_BuyNormalProductCancel(remote, m_reply, ShopRefused);
			return m_proxy.CG_BuyNormalProductOK(remote, m_reply, buyID);
		}

		/// <summary>One skill point for DB_contents_cost's skill point refill price (of the account's next one) in jewels (PageUnitSkillPointBuy).</summary>
		bool CG_BuyUnitSkillPoint(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyUnitSkillPointCancel(remote, m_reply, NotLoggedIn);
			if (!PayNext(account, Cost.SkillPointRefill)) return m_proxy.CG_BuyUnitSkillPointCancel(remote, m_reply, ShopRefused);
			account.skillPoints++;
			return m_proxy.CG_BuyUnitSkillPointOK(remote, m_reply, account.skillPoints, account.jewel);
		}

		// ---- soul gamble ----

		int CouponRemainSec(DateTime at)
		{
			return Math.Max(0, (int)(at - DateTime.UtcNow).TotalSeconds);
		}

		/// <summary>The free draws a day: the page counts up to 5 normal and 1 premium (SYS_tarven_free_01), plus DB_VIP_Service's free_random_soul.</summary>
		const short FreeDraws = 5, FreePremiumDraws = 1;

		/// <summary>A new day hands out the day's free draws.</summary>
		static void FreeCouponsOfToday(Account account)
		{
			if (account.freeCouponDay == DateTime.Now.Date) return;
			account.freeCouponDay = DateTime.Now.Date;
			account.freeCoupons = FreeDraws;
			account.freePremiumCoupons = (short)(FreePremiumDraws + Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), 5));
		}

		bool CG_RequestRandomSoulFreeCouponInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestRandomSoulFreeCouponInfoCancel(remote, m_reply, NotLoggedIn);
			FreeCouponsOfToday(account);
			return m_proxy.CG_RequestRandomSoulFreeCouponInfoOK(remote, m_reply, account.freeCoupons, CouponRemainSec(account.freeCouponAt),
				account.freePremiumCoupons, CouponRemainSec(account.freePremiumCouponAt), false, false);
		}

		/// <summary>
		/// A draw of DB_shop_gamble's row buyID: value_org (column 5) units, each one of the DB_gamble_soul_list pool its
		/// gamble_id (4) names (1: the normal list, soul12_id; 2: the premium list, soul24_id; as the page lists them) at its
		/// DB_soul_base start rating, for its price (9) in gold or jewels (8). A free draw uses a due coupon instead.
		/// </summary>
		bool CG_BuyRandomUnit(HostID remote, RmiContext rmiContext, int buyID, bool useFree, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuyRandomUnitCancel(remote, m_reply, NotLoggedIn);
			string[] row = Tables.Row("DB_shop_gamble", buyID);
			int count = Tables.Int(row, 5), column = Tables.Int(row, 4) == 2 ? 6 : 1;
			List<int> pool = new List<int>();
			foreach (string[] soul in Tables.Rows("DB_gamble_soul_list").Values)
				if (Tables.Int(soul, column) > 0) pool.Add(Tables.Int(soul, column));
			if (count <= 0 || pool.Count == 0 || account.units.Count + count > account.unitLimit)
				return m_proxy.CG_BuyRandomUnitCancel(remote, m_reply, ShopRefused);
			bool premium = Tables.Cell(row, 8) == "gemicon";
			FreeCouponsOfToday(account);
			if (useFree)
			{
				short coupons = premium ? account.freePremiumCoupons : account.freeCoupons;
				DateTime at = premium ? account.freePremiumCouponAt : account.freeCouponAt;
				if (count != 1 || coupons <= 0 || at > DateTime.UtcNow)
					return m_proxy.CG_BuyRandomUnitCancel(remote, m_reply, ShopRefused);
				if (premium) { account.freePremiumCoupons--; account.freePremiumCouponAt = DateTime.UtcNow.AddDays(1); }
				else { account.freeCoupons--; account.freeCouponAt = DateTime.UtcNow.AddMinutes(10); }
			}
			else if (!Pay(account, premium ? PriceType.Jewel : PriceType.Gold, Tables.Int(row, 9)))
				return m_proxy.CG_BuyRandomUnitCancel(remote, m_reply, ShopRefused);

			List<GameUnitInfo> made = new List<GameUnitInfo>();
			int rare = 0;
			for (int i = 0; i < count; ++i)
			{
				GameUnitInfo unit = NewUnit(pool[m_shopRandom.Next(pool.Count)]);
				unit.unitRating = (RatingLevel)Math.Max(1, Tables.Int("DB_soul_base", unit.referenceIndex, 4));
				if (unit.unitRating >= (RatingLevel)3) rare++;
				account.units.Add(unit);
				made.Add(unit);
			}
			return m_proxy.CG_BuyRandomUnitOK(remote, m_reply, made, account.gold, account.jewel, account.freeCoupons, CouponRemainSec(account.freeCouponAt),
				account.freePremiumCoupons, CouponRemainSec(account.freePremiumCouponAt), rare);
		}

		// ---- goods shops ----

		Account.GoodsShop GoodsShopOf(Account account, string kind)
		{
			Account.GoodsShop shop;
			if (!account.goodsShops.TryGetValue(kind, out shop))
				account.goodsShops[kind] = shop = new Account.GoodsShop();
			return shop;
		}

		static ShopProduct[] Products(Account.GoodsShop shop)
		{
			// the wire always carries SHOP_PRODUCT_MAX slots; the unused ones are empty (itemId 0)
			ShopProduct[] products = new ShopProduct[EvvaTec.Marshaler.SHOP_PRODUCT_MAX];
			for (int i = 0; i < shop.products.Count && i < products.Length; ++i)
			{
				Account.Goods goods = shop.products[i];
				products[i] = new ShopProduct { buyableVipLevel = goods.vipLevel, itemId = goods.itemId, itemCount = goods.count, priceType = goods.priceType, price = goods.price, bSoldOut = goods.soldOut };
			}
			return products;
		}

		/// <summary>The secret shop sells only while the merchant stays (or DB_VIP_Service's show_secret_store keeps it at the account's VIP level).</summary>
		static bool SecretShopOpen(Account account)
		{
			return Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), 15) == 1 || account.secretShopCloses > DateTime.UtcNow;
		}

		bool ShopReply(HostID remote, string kind, Account account, Account.GoodsShop shop, bool refreshed)
		{
			ShopInfo info = new ShopInfo { unlockCount = shop.unlockCount, products = Products(shop) };
			switch (kind)
			{
			case "Secret":
				SecretShopInfo secret = new SecretShopInfo { unlockCount = shop.unlockCount, products = info.products,
					disappearRemainSec = Math.Max(0, (int)(account.secretShopCloses - DateTime.UtcNow).TotalSeconds) };
				return refreshed ? m_proxy.CG_RequestSecretShopRefreshByJewelOK(remote, m_reply, secret, account.jewel) : m_proxy.CG_RequestSecretShopListOK(remote, m_reply, secret);
			case "Arena":
				return refreshed ? m_proxy.CG_RequestArenaShopRefreshByTopazOK(remote, m_reply, info, account.topaz) : m_proxy.CG_RequestArenaShopListOK(remote, m_reply, info);
			case "Ruby":
				return refreshed ? m_proxy.CG_RequestRubyShopRefreshByRubyOK(remote, m_reply, info, account.ruby) : m_proxy.CG_RequestRubyShopListOK(remote, m_reply, info);
			default:
				return refreshed ? m_proxy.CG_RequestNormalShopRefreshByJewelOK(remote, m_reply, info, account.jewel) : m_proxy.CG_RequestNormalShopListOK(remote, m_reply, info);
			}
		}

		bool ShopCancel(HostID remote, string kind, string request, PacketError error)
		{
			return (bool)typeof(PrireNia.Proxy).GetMethod(request.Replace("*", kind) + "Cancel", new[] { typeof(HostID), typeof(RmiContext), typeof(PacketError) }).Invoke(m_proxy, new object[] { remote, m_reply, error });
		}

		bool ShopList(HostID remote, string kind)
		{
			Account account = Own(remote);
			if (account == null) return ShopCancel(remote, kind, "CG_Request*ShopList", NotLoggedIn);
			return ShopReply(remote, kind, account, GoodsShopOf(account, kind), false);
		}

		/// <summary>Buys the unlocked, unsold slot at its price; it stays sold out until the shop is refreshed.</summary>
		bool ShopBuy(HostID remote, string kind, int slotIndex)
		{
			string request = "CG_Buy*ShopProduct";
			Account account = Own(remote);
			if (account == null) return ShopCancel(remote, kind, request, NotLoggedIn);
			Account.GoodsShop shop = GoodsShopOf(account, kind);
			if (slotIndex < 0 || slotIndex >= shop.products.Count || slotIndex >= shop.unlockCount || shop.products[slotIndex].soldOut
				|| (kind == "Secret" && !SecretShopOpen(account)))
				return ShopCancel(remote, kind, request, ShopRefused);
			Account.Goods goods = shop.products[slotIndex];
			if (!Pay(account, goods.priceType, goods.price)) return ShopCancel(remote, kind, request, ShopRefused);
			goods.soldOut = true;
			ItemResultInfo result = Give(account, goods, 1);
			switch (kind)
			{
			case "Secret": return m_proxy.CG_BuySecretShopProductOK(remote, m_reply, result, slotIndex, account.jewel, account.gold);
			case "Arena": return m_proxy.CG_BuyArenaShopProductOK(remote, m_reply, result, slotIndex, account.topaz);
			case "Ruby": return m_proxy.CG_BuyRubyShopProductOK(remote, m_reply, result, slotIndex, account.ruby);
			default: return m_proxy.CG_BuyNormalShopProductOK(remote, m_reply, result, slotIndex, account.jewel, account.gold);
			}
		}

		/// <summary>
		/// A paid refresh (jewels; topaz in the arena shop, rubies in the ruby shop) restocks every slot; it costs the shop's
		/// DB_contents_cost price of the day's next reset (the client counts at most 30).
		/// </summary>
		bool ShopRefresh(HostID remote, string kind)
		{
			string request = kind == "Arena" ? "CG_Request*ShopRefreshByTopaz" : kind == "Ruby" ? "CG_Request*ShopRefreshByRuby" : "CG_Request*ShopRefreshByJewel";
			Account account = Own(remote);
			if (account == null) return ShopCancel(remote, kind, request, NotLoggedIn);
			Account.GoodsShop shop = GoodsShopOf(account, kind);
			PriceType currency = kind == "Arena" ? PriceType.Topaz : kind == "Ruby" ? PriceType.Ruby : PriceType.Jewel;
			DailyContentsUseInfo use = account.contentsUse;
			int resets = kind == "Secret" ? use.shopSecretResetCount : kind == "Arena" ? use.shopArenaResetCount : kind == "Ruby" ? use.shopRubyResetCount : use.shopNormalResetCount;
			Cost cost = kind == "Secret" ? Cost.SecretShopReset : kind == "Arena" ? Cost.TopazShopReset : kind == "Ruby" ? Cost.RubyShopReset : Cost.NormalShopReset;
			if ((kind == "Secret" && !SecretShopOpen(account)) || !Pay(account, currency, ContentsCost(cost, Math.Min(resets, 30) + 1)))
				return ShopCancel(remote, kind, request, ShopRefused);
			foreach (Account.Goods goods in shop.products) goods.soldOut = false;
			switch (kind)
			{
			case "Secret": account.contentsUse.shopSecretResetCount++; break;
			case "Arena": account.contentsUse.shopArenaResetCount++; break;
			case "Ruby": account.contentsUse.shopRubyResetCount++; break;
			default: account.contentsUse.shopNormalResetCount++; break;
			}
			return ShopReply(remote, kind, account, shop, true);
		}

		/// <summary>The price of a slot unlock: no table holds it, the client's ItemShopGoods.UNLOCK_ITEM_JEWEL does.</summary>
		const int SlotUnlockJewel = 100;

		/// <summary>
		/// Opens the next locked slot for SlotUnlockJewel jewels, up to the unlocks DB_VIP_Service allows the shop at the
		/// account's VIP level (store, secret, ruby and topaz store unlock limits).
		/// </summary>
		bool ShopUnlock(HostID remote, string kind)
		{
			string request = "CG_Request*ShopSlotUnlock";
			Account account = Own(remote);
			if (account == null) return ShopCancel(remote, kind, request, NotLoggedIn);
			Account.GoodsShop shop = GoodsShopOf(account, kind);
			int limit = Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), kind == "Secret" ? 11 : kind == "Ruby" ? 12 : kind == "Arena" ? 13 : 10);
			if (shop.unlockCount >= shop.products.Count || shop.unlockCount >= limit || !Pay(account, PriceType.Jewel, SlotUnlockJewel))
				return ShopCancel(remote, kind, request, ShopRefused);
			shop.unlockCount++;
			short unlockCount = (short)shop.unlockCount;
			switch (kind)
			{
			case "Secret": return m_proxy.CG_RequestSecretShopSlotUnlockOK(remote, m_reply, unlockCount, account.jewel);
			case "Arena": return m_proxy.CG_RequestArenaShopSlotUnlockOK(remote, m_reply, unlockCount, account.jewel);
			case "Ruby": return m_proxy.CG_RequestRubyShopSlotUnlockOK(remote, m_reply, unlockCount, account.jewel);
			default: return m_proxy.CG_RequestNormalShopSlotUnlockOK(remote, m_reply, unlockCount, account.jewel);
			}
		}

		// ---- soul stones ----

		/// <summary>
		/// A soul stone of DB_soul_piece's row pieceIndex (an item the account holds, by the same id): its pieces, and while it
		/// builds the seconds left and the arcane stones that finish it now (one per sec_per_arcanestone seconds left, plus one).
		/// </summary>
		static SoulPieceInfo SoulPiece(Account account, int pieceIndex)
		{
			SoulPieceInfo piece = new SoulPieceInfo { soulPieceIndex = pieceIndex, soulPieceCount = ItemCount(account, pieceIndex) };
			DateTime ready;
			if (account.soulBuildsReady.TryGetValue(pieceIndex, out ready))
			{
				piece.isBuilding = true;
				piece.remainTimeToComplete = Math.Max(0, (int)Math.Ceiling((ready - DateTime.UtcNow).TotalSeconds));
				piece.requiredArcaneStoneToBuildComplete = piece.remainTimeToComplete / Math.Max(1, Tables.Int("DB_soul_piece", pieceIndex, 3)) + 1;
			}
			return piece;
		}

		bool CG_RequestOwnSoulPieceInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestOwnSoulPieceInfoCancel(remote, m_reply, NotLoggedIn);
			List<SoulPieceInfo> pieces = new List<SoulPieceInfo>();
			foreach (int pieceIndex in Tables.Rows("DB_soul_piece").Keys)
				if (ItemCount(account, pieceIndex) > 0 || account.soulBuildsReady.ContainsKey(pieceIndex))
					pieces.Add(SoulPiece(account, pieceIndex));
			return m_proxy.CG_RequestOwnSoulPieceInfoOK(remote, m_reply, pieces);
		}

		/// <summary>Starts building a soul stone from DB_soul_piece's soul_counter pieces; it is ready after its complete_time.</summary>
		bool CG_RequestBuildSoulWithPiece(HostID remote, RmiContext rmiContext, int pieceIndex)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestBuildSoulWithPieceCancel(remote, m_reply, NotLoggedIn);
			string[] row = Tables.Row("DB_soul_piece", pieceIndex);
			int need = Tables.Int(row, 4);
			if (row == null || account.soulBuildsReady.ContainsKey(pieceIndex) || ItemCount(account, pieceIndex) < need)
				return m_proxy.CG_RequestBuildSoulWithPieceCancel(remote, m_reply, ShopRefused);
			SetItemCount(account, pieceIndex, ItemCount(account, pieceIndex) - need);
			account.soulBuildsReady[pieceIndex] = DateTime.UtcNow.AddSeconds(Tables.Int(row, 2));
			return m_proxy.CG_RequestBuildSoulWithPieceOK(remote, m_reply, SoulPiece(account, pieceIndex));
		}

		/// <summary>Hands over the unit of a finished build: DB_soul_piece's soul_id at its DB_soul_base start rating.</summary>
		bool FinishSoulBuild(Account account, int pieceIndex, out GameUnitInfo unit)
		{
			unit = new GameUnitInfo();
			int soul = Tables.Int("DB_soul_piece", pieceIndex, 5);
			if (!account.soulBuildsReady.ContainsKey(pieceIndex) || soul <= 0 || account.units.Count >= account.unitLimit)
				return false;
			unit = NewUnit(soul, Math.Max(1, Tables.Int("DB_soul_base", soul, 4)));
			account.units.Add(unit);
			account.soulBuildsReady.Remove(pieceIndex);
			return true;
		}

		bool CG_RequestBuildSoulCondition(HostID remote, RmiContext rmiContext, int pieceIndex)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestBuildSoulConditionCancel(remote, m_reply, NotLoggedIn);
			GameUnitInfo unit;
			if (SoulPiece(account, pieceIndex).remainTimeToComplete > 0 || !FinishSoulBuild(account, pieceIndex, out unit))
				return m_proxy.CG_RequestBuildSoulConditionCancel(remote, m_reply, ShopRefused);
			return m_proxy.CG_RequestBuildSoulConditionOK(remote, m_reply, SoulPiece(account, pieceIndex), unit);
		}

		/// <summary>Finishes a build at once for its arcane stones, where DB_VIP_Service's soul_piece_immed_makable allows it.</summary>
		bool CG_RequestBuildSoulCompleteWithArcaneStone(HostID remote, RmiContext rmiContext, int pieceIndex)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestBuildSoulCompleteWithArcaneStoneCancel(remote, m_reply, NotLoggedIn);
			int cost = SoulPiece(account, pieceIndex).requiredArcaneStoneToBuildComplete;
			GameUnitInfo unit;
			if (Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), 14) != 1 || account.multiPiece < cost || !FinishSoulBuild(account, pieceIndex, out unit))
				return m_proxy.CG_RequestBuildSoulCompleteWithArcaneStoneCancel(remote, m_reply, ShopRefused);
			account.multiPiece -= cost;
			return m_proxy.CG_RequestBuildSoulCompleteWithArcaneStoneOK(remote, m_reply, SoulPiece(account, pieceIndex), unit, account.multiPiece);
		}

		bool CG_RequestSpecialSummonSoulInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestSpecialSummonSoulInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestSpecialSummonSoulInfoOK(remote, m_reply, account.specialSummon);
		}

		/// <summary>
		/// Opens slot pickIndex (one bit of summonData) and gives its reward: the day's first is free, each later one costs the
		/// DB_contents_cost special summon price in the row of its number that day, in arcane stones.
		/// </summary>
		bool CG_BuySpecialSummonSoul(HostID remote, RmiContext rmiContext, short pickIndex)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_BuySpecialSummonSoulCancel(remote, m_reply, NotLoggedIn);
			if (pickIndex < 0 || pickIndex >= 56 || (account.specialSummon.summonData & (1L << pickIndex)) != 0
				|| account.specialSummon.summonCount >= account.specialSummonRewards.Count)
				return m_proxy.CG_BuySpecialSummonSoulCancel(remote, m_reply, ShopRefused);
			int summons = account.contentsUse.specialSummonCount;
			int cost = summons > 0 ? ContentsCost(Cost.SpecialSummon, summons + 1) : 0;
			if (account.multiPiece < cost)
				return m_proxy.CG_BuySpecialSummonSoulCancel(remote, m_reply, ShopRefused);
			account.multiPiece -= cost;
			ItemResultInfo result = Give(account, account.specialSummonRewards[account.specialSummon.summonCount], 1);
			account.specialSummon.summonData |= 1L << pickIndex;
			account.specialSummon.summonCount++;
			account.contentsUse.specialSummonCount++;
			return m_proxy.CG_BuySpecialSummonSoulOK(remote, m_reply, result, account.specialSummon, account.multiPiece, pickIndex);
		}

		bool CG_RequestSpecialSummonSoulReset(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestSpecialSummonSoulResetCancel(remote, m_reply, NotLoggedIn);
			if (account.multiPiece < account.specialSummonResetCost)
				return m_proxy.CG_RequestSpecialSummonSoulResetCancel(remote, m_reply, ShopRefused);
			account.multiPiece -= account.specialSummonResetCost;
			account.specialSummon.summonData = 0;
			account.specialSummon.summonCount = 0;
			return m_proxy.CG_RequestSpecialSummonSoulResetOK(remote, m_reply, account.specialSummon, account.multiPiece);
		}

		// ---- gold mine and soul spring ----

		/// <summary>The DB_gather row of the gold mine (100 + level) or the soul spring (200 + level).</summary>
		static int GatherRow(ItemType type, int level)
		{
			return (type == ItemType.Gold ? 100 : 200) + level;
		}

		/// <summary>
		/// What the gather of type has made since it was last emptied (or the account was made): its DB_gather recovery_speed a day, plus the speed over
		/// the value of a decoration of its kind the account holds (goblins the gold mine, foxes the soul spring, as the lobby
		/// counts it), up to its storage_volum. Status 2 is full, 1 something to collect.
		/// </summary>
		UserGatherData Gather(Account account, ItemType type, out int amount)
		{
			short level;
			if (!account.gatherLevels.TryGetValue(type, out level)) account.gatherLevels[type] = level = 1;
			DateTime since;
			if (!account.gatherSince.TryGetValue(type, out since)) since = account.created;
			string[] row = Tables.Row("DB_gather", GatherRow(type, level));
			double perDay = Tables.Int(row, 0), storage = Tables.Int(row, 1);
			string kind = type == ItemType.Gold ? "goblin" : "fox";
			foreach (KeyValuePair<int, DateTime> decoration in account.decorations)
			{
				int value = Tables.Int("DB_item_decorate", decoration.Key, 2);
				if (decoration.Value > DateTime.UtcNow && value > 0 && (Tables.Cell("DB_item_decorate", decoration.Key, 0) ?? "").Contains(kind))
					perDay += perDay / value;
			}
			double seconds = Math.Min(Math.Max(0, (DateTime.UtcNow - since).TotalSeconds), perDay > 0 ? storage * 86400 / perDay : 0);
			amount = (int)(seconds * perDay / 86400);
			return new UserGatherData { type = type, level = level, gatherStatus = amount <= 0 ? 0 : amount >= storage ? 2 : 1, nextGatherTime = (int)seconds };
		}

		bool CG_RequestGatherInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestGatherInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestGatherInfoOK(remote, m_reply, Gathers(account));
		}

		List<UserGatherData> Gathers(Account account)
		{
			int amount;
			return new List<UserGatherData> { Gather(account, ItemType.Gold, out amount), Gather(account, ItemType.Jewel, out amount) };
		}

		/// <summary>Empties the gold mine or soul spring into the account.</summary>
		bool CG_RequestGatherStart(HostID remote, RmiContext rmiContext, ItemType type)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestGatherStartCancel(remote, m_reply, NotLoggedIn);
			int amount;
			if (type != ItemType.Gold && type != ItemType.Jewel) return m_proxy.CG_RequestGatherStartCancel(remote, m_reply, ShopRefused);
			Gather(account, type, out amount);
			if (amount <= 0) return m_proxy.CG_RequestGatherStartCancel(remote, m_reply, ShopRefused);
			if (type == ItemType.Gold) account.gold += amount; else account.jewel += amount;
			account.gatherSince[type] = DateTime.UtcNow;
			if (type == ItemType.Gold) Progress(account, MissionType.GoldMine, 1, AchievementType.Gold, amount);
			else Progress(account, MissionType.SoulSpring, 1);
			return m_proxy.CG_RequestGatherStartOK(remote, m_reply, type, amount);
		}

		/// <summary>A level costs the current level's DB_gather upgrade_price in the currency its pricetype names (1 gold, 2 jewels); the last row's level is the top.</summary>
		bool CG_RequestGatherLevelUp(HostID remote, RmiContext rmiContext, ItemType type)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestGatherLevelUpCancel(remote, m_reply, NotLoggedIn);
			int amount;
			if (type != ItemType.Gold && type != ItemType.Jewel) return m_proxy.CG_RequestGatherLevelUpCancel(remote, m_reply, ShopRefused);
			UserGatherData gather = Gather(account, type, out amount);
			string[] row = Tables.Row("DB_gather", GatherRow(type, gather.level));
			if (Tables.Row("DB_gather", GatherRow(type, gather.level + 1)) == null
				|| !Pay(account, Tables.Int(row, 2) == 2 ? PriceType.Jewel : PriceType.Gold, Tables.Int(row, 3)))
				return m_proxy.CG_RequestGatherLevelUpCancel(remote, m_reply, ShopRefused);
			short level = (short)(gather.level + 1);
			account.gatherLevels[type] = level;
			return m_proxy.CG_RequestGatherLevelUpOK(remote, m_reply, type, false, level, account.gold, account.jewel);
		}

		// ---- roulette ----

		RouletteInfo Roulette(Account account)
		{
			return new RouletteInfo { rouletteResult = (short[])account.roulette.Clone(), todaySkullCount = account.rouletteSkulls };
		}

		bool CG_RequestRouletteInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestRouletteInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestRouletteInfoOK(remote, m_reply, Roulette(account));
		}

		/// <summary>
		/// Stops the next board of the play on one of its 10 contents, drawn by the per_k weights of the board's DB_roulette row
		/// (board + 1); a content with no item is a skull, counted for the day. A play is the boards in turn; every play after
		/// the day's first costs DB_contents_cost's roulette price of the plays made (in gold), paid when its first board stops.
		/// All boards stopped on the same item win it (the last board's item_count of it), sent by mail.
		/// </summary>
		bool CG_RequestRoulettePlay(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestRoulettePlayCancel(remote, m_reply, NotLoggedIn);
			int board = Array.IndexOf(account.roulette, (short)-1);
			if (board < 0)
			{
				for (int i = 0; i < account.roulette.Length; ++i) account.roulette[i] = -1;
				board = 0;
			}
			if (board == 0 && account.contentsUse.roulettePlayCount > 0 && !Pay(account, PriceType.Gold, ContentsCost(Cost.RoulettePlay, account.contentsUse.roulettePlayCount)))
				return m_proxy.CG_RequestRoulettePlayCancel(remote, m_reply, ShopRefused);
			string[] row = Tables.Row("DB_roulette", board + 1);
			int draw = m_shopRandom.Next(Math.Max(1, Enumerable.Range(0, 10).Sum(k => Tables.Int(row, 3 * k + 2)))), content = 0;
			while (content < 9 && (draw -= Tables.Int(row, 3 * content + 2)) >= 0) content++;
			account.roulette[board] = (short)content;
			int item = Tables.Int(row, 3 * content);
			if (item == 0) account.rouletteSkulls++;
			if (board == account.roulette.Length - 1)
			{
				account.contentsUse.roulettePlayCount++;
				bool jackpot = item != 0;
				for (int i = 0; i < board; ++i)
					jackpot &= Tables.Int("DB_roulette", i + 1, 3 * account.roulette[i]) == item;
				if (jackpot) Mail(account, MailSenderLogIndex.Roulette, item, Tables.Int(row, 3 * content + 1));
			}
			return m_proxy.CG_RequestRoulettePlayOK(remote, m_reply, (short)board, Roulette(account), account.gold);
		}

		/// <summary>A system mail to the account carrying count of the DB_item_info item, kept a week.</summary>
		static void Mail(Account account, MailSenderLogIndex reason, int itemId, int count)
		{
			account.mails.Add(new UserMailInfo { uuid = Guid.NewGuid(), senderType = MailSenderType.System, senderName = "",
				remainSeconds = 7 * 86400, attachedItemId = itemId, attachedItemCount = count, senderLogIndex = reason });
		}

		// ---- selling and material combine ----

		/// <summary>Sells the listed items for their DB_item_info sell price each (gold); a listed count above the owned count refuses all.</summary>
		bool CG_SellItem(HostID remote, RmiContext rmiContext, List<SellItemInfo> itemList)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_SellItemCancel(remote, m_reply, NotLoggedIn);
			long sold = 0;
			foreach (SellItemInfo item in itemList)
			{
				int price;
				if (item.itemCount <= 0 || ItemCount(account, item.referenceIndex) < item.itemCount || (price = Tables.Int("DB_item_info", item.referenceIndex, 7)) <= 0)
					return m_proxy.CG_SellItemCancel(remote, m_reply, ShopRefused);
				sold += (long)price * item.itemCount;
			}
			List<int> soldItems = new List<int>();
			foreach (SellItemInfo item in itemList)
			{
				SetItemCount(account, item.referenceIndex, ItemCount(account, item.referenceIndex) - item.itemCount);
				soldItems.Add(item.referenceIndex);
			}
			account.gold += sold;
			return m_proxy.CG_SellItemOK(remote, m_reply, sold, account.gold, soldItems);
		}

		/// <summary>Sells count of one item; the reply's count is what is left.</summary>
		bool CG_SellGameItem(HostID remote, RmiContext rmiContext, int referenceIndex, int count)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_SellGameItemCancel(remote, m_reply, NotLoggedIn);
			int owned = ItemCount(account, referenceIndex);
			int price;
			if (count <= 0 || owned < count || (price = Tables.Int("DB_item_info", referenceIndex, 7)) <= 0)
				return m_proxy.CG_SellGameItemCancel(remote, m_reply, ShopRefused);
			SetItemCount(account, referenceIndex, owned - count);
			account.gold += (long)price * count;
			return m_proxy.CG_SellGameItemOK(remote, m_reply, account.gold, referenceIndex, owned - count);
		}

		/// <summary>DB_material_combine's item_type (the client's ITEM_INFO_TYPE from GOLD to FRIEND) as the reply's money type.</summary>
		static readonly ItemType[] s_combineMoney = { ItemType.Gold, ItemType.Jewel, ItemType.ArcaneStone, ItemType.Ruby, ItemType.Topaz, ItemType.Friend };

		/// <summary>Turns combine_count of the material and combine_cost of its DB_material_combine row's money into reward_count of combine_reward.</summary>
		bool CG_RequestMaterialCombine(HostID remote, RmiContext rmiContext, int itemID)
		{
			Account account = Own(remote);
			if (account == null) return m_proxy.CG_RequestMaterialCombineCancel(remote, m_reply, NotLoggedIn);
			string[] row = Tables.Row("DB_material_combine", itemID);
			int count = Tables.Int(row, 0), kind = Tables.Int(row, 1), cost = Tables.Int(row, 2), rewardItem = Tables.Int(row, 3);
			ItemType money = kind < s_combineMoney.Length ? s_combineMoney[kind] : ItemType.None;
			PriceType currency = CombineCurrency(money);
			bool stones = money == ItemType.ArcaneStone;
			if (row == null || money == ItemType.None || count <= 0 || ItemCount(account, itemID) < count || !(stones ? PayStones(account, cost) : Pay(account, currency, cost)))
				return m_proxy.CG_RequestMaterialCombineCancel(remote, m_reply, ShopRefused);
			SetItemCount(account, itemID, ItemCount(account, itemID) - count);
			SetItemCount(account, rewardItem, ItemCount(account, rewardItem) + Tables.Int(row, 4));
			return m_proxy.CG_RequestMaterialCombineOK(remote, m_reply, itemID, ItemCount(account, itemID), rewardItem,
				ItemCount(account, rewardItem), money, (int)(stones ? account.multiPiece : Balance(account, currency)));
		}

		static PriceType CombineCurrency(ItemType money)
		{
			switch (money)
			{
			case ItemType.Jewel: return PriceType.Jewel;
			case ItemType.Ruby: return PriceType.Ruby;
			case ItemType.Topaz: return PriceType.Topaz;
			case ItemType.Friend: return PriceType.Friendship;
			}
			return PriceType.Gold;
		}
	}
}
