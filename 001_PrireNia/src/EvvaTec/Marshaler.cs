/*
 * Converts the game's protocol values to and from Nettention.Proud Message streams through pairs
 * of static Write and Read overloads, which the compiler picks by argument type. Enums travel as a
 * uint, DateTime as seven ints, and lists as a WriteScalar count followed by each element. Record
 * types travel as their fields in a fixed order, with fixed-length arrays sized by the class
 * constants or by literals. Record marshalers call the list, enum and other record marshalers for
 * their fields, so one top-level call walks a whole nested value. Each Read must consume exactly
 * what its Write produced, in the same order, or every later field in the message shifts.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace EvvaTec
{
    /// <summary>
    /// Derives from Nettention.Proud.Marshaler, so overload resolution for the unqualified and
    /// Marshaler-qualified Write and Read calls here also considers static methods declared on that
    /// base. That is how fields of primitive types with no overload in this class get marshaled.
    /// The class holds no instance state, only the shared read-only lengths below.
    /// </summary>
    public class Marshaler : Nettention.Proud.Marshaler
    {
        /// <summary>
        /// Length of the itemID and itemCount arrays in BillingVerifyData. Write sends exactly this
        /// many of each and Read allocates arrays of this size. Because it is static readonly
        /// rather than const, its value is read at run time. Sender and receiver must use the same
        /// value, because a mismatch shifts every field that follows the arrays.
        /// </summary>
        public static readonly short	MAX_BILLING_ITEM						= 4;
        /// <summary>
        /// Number of ShopProduct entries sent for ShopInfo and SecretShopInfo. All 12 always go on
        /// the wire, so a products array shorter than 12 makes the writer throw
        /// IndexOutOfRangeException, and entries past index 11 are silently not sent.
        /// </summary>
        public static readonly short	SHOP_PRODUCT_MAX						= 12;
        /// <summary>
        /// Count of ItemResultInfo result cards at the start of every stage-clear record: story,
        /// explorer, week, unity, infinite tower and the by-ticket variants. Each of the 3 cards
        /// carries its own pair of MAX_EQUIPMENT_OPTION-length arrays, so cards dominate the size
        /// of those records.
        /// </summary>
        public static readonly short	StageLotteryCard_TotalCount				= 3;
        /// <summary>
        /// Length of the passive-ID and option-value arrays in EquipmentInfo and ItemResultInfo.
        /// The two arrays are sent back to back, all 7 entries of the first and then all 7 of the
        /// second, not interleaved by index.
        /// </summary>
        public static readonly short	MAX_EQUIPMENT_OPTION					= 7;
        /// <summary>
        /// Number of activeSkillLevel entries sent for GameUnitInfo and GameTowerInfo. The reader
        /// allocates a new array of exactly this length, so a unit received from the wire always
        /// has 3 skill levels.
        /// </summary>
        public static readonly short	Soul_ActiveSkill_Pos_TotalCount			= 3;
        /// <summary>
        /// Number of EquipmentInfo records nested in each GameUnitInfo. Every slot is sent in full,
        /// so the equipmentList array must have at least 6 elements on the writing side. With the
        /// current option count each slot costs 19 field writes, which is 114 per unit.
        /// </summary>
        public static readonly short	EquipmentSlot_TotalCount				= 6;
       
        // EnumType
        public static void Write(Message msg, ItemType b) { msg.Write((uint)b); }
        /// <summary>
        /// Reads one uint and casts it to ItemType. The cast performs no range check, so a number
        /// matching no named member yields an unnamed ItemType value rather than an error. Code
        /// that switches on the result needs a default branch.
        /// </summary>
        public static void Read(Message msg, out ItemType b) {
            b = ItemType.None;
            uint val;
            msg.Read(out val);
            b = (ItemType)val;
        }

        /// <summary>
        /// Enum members go on the wire as their uint conversion, and the Read below reverses this
        /// with a plain cast. Both ends therefore must give GameEventType members the same numeric
        /// values, or an event arrives as a different member.
        /// </summary>
        public static void Write(Message msg, GameEventType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GameEventType p) {
            p = GameEventType.None;
            uint val;
            msg.Read(out val);
            p = (GameEventType)val;
        }

        /// <summary>
        /// MissionType uses the same unshifted uint form as ItemType, so member value N is sent as
        /// N and read back as N.
        /// </summary>
        public static void Write(Message msg, MissionType b) { msg.Write((uint)b); }
        public static void Read(Message msg, out MissionType b) {
            b = MissionType.None;
            uint val;
            msg.Read(out val);
            b = (MissionType)val;
        }

        /// <summary>
        /// MailSenderLogIndex is written unshifted as well. Inserting a new member in the middle of
        /// the enum renumbers the later members and breaks agreement with any peer built without
        /// it.
        /// </summary>
        public static void Write(Message msg, MailSenderLogIndex b) { msg.Write((uint)b); }
        public static void Read(Message msg, out MailSenderLogIndex b) {
            b = MailSenderLogIndex.None;
            uint val;
            msg.Read(out val);
            b = (MailSenderLogIndex)val;
        }
        
        /// <summary>
        /// Sends seven ints in a fixed order: year, month, day, hour, minute, second and the Kind.
        /// Milliseconds and smaller ticks are not sent. A time of 12:00:00.750 comes back as
        /// 12:00:00.000, and two values within the same second compare equal after a round trip.
        /// </summary>
        public static void Write(Message msg, System.DateTime p)
        {
            msg.Write(p.Year);
            msg.Write(p.Month);
            msg.Write(p.Day);
            msg.Write(p.Hour);
            msg.Write(p.Minute);
            msg.Write(p.Second);
            // Kind travels as its int value (Unspecified 0, Utc 1, Local 2), which Read casts
            // back. The clock fields are sent as they are, with no conversion to UTC.
            msg.Write((int)p.Kind);
        }

        /// <summary>
        /// Reads the seven ints in the order Write sent them and rebuilds the value with the
        /// DateTime constructor. Out-of-range components, such as month 13 or hour 24, make that
        /// constructor throw ArgumentOutOfRangeException. A misaligned stream therefore often
        /// surfaces here as an exception.
        /// </summary>
        public static void Read(Message msg, out System.DateTime p)
        {
            int year, month, day, hour, minute, second, kind;
            msg.Read(out year);
            msg.Read(out month);
            msg.Read(out day);
            msg.Read(out hour);
            msg.Read(out minute);
            msg.Read(out second);
            msg.Read(out kind);
            // The kind int is cast without a check. A value outside 0 to 2 makes this constructor
            // throw ArgumentException instead of producing a DateTime.
            p = new System.DateTime(year, month, day, hour, minute, second, (System.DateTimeKind)kind);
        }

        // Container Type 을 추가하려면 이곳에 명시하세요(상속을 허용하는 옵션을 켜주어야 합니다)
        public static void Write(Message msg, List<System.SByte> valueList)
        {
            // The element count goes first through WriteScalar, and every list Read pairs it with
            // ReadScalar. The two must stay matched, because the count is not written with the
            // ordinary int Write. A null list throws NullReferenceException here before any bytes
            // are written. An empty list writes only the count 0.
            int count = valueList.Count;
            msg.WriteScalar(count);
            foreach (System.SByte temp in valueList)
            {
                // No Write overload for sbyte is declared in this class, so this call binds to one
                // declared outside it. Each element follows the count in enumeration order.
                Write(msg, temp);
            }
        }
        /// <summary>
        /// Always returns a new list, never null. When the count is 0, or negative, the loop body
        /// does not run and the list is empty. Elements are appended in stream order, so reader
        /// index 0 is the first element the writer enumerated.
        /// </summary>
        public static void Read(Message msg, out List<System.SByte> valueList)
        {
            valueList = new List<System.SByte>();
            int count = 0;

            // count must be initialized before being passed by ref. The 0 it starts with is
            // replaced by the value ReadScalar reads from the message.
            msg.ReadScalar(ref count);
            for (int i = 0; i < count; i++)
            {
                System.SByte temp;
                Read(msg, out temp);

                valueList.Add(temp);
            }
        }
        // Container Type 을 추가하려면 이곳에 명시하세요(상속을 허용하는 옵션을 켜주어야 합니다)
        public static void Write(Message msg, List<System.Int32> valueList)
        {
            // Same count-then-elements layout as the sbyte list. A list of three ints becomes the
            // scalar 3 followed by three int writes.
            int count = valueList.Count;
            msg.WriteScalar(count);
            foreach (System.Int32 temp in valueList)
            {
                Write(msg, temp);
            }
        }

        /// <summary>
        /// Mirrors the writer above. It reads the scalar count, then that many ints through the int
        /// overload, appending each to a fresh list.
        /// </summary>
        public static void Read(Message msg, out List<System.Int32> valueList)
        {
            valueList = new List<System.Int32>();
            int count = 0;

            msg.ReadScalar(ref count);
            for (int i = 0; i < count; i++)
            {
                System.Int32 temp;
                Read(msg, out temp);

                valueList.Add(temp);
            }
        }
        /// <summary>
        /// A list of shorts uses the same prefix scheme. Only the per-element overload differs,
        /// selected by the element type.
        /// </summary>
        public static void Write(Message msg, List<System.Int16> valueList)
        {
            int count = valueList.Count;
            msg.WriteScalar(count);
            foreach (System.Int16 temp in valueList)
            {
                Write(msg, temp);
            }
        }

        /// <summary>
        /// Reads a short list back. The count is independent of the element width, because it
        /// always goes through ReadScalar.
        /// </summary>
        public static void Read(Message msg, out List<System.Int16> valueList)
        {
            valueList = new List<System.Int16>();
            int count = 0;

            msg.ReadScalar(ref count);
            for (int i = 0; i < count; i++)
            {
                System.Int16 temp;
                Read(msg, out temp);

                valueList.Add(temp);
            }
        }

        /// <summary>
        /// Each GameUnitLevelUpInfo is written by its record writer further down, which sends
        /// unitUUID then resultUnitExp. A list of 4 is the count plus 8 field writes.
        /// </summary>
        public static void Write(Message msg, List<GameUnitLevelUpInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GameUnitLevelUpInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Pairs with the writer above. Every element is rebuilt by the GameUnitLevelUpInfo reader,
        /// which allocates a fresh record per element.
        /// </summary>
        public static void Read(Message msg, out List<GameUnitLevelUpInfo> value)
        {
	        value = new List<GameUnitLevelUpInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GameUnitLevelUpInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Each StoryStageInfo element consumes the six fields its record reader reads. A count of
        /// 3 therefore pulls 18 field values after the count prefix.
        /// </summary>
        public static void Read(Message msg, out List<StoryStageInfo> value)
        {
	        value = new List<StoryStageInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        StoryStageInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes StoryStageInfo elements in list order. This writer and the reader above must see
        /// the same element overloads, or the six-field stride breaks.
        /// </summary>
        public static void Write(Message msg, List<StoryStageInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (StoryStageInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// A StageInfo element is three fields: area_index, stage_index and play_count. A list of 2
        /// occupies the count plus 6 field values.
        /// </summary>
        public static void Read(Message msg, out List<StageInfo> value)
        {
	        value = new List<StageInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        StageInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes each StageInfo through the three-field record writer.
        /// </summary>
        public static void Write(Message msg, List<StageInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (StageInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each element carries four fields plus a fixed six-entry clearStarCount array, so one
        /// element accounts for 10 values after the count.
        /// </summary>
        public static void Read(Message msg, out List<ExplorerStageInfo> value)
        {
	        value = new List<ExplorerStageInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        ExplorerStageInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// The writer sends each ExplorerStageInfo whole, including all six star counts, even when
        /// some are unused.
        /// </summary>
        public static void Write(Message msg, List<ExplorerStageInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (ExplorerStageInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// GameItemInfo elements are four fields each: uuid, referenceIndex, itemType and
        /// itemCount, in that order.
        /// </summary>
        public static void Read(Message msg, out List<GameItemInfo> value)
        {
	        value = new List<GameItemInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GameItemInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes GameItemInfo elements one after another, with no per-element length. A reader
        /// that misreads one element misreads all the following ones.
        /// </summary>
        public static void Write(Message msg, List<GameItemInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GameItemInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each GameUnitInfo is large: 8 scalar fields, 3 skill levels and 6 nested EquipmentInfo
        /// records of 19 field writes apiece. One unit is 125 field writes, and a list of 10 is
        /// 1,250 after the count.
        /// </summary>
        public static void Read(Message msg, out List<GameUnitInfo> value)
        {
	        value = new List<GameUnitInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GameUnitInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes every unit in full, including all equipment slots. The message size grows
        /// linearly with the unit count.
        /// </summary>
        public static void Write(Message msg, List<GameUnitInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GameUnitInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Tower elements share the unit's skill-level block but carry attack, defense and life
        /// values and isSafeLocked instead of equipment. That gives 8 fields, 3 skill levels, then
        /// 4 more: 15 field writes each.
        /// </summary>
        public static void Read(Message msg, out List<GameTowerInfo> value)
        {
	        value = new List<GameTowerInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GameTowerInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes each GameTowerInfo through the 15-write record writer.
        /// </summary>
        public static void Write(Message msg, List<GameTowerInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GameTowerInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Two fields per element, referenceIndex then itemCount, so a list of 5 items is the count
        /// plus 10 values.
        /// </summary>
        public static void Read(Message msg, out List<SellItemInfo> value)
        {
	        value = new List<SellItemInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        SellItemInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes the SellItemInfo list in order, so the reader's list order matches the sender's.
        /// </summary>
        public static void Write(Message msg, List<SellItemInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (SellItemInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Team-slot lists name their prefix listCount but use the same WriteScalar
        /// count-then-elements layout as every other list here.
        /// </summary>
        public static void Write(Message msg, List<GameTeamSlotInfo> slotList)
        {
	        int listCount = slotList.Count;
	        msg.WriteScalar(listCount);
	        foreach (GameTeamSlotInfo temp in slotList)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds a slot list. Each element is three fields: slotPosition, unitUUID and isDeploy.
        /// </summary>
        public static void Read(Message msg, out List<GameTeamSlotInfo> slotList)
        {
	        slotList = new List<GameTeamSlotInfo>();
	        int listCount = 0;

	        msg.ReadScalar(ref listCount);
	        for (int i = 0; i < listCount; i++)
	        {
		        GameTeamSlotInfo temp;
		        Read(msg, out temp);

		        slotList.Add(temp);
	        }
        }
        /// <summary>
        /// Deep slot elements embed a whole GameUnitInfo rather than a unit UUID. Each slot
        /// therefore costs the full unit encoding of 125 field writes plus slotPosition and
        /// isDeploy.
        /// </summary>
        public static void Write(Message msg, List<GameTeamSlotDeepInfo> slotList)
        {
	        int listCount = slotList.Count;
	        msg.WriteScalar(listCount);
	        foreach (GameTeamSlotDeepInfo temp in slotList)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Reads deep slots. Each element runs the full unit reader, including its six equipment
        /// records and their option arrays.
        /// </summary>
        public static void Read(Message msg, out List<GameTeamSlotDeepInfo> slotList)
        {
	        slotList = new List<GameTeamSlotDeepInfo>();
	        int listCount = 0;

	        msg.ReadScalar(ref listCount);
	        for (int i = 0; i < listCount; i++)
	        {
		        GameTeamSlotDeepInfo temp;
		        Read(msg, out temp);

		        slotList.Add(temp);
	        }
        }
        /// <summary>
        /// A group list nests a second level of lists. Each group carries its own gameTeamSlotList,
        /// which has its own count prefix inside the group's bytes.
        /// </summary>
        public static void Write(Message msg, List<GameTeamSlotGroupInfo> siList)
        {
	        int siListCount = siList.Count;
	        msg.WriteScalar(siListCount);
	        foreach (GameTeamSlotGroupInfo temp in siList)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Reads groups one at a time. The inner slot count for each group is read inside the group
        /// reader, after teamPosition and teamFormation.
        /// </summary>
        public static void Read(Message msg, out List<GameTeamSlotGroupInfo> siList)
        {
	        siList = new List<GameTeamSlotGroupInfo>();
	        int siListCount = 0;

	        msg.ReadScalar(ref siListCount);
	        for (int i = 0; i < siListCount; i++)
	        {
		        GameTeamSlotGroupInfo temp;
		        Read(msg, out temp);

		        siList.Add(temp);
	        }
        }
        /// <summary>
        /// Deep groups nest deep slot lists, so three groups of five deep slots carry fifteen
        /// complete unit encodings.
        /// </summary>
        public static void Write(Message msg, List<GameTeamSlotGroupDeepInfo> siList)
        {
	        int siListCount = siList.Count;
	        msg.WriteScalar(siListCount);
	        foreach (GameTeamSlotGroupDeepInfo temp in siList)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Mirrors the deep-group writer. Each group's inner list is rebuilt by the
        /// GameTeamSlotDeepInfo list reader.
        /// </summary>
        public static void Read(Message msg, out List<GameTeamSlotGroupDeepInfo> siList)
        {
	        siList = new List<GameTeamSlotGroupDeepInfo>();
	        int siListCount = 0;

	        msg.ReadScalar(ref siListCount);
	        for (int i = 0; i < siListCount; i++)
	        {
		        GameTeamSlotGroupDeepInfo temp;
		        Read(msg, out temp);

		        siList.Add(temp);
	        }
        }
        /// <summary>
        /// Walks the list by index rather than with foreach. The bytes are the same: the elements
        /// follow the count in index order.
        /// </summary>
        public static void Write(Message msg, List<FriendInfo> fiList)
        {
	        int listCount = fiList.Count;
	        msg.WriteScalar(listCount);
	        for (int i = 0; i < listCount; i++)
	        {
		        FriendInfo temp = fiList[i];
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds FriendInfo elements. Each one ends with a nested mercenary value read through
        /// its own overload.
        /// </summary>
        public static void Read(Message msg, out List<FriendInfo> fiList)
        {
	        fiList = new List<FriendInfo>();
	        int listCount = 0;

	        msg.ReadScalar(ref listCount);
	        for (int i = 0; i < listCount; i++)
	        {
		        FriendInfo temp;
		        Read(msg, out temp);

		        fiList.Add(temp);
	        }
        }

        // Enum Type Marshaler
       	public static void Write(Message msg, RatingLevel b) { msg.Write((uint)b-1); }
		/// <summary>
		/// RatingLevel values are shifted down by one on the wire: the writer above sends (uint)b -
		/// 1 and this reader adds 1 back. For example, member value 3 is sent as 2 and read back as
		/// 3. A value of 0 wraps to uint.MaxValue when written in an unchecked context, and adding
		/// 1 on read wraps it back to 0, so the round trip still holds.
		/// </summary>
		public static void Read(Message msg, out RatingLevel b)
		{
			b = RatingLevel.NOT_USE_ENUM;
			uint val;
			msg.Read(out val);
			// val + 1 is computed in uint before the cast, so uint.MaxValue becomes 0 here rather
			// than a value one above the range of uint.
			b = (RatingLevel)(val+1);
		}

		/// <summary>
		/// Applies the same minus-one shift as RatingLevel. Any peer decoding PromotionLevel must
		/// add 1 to restore the member, or every promotion arrives one step low.
		/// </summary>
		public static void Write(Message msg, PromotionLevel b) { msg.Write((uint)b-1); }
		public static void Read(Message msg, out PromotionLevel b)
		{
			b = PromotionLevel.NOT_USE_ENUM;
			uint val;
			msg.Read(out val);
			// Adds the 1 that the writer subtracted. Member value 1 arrives as 0 and leaves here
			// as 1.
			b = (PromotionLevel)(val+1);
		}

		/// <summary>
		/// SoulProperty also travels shifted by one, unlike the plain enum marshalers later in this
		/// class. Moving it between the two groups changes its wire value.
		/// </summary>
		public static void Write(Message msg, SoulProperty b) { msg.Write((uint)b-1); }
		public static void Read(Message msg, out SoulProperty b)
		{
			b = SoulProperty.NOT_USE_ENUM;
			uint val;
			msg.Read(out val);
			// Restores the SoulProperty member by adding 1 to the received number.
			b = (SoulProperty)(val+1);
		}

		/// <summary>
		/// SoulJob shares the shift. Member value 1 goes out as 0, and value 2 goes out as 1.
		/// </summary>
		public static void Write(Message msg, SoulJob b) { msg.Write((uint)b-1); }
		public static void Read(Message msg, out SoulJob b)
		{
			b = SoulJob.Defence;
			uint val;
			msg.Read(out val);
			// Adds 1 back to get the SoulJob member. A received 0 yields member value 1.
			b = (SoulJob)(val+1);
		}

        /// <summary>
        /// LeagueRating is not shifted, although it sits beside the shifted enums. Its numeric
        /// value is sent unchanged and cast back directly.
        /// </summary>
        public static void Write(Message msg, LeagueRating b) { msg.Write((uint)b); }
        public static void Read(Message msg, out LeagueRating b)
        {
            b = LeagueRating._1;
            uint val;
            msg.Read(out val);
            b = (LeagueRating)val;
        }

        /// <summary>
        /// Each element begins with three result cards, each a full ItemResultInfo of 24 field
        /// writes, followed by ingameGold and userExp. One element is 74 field writes.
        /// </summary>
        public static void Read(Message msg, out List<StoryStageClearByTicketInfo> value)
        {
            value = new List<StoryStageClearByTicketInfo>();
            int count = 0;

            msg.ReadScalar(ref count);
            for (int i = 0; i < count; i++)
            {
                StoryStageClearByTicketInfo temp;
                Read(msg, out temp);

                value.Add(temp);
            }
        }
        /// <summary>
        /// Writes by-ticket story results in list order. Every element must have a resultCard array
        /// of at least StageLotteryCard_TotalCount entries.
        /// </summary>
        public static void Write(Message msg, List<StoryStageClearByTicketInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (StoryStageClearByTicketInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Elements are three result cards followed by getStageMultiPiece, which is 73 field writes
        /// each.
        /// </summary>
        public static void Read(Message msg, out List<ExplorerStageClearByTicketInfo> value)
        {
	        value = new List<ExplorerStageClearByTicketInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        ExplorerStageClearByTicketInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes by-ticket explorer results. The element writer indexes resultCard from 0 to 2
        /// without checking its length.
        /// </summary>
        public static void Write(Message msg, List<ExplorerStageClearByTicketInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (ExplorerStageClearByTicketInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each element is one EquipmentInfo of 19 field writes with the current
        /// MAX_EQUIPMENT_OPTION of 7, so a list of 4 is the count plus 76 values.
        /// </summary>
        public static void Read(Message msg, out List<EquipmentInfo> value)
        {
	        value = new List<EquipmentInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        EquipmentInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes equipment records one after another in list order.
        /// </summary>
        public static void Write(Message msg, List<EquipmentInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (EquipmentInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Two fields per element: referenceIndex then highestPromotion.
        /// </summary>
        public static void Write(Message msg, List<UnitGuideItemInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (UnitGuideItemInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds the guide list. Each element comes from the UnitGuideItemInfo reader further
        /// down.
        /// </summary>
        public static void Read(Message msg, out List<UnitGuideItemInfo> value)
        {
	        value = new List<UnitGuideItemInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        UnitGuideItemInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Mail elements carry nine fields each, in the order listed in the UserMailInfo writer,
        /// starting with uuid and ending with senderLogIndex.
        /// </summary>
        public static void Read(Message msg, out List<UserMailInfo> value)
        {
	        value = new List<UserMailInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        UserMailInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes each UserMailInfo through its nine-field record writer.
        /// </summary>
        public static void Write(Message msg, List<UserMailInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (UserMailInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        // Container Type 을 추가하려면 이곳에 명시하세요(상속을 허용하는 옵션을 켜주어야 합니다)
        public static void Write(Message msg, List<System.Boolean> valueList)
        {
            // A bool list uses the same count prefix, then one bool write per element through an
            // overload declared outside this class.
            int count = valueList.Count;
            msg.WriteScalar(count);
            foreach (System.Boolean temp in valueList)
            {
                Write(msg, temp);
            }
        }

        /// <summary>
        /// Reads the bool count with ReadScalar, then that many bools, appended in stream order to
        /// a fresh list.
        /// </summary>
        public static void Read(Message msg, out List<System.Boolean> valueList)
        {
            valueList = new List<System.Boolean>();
            int count = 0;

            msg.ReadScalar(ref count);
            for (int i = 0; i < count; i++)
            {
                System.Boolean temp;
                Read(msg, out temp);

                valueList.Add(temp);
            }
        }
        /// <summary>
        /// ItemResultInfo elements are 10 scalar field writes plus 14 array entries, which is 24
        /// writes each.
        /// </summary>
        public static void Write(Message msg, List<ItemResultInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (ItemResultInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each element is rebuilt with freshly allocated 7-entry option arrays, whatever the
        /// sender's array lengths were.
        /// </summary>
        public static void Read(Message msg, out List<ItemResultInfo> value)
        {
	        value = new List<ItemResultInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        ItemResultInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Each hero carries a slotStatusList that goes through the overload matching its type, so
        /// a hero's encoded size depends on that nested value.
        /// </summary>
        public static void Write(Message msg, List<HeroInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (HeroInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds HeroInfo elements in order. Each one reads heroRepIndex, highestSoulPromotion,
        /// then slotStatusList.
        /// </summary>
        public static void Read(Message msg, out List<HeroInfo> value)
        {
	        value = new List<HeroInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        HeroInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// SoulPieceInfo elements are five fields each, from soulPieceIndex through
        /// requiredArcaneStoneToBuildComplete.
        /// </summary>
        public static void Write(Message msg, List<SoulPieceInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (SoulPieceInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Reads soul pieces in stream order into a new list.
        /// </summary>
        public static void Read(Message msg, out List<SoulPieceInfo> value)
        {
	        value = new List<SoulPieceInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        SoulPieceInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// RankerInfo elements are nine fields each, starting with loginID and nickName and ending
        /// with the league fields.
        /// </summary>
        public static void Write(Message msg, List<RankerInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (RankerInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds rankers. The list order is the order the writer enumerated, so any ranking
        /// order the sender used is kept.
        /// </summary>
        public static void Read(Message msg, out List<RankerInfo> value)
        {
	        value = new List<RankerInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        RankerInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Each opponent nests a full RankerInfo and a gameUnitInfoList, so its size grows with
        /// that opponent's unit count.
        /// </summary>
        public static void Write(Message msg, List<OpponentInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (OpponentInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Reads opponents. Each one contains its own nested count-prefixed unit list when
        /// gameUnitInfoList is a list.
        /// </summary>
        public static void Read(Message msg, out List<OpponentInfo> value)
        {
	        value = new List<OpponentInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        OpponentInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// PvpHistoryInfo elements are eleven fields each, from uuid through
        /// currentHeroIndexIncPromotion.
        /// </summary>
        public static void Write(Message msg, List<PvpHistoryInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (PvpHistoryInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds the match history in the sender's order.
        /// </summary>
        public static void Read(Message msg, out List<PvpHistoryInfo> value)
        {
	        value = new List<PvpHistoryInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        PvpHistoryInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        // Container Type 을 추가하려면 이곳에 명시하세요(상속을 허용하는 옵션을 켜주어야 합니다)
        public static void Write(Message msg, List<System.Guid> valueList)
        {
            // Guids are written one by one through an overload declared outside this class, after
            // the WriteScalar count.
            int count = valueList.Count;
            msg.WriteScalar(count);
            foreach (System.Guid temp in valueList)
            {
                Write(msg, temp);
            }
        }

        /// <summary>
        /// Reads the count and then that many Guids into a new list.
        /// </summary>
        public static void Read(Message msg, out List<System.Guid> valueList)
        {
            valueList = new List<System.Guid>();
            int count = 0;

            msg.ReadScalar(ref count);
            for (int i = 0; i < count; i++)
            {
                System.Guid temp;
                Read(msg, out temp);

                valueList.Add(temp);
            }
        }
        /// <summary>
        /// MissionData elements are four fields: missionID, type, completeStatus and progressValue.
        /// </summary>
        public static void Write(Message msg, List<MissionData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (MissionData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds mission entries through the four-field MissionData reader.
        /// </summary>
        public static void Read(Message msg, out List<MissionData> value)
        {
	        value = new List<MissionData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        MissionData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// EtcMissionData has the same four field names in the same order as MissionData. It is a
        /// separate type, so its list binds to its own element overloads.
        /// </summary>
        public static void Write(Message msg, List<EtcMissionData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (EtcMissionData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Reads EtcMissionData elements through their own record reader.
        /// </summary>
        public static void Read(Message msg, out List<EtcMissionData> value)
        {
	        value = new List<EtcMissionData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        EtcMissionData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// AchievementData elements are five fields each, adding achievementLevel between
        /// completeStatus and progressValue.
        /// </summary>
        public static void Write(Message msg, List<AchievementData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (AchievementData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds achievements in stream order.
        /// </summary>
        public static void Read(Message msg, out List<AchievementData> value)
        {
	        value = new List<AchievementData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        AchievementData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// ArenaUserSimpleInfo elements are nine fields each, from uuid through arenaIndex.
        /// </summary>
        public static void Read(Message msg, out List<ArenaUserSimpleInfo> value)
        {
	        value = new List<ArenaUserSimpleInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        ArenaUserSimpleInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes arena user summaries in list order.
        /// </summary>
        public static void Write(Message msg, List<ArenaUserSimpleInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (ArenaUserSimpleInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// ArenaMatchRecord elements are seven fields each, ending with isWin.
        /// </summary>
        public static void Read(Message msg, out List<ArenaMatchRecord> value)
        {
	        value = new List<ArenaMatchRecord>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        ArenaMatchRecord temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes match records one after another.
        /// </summary>
        public static void Write(Message msg, List<ArenaMatchRecord> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (ArenaMatchRecord temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// EventData elements are seventeen fields, including several text fields and a nested
        /// itemList, so their size varies with the text and item counts.
        /// </summary>
        public static void Write(Message msg, List<EventData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (EventData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Rebuilds event entries. Each one reads its nested itemList through the overload matching
        /// that field's type.
        /// </summary>
        public static void Read(Message msg, out List<EventData> value)
        {
	        value = new List<EventData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        EventData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// UserGatherData elements are four fields: type, level, gatherStatus and nextGatherTime.
        /// </summary>
        public static void Write(Message msg, List<UserGatherData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (UserGatherData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Reads gather entries into a new list.
        /// </summary>
        public static void Read(Message msg, out List<UserGatherData> value)
        {
	        value = new List<UserGatherData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        UserGatherData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// GuildInfo elements are thirteen fields, with the four text fields after guildUUID and
        /// the counters after them.
        /// </summary>
        public static void Read(Message msg, out List<GuildInfo> value)
        {
	        value = new List<GuildInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes guild summaries in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// GuildChat elements are five fields: seq, chatType, senderUUID, message and chatUTCTime.
        /// </summary>
        public static void Read(Message msg, out List<GuildChat> value)
        {
	        value = new List<GuildChat>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildChat temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes chat lines in list order, so whatever order the sender holds, such as by seq, is
        /// kept on the reader.
        /// </summary>
        public static void Write(Message msg, List<GuildChat> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildChat temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// ChannelChatInfo elements are seven fields: GuildChat's five plus senderNickname and
        /// referenceIndex.
        /// </summary>
        public static void Read(Message msg, out List<ChannelChatInfo> value)
        {
	        value = new List<ChannelChatInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        ChannelChatInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes channel chat entries one after another.
        /// </summary>
        public static void Write(Message msg, List<ChannelChatInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (ChannelChatInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// GuildMemberInfo elements are thirteen fields, ending with the battle-related values.
        /// </summary>
        public static void Read(Message msg, out List<GuildMemberInfo> value)
        {
	        value = new List<GuildMemberInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildMemberInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes guild members in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildMemberInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildMemberInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each GuildBattleOpponentInfo holds four health percentages and a nested
        /// gameUnitInfoList, so its size depends on that opponent's units.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleOpponentInfo> value)
        {
	        value = new List<GuildBattleOpponentInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleOpponentInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes battle opponents in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleOpponentInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleOpponentInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }

        /// <summary>
        /// GuideBoardData elements are nine fields each, including boardText and the best flag.
        /// </summary>
        public static void Read(Message msg, out List<GuideBoardData> value)
        {
	        value = new List<GuideBoardData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuideBoardData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes guide board posts in list order.
        /// </summary>
        public static void Write(Message msg, List<GuideBoardData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuideBoardData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Consumes no bytes and returns a freshly constructed BillingManagerQueueData. It stays
        /// aligned with the Write below, which emits nothing, so placing this value in a message
        /// leaves the position of the following fields unchanged.
        /// </summary>
        public static void Read(Message msg, out BillingManagerQueueData value)
        {
	        value = new BillingManagerQueueData();
        }
        public static void Write(Message msg, BillingManagerQueueData value)
        {
        }
        /// <summary>
        /// GuildBattleDefenseReadyInfo elements are four fields: stageIndex, stageSlot, isVision
        /// and isLock.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleDefenseReadyInfo> value)
        {
	        value = new List<GuildBattleDefenseReadyInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleDefenseReadyInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes defense-ready entries in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleDefenseReadyInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleDefenseReadyInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// GuildBattleDefenseUserData elements are two fields, stageIndex then userUUID.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleDefenseUserData> value)
        {
	        value = new List<GuildBattleDefenseUserData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleDefenseUserData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes defense user assignments in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleDefenseUserData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleDefenseUserData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// GuildBattleDefenseStageInfo elements are fifteen fields each. They mix defender details,
        /// attacker details and stage state.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleDefenseStageInfo> value)
        {
	        value = new List<GuildBattleDefenseStageInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleDefenseStageInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes defense stage records one after another.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleDefenseStageInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleDefenseStageInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each history element nests two GuildBattleHistoryData records of eleven fields each
        /// after three scalars, giving 25 field writes.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleHistoryInfo> value)
        {
	        value = new List<GuildBattleHistoryInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleHistoryInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes battle history entries in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleHistoryInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleHistoryInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// GuildBattleRankInfo elements are ten fields, ending with ranking.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleRankInfo> value)
        {
	        value = new List<GuildBattleRankInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleRankInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes guild rank entries in the sender's order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleRankInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleRankInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// MemberDefenceTeamData elements are six fields, from isLeader through unitHealthPercent.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleMemberDefenceTeamData> value)
        {
	        value = new List<GuildBattleMemberDefenceTeamData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleMemberDefenceTeamData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes defence team unit entries in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleMemberDefenceTeamData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleMemberDefenceTeamData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// MemberContributeData elements are eight fields, ending with battleCurrentContirPoint.
        /// </summary>
        public static void Read(Message msg, out List<GuildBattleMemberContributeData> value)
        {
	        value = new List<GuildBattleMemberContributeData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GuildBattleMemberContributeData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes contribution entries in list order.
        /// </summary>
        public static void Write(Message msg, List<GuildBattleMemberContributeData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GuildBattleMemberContributeData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// EventItemInfo elements are three fields: referenceIndex, itemCount and accept.
        /// </summary>
        public static void Read(Message msg, out List<EventItemInfo> value)
        {
	        value = new List<EventItemInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        EventItemInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes event items one after another.
        /// </summary>
        public static void Write(Message msg, List<EventItemInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (EventItemInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each CommonExpansionEventData is seven fields, the last a nested itemList, so elements
        /// vary in size.
        /// </summary>
        public static void Read(Message msg, out List<CommonExpansionEventData> value)
        {
	        value = new List<CommonExpansionEventData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        CommonExpansionEventData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes expansion events in list order.
        /// </summary>
        public static void Write(Message msg, List<CommonExpansionEventData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (CommonExpansionEventData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// NoticeInfo elements are seven fields: priority, seq, the two times, then title, desc and
        /// url.
        /// </summary>
        public static void Read(Message msg, out List<NoticeInfo> value)
        {
	        value = new List<NoticeInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        NoticeInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes notices in the sender's order.
        /// </summary>
        public static void Write(Message msg, List<NoticeInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (NoticeInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// FoodEatingInfo elements are two fields, foodItemID then eatingCount.
        /// </summary>
        public static void Read(Message msg, out List<FoodEatingInfo> value)
        {
	        value = new List<FoodEatingInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        FoodEatingInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes food entries in list order.
        /// </summary>
        public static void Write(Message msg, List<FoodEatingInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (FoodEatingInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// LevelArrivalEventData elements are two fields, eventType then accept.
        /// </summary>
        public static void Read(Message msg, out List<LevelArrivalEventData> value)
        {
	        value = new List<LevelArrivalEventData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        LevelArrivalEventData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes level-arrival entries in list order.
        /// </summary>
        public static void Write(Message msg, List<LevelArrivalEventData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (LevelArrivalEventData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// Each GameTeamInfoData is teamType, leaderUnit and teamUnitList, each through the
        /// overload for its own type.
        /// </summary>
        public static void Read(Message msg, out List<GameTeamInfoData> value)
        {
	        value = new List<GameTeamInfoData>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        GameTeamInfoData temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes team data entries in list order.
        /// </summary>
        public static void Write(Message msg, List<GameTeamInfoData> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (GameTeamInfoData temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// RestaurantInfo elements are three fields: ItemIndex, isReward and remainTimeToComplete.
        /// </summary>
        public static void Read(Message msg, out List<RestaurantInfo> value)
        {
	        value = new List<RestaurantInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        RestaurantInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes restaurant entries in list order.
        /// </summary>
        public static void Write(Message msg, List<RestaurantInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (RestaurantInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// DecorationInfo elements are two fields, ItemIndex then remainTimeToComplete.
        /// </summary>
        public static void Read(Message msg, out List<DecorationInfo> value)
        {
	        value = new List<DecorationInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        DecorationInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes decoration entries in list order.
        /// </summary>
        public static void Write(Message msg, List<DecorationInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (DecorationInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        /// <summary>
        /// PerfectClearInfo elements are three fields: areaIndex, stageLevel and rewardLevel.
        /// </summary>
        public static void Read(Message msg, out List<PerfectClearInfo> value)
        {
	        value = new List<PerfectClearInfo>();
	        int count = 0;

	        msg.ReadScalar(ref count);
	        for (int i = 0; i < count; i++)
	        {
		        PerfectClearInfo temp;
		        Read(msg, out temp);

		        value.Add(temp);
	        }
        }
        /// <summary>
        /// Writes perfect-clear entries in list order.
        /// </summary>
        public static void Write(Message msg, List<PerfectClearInfo> value)
        {
	        int count = value.Count;
	        msg.WriteScalar(count);
	        foreach (PerfectClearInfo temp in value)
	        {
		        Write(msg, temp);
	        }
        }
        
        // Enum Type Marshaler
        public static void Write(Message msg, PacketError p) { msg.Write((uint)p); }
        /// <summary>
        /// PacketError and every enum after it in this block use the unshifted form: value N is
        /// sent as N. The member assigned before the read is always replaced by the cast of the
        /// received number.
        /// </summary>
        public static void Read(Message msg, out PacketError p)
        {
            p = PacketError.None;
            uint val;
            msg.Read(out val);
            p = (PacketError)val;
        }

        /// <summary>
        /// LoginDBValue travels as its plain uint value.
        /// </summary>
        public static void Write(Message msg, LoginDBValue p) { msg.Write((uint)p); }
        public static void Read(Message msg, out LoginDBValue p)
        {
            p = LoginDBValue.Logout;
            uint val;
            msg.Read(out val);
            p = (LoginDBValue)val;
        }

        /// <summary>
        /// PriceType is sent unshifted. The PriceType field of each ShopProduct goes through this
        /// pair.
        /// </summary>
        public static void Write(Message msg, PriceType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out PriceType p)
        {
            p = PriceType.Gold;
            uint val;
            msg.Read(out val);
            p = (PriceType)val;
        }

        /// <summary>
        /// BattleStageType uses the same direct uint cast in both directions.
        /// </summary>
        public static void Write(Message msg, BattleStageType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out BattleStageType p)
        {
            p = BattleStageType.None;
            uint val;
            msg.Read(out val);
            p = (BattleStageType)val;
        }

        /// <summary>
        /// BattleStageLevel values are not validated on read. An unknown number becomes an unnamed
        /// BattleStageLevel.
        /// </summary>
        public static void Write(Message msg, BattleStageLevel p) { msg.Write((uint)p); }
        public static void Read(Message msg, out BattleStageLevel p)
        {
            p = BattleStageLevel.Easy;
            uint val;
            msg.Read(out val);
            p = (BattleStageLevel)val;
        }

        /// <summary>
        /// MailSenderType is sent as its numeric value.
        /// </summary>
        public static void Write(Message msg, MailSenderType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out MailSenderType p)
        {
            p = MailSenderType.System;
            uint val;
            msg.Read(out val);
            p = (MailSenderType)val;
        }

        /// <summary>
        /// SoulDamageType follows the plain uint mapping.
        /// </summary>
        public static void Write(Message msg, SoulDamageType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out SoulDamageType p)
        {
            p = SoulDamageType.None;
            uint val;
            msg.Read(out val);
            p = (SoulDamageType)val;
        }

        /// <summary>
        /// Soul_PassiveSkill_Pos is sent as its numeric value with no shift.
        /// </summary>
        public static void Write(Message msg, Soul_PassiveSkill_Pos p) { msg.Write((uint)p); }
        public static void Read(Message msg, out Soul_PassiveSkill_Pos p)
        {
            p = Soul_PassiveSkill_Pos.First;
            uint val;
            msg.Read(out val);
            p = (Soul_PassiveSkill_Pos)val;
        }

        /// <summary>
        /// Soul_ActiveSkill_Pos is unshifted. Its member count is separate from the
        /// Soul_ActiveSkill_Pos_TotalCount constant, which alone sets the skill array length on the
        /// wire.
        /// </summary>
        public static void Write(Message msg, Soul_ActiveSkill_Pos p) { msg.Write((uint)p); }
        public static void Read(Message msg, out Soul_ActiveSkill_Pos p)
        {
            p = Soul_ActiveSkill_Pos.First;
            uint val;
            msg.Read(out val);
            p = (Soul_ActiveSkill_Pos)val;
        }

        /// <summary>
        /// LeagueType is sent directly as uint.
        /// </summary>
        public static void Write(Message msg, LeagueType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out LeagueType p)
        {
            p = LeagueType.Bronze;
            uint val;
            msg.Read(out val);
            p = (LeagueType)val;
        }

        /// <summary>
        /// GameTeamFormationType follows the plain mapping. The teamFormation field of the group
        /// records may use this pair.
        /// </summary>
        public static void Write(Message msg, GameTeamFormationType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GameTeamFormationType p)
        {
            p = GameTeamFormationType.Standard;
            uint val;
            msg.Read(out val);
            p = (GameTeamFormationType)val;
        }

        /// <summary>
        /// PvpResultType is sent unshifted.
        /// </summary>
        public static void Write(Message msg, PvpResultType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out PvpResultType p)
        {
            p = PvpResultType.Lose;
            uint val;
            msg.Read(out val);
            p = (PvpResultType)val;
        }

        /// <summary>
        /// DailyAttendanceUserType travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, DailyAttendanceUserType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out DailyAttendanceUserType p)
        {
            p = DailyAttendanceUserType.Newbie;
            uint val;
            msg.Read(out val);
            p = (DailyAttendanceUserType)val;
        }

        /// <summary>
        /// SpecialStageType uses the direct cast.
        /// </summary>
        public static void Write(Message msg, SpecialStageType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out SpecialStageType p)
        {
            p = SpecialStageType.Explorer;
            uint val;
            msg.Read(out val);
            p = (SpecialStageType)val;
        }

        /// <summary>
        /// EquipmentSlot is sent as its numeric value. Its members are independent of the
        /// EquipmentSlot_TotalCount constant that sizes equipmentList.
        /// </summary>
        public static void Write(Message msg, EquipmentSlot p) { msg.Write((uint)p); }
        public static void Read(Message msg, out EquipmentSlot p)
        {
            p = EquipmentSlot.Weapon;
            uint val;
            msg.Read(out val);
            p = (EquipmentSlot)val;
        }

        /// <summary>
        /// MissionStatus is unshifted.
        /// </summary>
        public static void Write(Message msg, MissionStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out MissionStatus p)
        {
            p = MissionStatus.Daily;
            uint val;
            msg.Read(out val);
            p = (MissionStatus)val;
        }

        /// <summary>
        /// MissionCompleteStatus travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, MissionCompleteStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out MissionCompleteStatus p)
        {
            p = MissionCompleteStatus.Playing;
            uint val;
            msg.Read(out val);
            p = (MissionCompleteStatus)val;
        }

        /// <summary>
        /// AchievementType is sent unshifted.
        /// </summary>
        public static void Write(Message msg, AchievementType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out AchievementType p)
        {
            p = AchievementType.None;
            uint val;
            msg.Read(out val);
            p = (AchievementType)val;
        }

        /// <summary>
        /// AchievementCompleteStatus uses the plain mapping.
        /// </summary>
        public static void Write(Message msg, AchievementCompleteStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out AchievementCompleteStatus p)
        {
            p = AchievementCompleteStatus.Playing;
            uint val;
            msg.Read(out val);
            p = (AchievementCompleteStatus)val;
        }

        /// <summary>
        /// LoginUserType is sent as its numeric value.
        /// </summary>
        public static void Write(Message msg, LoginUserType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out LoginUserType p)
        {
            p = LoginUserType.Normal;
            uint val;
            msg.Read(out val);
            p = (LoginUserType)val;
        }

        /// <summary>
        /// BattleTutorialStatus is unshifted.
        /// </summary>
        public static void Write(Message msg, BattleTutorialStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out BattleTutorialStatus p)
        {
            p = BattleTutorialStatus.None;
            uint val;
            msg.Read(out val);
            p = (BattleTutorialStatus)val;
        }

        /// <summary>
        /// MainQuestClearStatus uses the plain mapping.
        /// </summary>
        public static void Write(Message msg, MainQuestClearStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out MainQuestClearStatus p)
        {
            p = MainQuestClearStatus.None;
            uint val;
            msg.Read(out val);
            p = (MainQuestClearStatus)val;
        }

        /// <summary>
        /// HeroQuestClearStatus travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, HeroQuestClearStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out HeroQuestClearStatus p)
        {
            p = HeroQuestClearStatus.None;
            uint val;
            msg.Read(out val);
            p = (HeroQuestClearStatus)val;
        }

        /// <summary>
        /// SoulCombineType is unshifted.
        /// </summary>
        public static void Write(Message msg, SoulCombineType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out SoulCombineType p)
        {
            p = SoulCombineType.First;
            uint val;
            msg.Read(out val);
            p = (SoulCombineType)val;
        }

        /// <summary>
        /// GameTeamDBType is sent as its numeric value.
        /// </summary>
        public static void Write(Message msg, GameTeamDBType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GameTeamDBType p)
        {
            p = GameTeamDBType.PVP_Defensive;
            uint val;
            msg.Read(out val);
            p = (GameTeamDBType)val;
        }


        /// <summary>
        /// This enum pair uses the plain uint mapping like its neighbours.
        /// </summary>
        public static void Write(Message msg, FenretoAuthType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out FenretoAuthType p)
        {
            p = FenretoAuthType.Sucess;
            uint val;
            msg.Read(out val);
            p = (FenretoAuthType)val;
        }

        /// <summary>
        /// ADOThreadType is sent unshifted.
        /// </summary>
        public static void Write(Message msg, ADOThreadType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out ADOThreadType p)
        {
            p = ADOThreadType.Select;
            uint val;
            msg.Read(out val);
            p = (ADOThreadType)val;
        }

        /// <summary>
        /// PacketSpecialtyType travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, PacketSpecialtyType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out PacketSpecialtyType p)
        {
            p = PacketSpecialtyType.None;
            uint val;
            msg.Read(out val);
            p = (PacketSpecialtyType)val;
        }

        /// <summary>
        /// MailCategoryType uses the plain mapping.
        /// </summary>
        public static void Write(Message msg, MailCategoryType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out MailCategoryType p)
        {
            p = MailCategoryType.None;
            uint val;
            msg.Read(out val);
            p = (MailCategoryType)val;
        }

        /// <summary>
        /// BillingThreadType is unshifted.
        /// </summary>
        public static void Write(Message msg, BillingThreadType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out BillingThreadType p)
        {
            p = BillingThreadType.Init;
            uint val;
            msg.Read(out val);
            p = (BillingThreadType)val;
        }

        /// <summary>
        /// PassiveSkillIndex is sent as its numeric value.
        /// </summary>
        public static void Write(Message msg, PassiveSkillIndex p) { msg.Write((uint)p); }
        public static void Read(Message msg, out PassiveSkillIndex p)
        {
            p = PassiveSkillIndex.Null;
            uint val;
            msg.Read(out val);
            p = (PassiveSkillIndex)val;
        }

		/// <summary>
		/// DBLogType uses the direct cast in both directions.
		/// </summary>
		public static void Write(Message msg, DBLogType p) { msg.Write((uint)p); }
		public static void Read(Message msg, out DBLogType p)
		{
			p = DBLogType.Resource;
			uint val;
			msg.Read(out val);
			p = (DBLogType)val;
		}

        /// <summary>
        /// GuildMemberGrade is unshifted.
        /// </summary>
        public static void Write(Message msg, GuildMemberGrade p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildMemberGrade p)
        {
            p = GuildMemberGrade.None;
            uint val;
            msg.Read(out val);
            p = (GuildMemberGrade)val;
        }

        /// <summary>
        /// GuildMemberManageAction travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, GuildMemberManageAction p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildMemberManageAction p)
        {
            p = GuildMemberManageAction.Leave;
            uint val;
            msg.Read(out val);
            p = (GuildMemberManageAction)val;
        }

        /// <summary>
        /// GuildSystemLog uses the plain mapping.
        /// </summary>
        public static void Write(Message msg, GuildSystemLog p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildSystemLog p)
        {
            p = GuildSystemLog.Join;
            uint val;
            msg.Read(out val);
            p = (GuildSystemLog)val;
        }

        /// <summary>
        /// GuildJoiningApprovalType is unshifted.
        /// </summary>
        public static void Write(Message msg, GuildJoiningApprovalType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildJoiningApprovalType p)
        {
            p = GuildJoiningApprovalType.Free;
            uint val;
            msg.Read(out val);
            p = (GuildJoiningApprovalType)val;
        }

        /// <summary>
        /// GuildChatType is sent as its numeric value.
        /// </summary>
        public static void Write(Message msg, GuildChatType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildChatType p)
        {
            p = GuildChatType.System;
            uint val;
            msg.Read(out val);
            p = (GuildChatType)val;
        }

        /// <summary>
        /// ChannelChatType uses the plain mapping.
        /// </summary>
        public static void Write(Message msg, ChannelChatType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out ChannelChatType p)
        {
            p = ChannelChatType.System;
            uint val;
            msg.Read(out val);
            p = (ChannelChatType)val;
        }

        /// <summary>
        /// EtcMissionType is unshifted.
        /// </summary>
        public static void Write(Message msg, EtcMissionType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out EtcMissionType p)
        {
            p = EtcMissionType.None;
            uint val;
            msg.Read(out val);
            p = (EtcMissionType)val;
        }

        /// <summary>
        /// GuildBattleBuffType travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, GuildBattleBuffType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildBattleBuffType p)
        {
            p = GuildBattleBuffType.None;
            uint val;
            msg.Read(out val);
            p = (GuildBattleBuffType)val;
        }

        /// <summary>
        /// GuildBattleMatchStatus uses the direct cast.
        /// </summary>
        public static void Write(Message msg, GuildBattleMatchStatus p) { msg.Write((uint)p); }
        public static void Read(Message msg, out GuildBattleMatchStatus p)
        {
            p = GuildBattleMatchStatus.None;
            uint val;
            msg.Read(out val);
            p = (GuildBattleMatchStatus)val;
        }

        /// <summary>
        /// ExpansionEventType is sent unshifted.
        /// </summary>
        public static void Write(Message msg, ExpansionEventType p) { msg.Write((uint)p); }
        public static void Read(Message msg, out ExpansionEventType p)
        {
            p = ExpansionEventType.None;
            uint val;
            msg.Read(out val);
            p = (ExpansionEventType)val;
        }

        /// <summary>
        /// InfiniteTowerProperty travels as its numeric value.
        /// </summary>
        public static void Write(Message msg, InfiniteTowerProperty p) { msg.Write((uint)p); }
        public static void Read(Message msg, out InfiniteTowerProperty p)
        {
            p = InfiniteTowerProperty.None;
            uint val;
            msg.Read(out val);
            p = (InfiniteTowerProperty)val;
        }

        // 새로 추가되는 enum type 코드

        public static void Write(Message msg, LockProperty p) { msg.Write((uint)p); }
        /// <summary>
        /// Starts from (LockProperty)0 because the cast needs no named member. As with the others,
        /// the received value replaces it.
        /// </summary>
        public static void Read(Message msg, out LockProperty p)
        {
            p = (LockProperty)0;
            uint val;
            msg.Read(out val);
            p = (LockProperty)val;
        }

        public static void Write(Message msg, PurchasedProperty p) { msg.Write((uint)p); }
        /// <summary>
        /// PurchasedProperty is read the same way: a uint cast straight to the enum, with no check
        /// against its members.
        /// </summary>
        public static void Read(Message msg, out PurchasedProperty p)
        {
            p = (PurchasedProperty)0;
            uint val;
            msg.Read(out val);
            p = (PurchasedProperty)val;
        }


        // Struct info
        public static void Write(Message msg, LoginInfo b)
        {
            // Record writers send fields in the order of the statements in each method, not the
            // declaration order of the type. The matching Read must list the same fields in the
            // same order.
            Marshaler.Write(msg, b.loginID);
            Marshaler.Write(msg, b.serverIP);
            Marshaler.Write(msg, b.serverPort);
        }
        /// <summary>
        /// Allocates the record before filling it, because r must be assigned before its fields can
        /// be passed as out arguments.
        /// </summary>
        public static void Read(Message msg, out LoginInfo r)
        {
            r = new LoginInfo();
            Marshaler.Read(msg, out r.loginID);
            Marshaler.Read(msg, out r.serverIP);
            Marshaler.Read(msg, out r.serverPort);
        }

        public static void Write(Message msg, DailyContentsUseInfo b)
        {
            // Sends eighteen daily counters in a fixed sequence. Adding one requires inserting it
            // at the same position in the reader below.
            Marshaler.Write(msg, b.shopNormalResetCount);
            Marshaler.Write(msg, b.shopSecretResetCount);
            Marshaler.Write(msg, b.shopArenaResetCount);
            Marshaler.Write(msg, b.shopRubyResetCount);
            Marshaler.Write(msg, b.staminaBuyCount);
            Marshaler.Write(msg, b.staminaKeyBuyCount);
            Marshaler.Write(msg, b.staminaSwordBuyCount);
            Marshaler.Write(msg, b.guideBoardGoodCount);
            Marshaler.Write(msg, b.guideBoardWriteCount);
            Marshaler.Write(msg, b.explorerStagePlayRefillCount);
            Marshaler.Write(msg, b.specialSummonCount);
            Marshaler.Write(msg, b.roulettePlayCount);
            Marshaler.Write(msg, b.staminaDaily);
            Marshaler.Write(msg, b.clearTicketCount);
            Marshaler.Write(msg, b.cheeseCount);
            Marshaler.Write(msg, b.premiumServiceDailyOffer);
            Marshaler.Write(msg, b.keyCount);
            Marshaler.Write(msg, b.swordCount);
        }
        /// <summary>
        /// Reads the eighteen counters in exactly the writer's order. Swapping two lines here swaps
        /// their values without any error.
        /// </summary>
        public static void Read(Message msg, out DailyContentsUseInfo r)
        {
            r = new DailyContentsUseInfo();
            Marshaler.Read(msg, out r.shopNormalResetCount);
            Marshaler.Read(msg, out r.shopSecretResetCount);
            Marshaler.Read(msg, out r.shopArenaResetCount);
            Marshaler.Read(msg, out r.shopRubyResetCount);
            Marshaler.Read(msg, out r.staminaBuyCount);
            Marshaler.Read(msg, out r.staminaKeyBuyCount);
            Marshaler.Read(msg, out r.staminaSwordBuyCount);
            Marshaler.Read(msg, out r.guideBoardGoodCount);
            Marshaler.Read(msg, out r.guideBoardWriteCount);
            Marshaler.Read(msg, out r.explorerStagePlayRefillCount);
            Marshaler.Read(msg, out r.specialSummonCount);
            Marshaler.Read(msg, out r.roulettePlayCount);
            Marshaler.Read(msg, out r.staminaDaily);
            Marshaler.Read(msg, out r.clearTicketCount);
            Marshaler.Read(msg, out r.cheeseCount);
            Marshaler.Read(msg, out r.premiumServiceDailyOffer);
            Marshaler.Read(msg, out r.keyCount);
            Marshaler.Read(msg, out r.swordCount);
        }

        public static void Write(Message msg, StaminaInfo b)
        {
	        // Sends three current stamina values, then their three limits, then the three timers
	        // to the next point, grouped by kind rather than by resource.
	        Marshaler.Write(msg, b.stamina);
            Marshaler.Write(msg, b.stamina_key);
	        Marshaler.Write(msg, b.stamina_sword);
            Marshaler.Write(msg, b.stamina_Limit);
            Marshaler.Write(msg, b.stamina_key_Limit);
	        Marshaler.Write(msg, b.stamina_sword_Limit);
            Marshaler.Write(msg, b.leftTimeToNextStamina);
            Marshaler.Write(msg, b.leftTimeToNextStaminaKey);
	        Marshaler.Write(msg, b.leftTimetoNextStaminaSword);
        }

        /// <summary>
        /// Mirrors the grouping of the writer: currents, limits, then timers.
        /// </summary>
        public static void Read(Message msg, out StaminaInfo r)
        {
	        r = new StaminaInfo();
	        Marshaler.Read(msg, out r.stamina);
	        Marshaler.Read(msg, out r.stamina_key);
            Marshaler.Read(msg, out r.stamina_sword);
            Marshaler.Read(msg, out r.stamina_Limit);
            Marshaler.Read(msg, out r.stamina_key_Limit); 
	        Marshaler.Read(msg, out r.stamina_sword_Limit);
	        Marshaler.Read(msg, out r.leftTimeToNextStamina);
	        Marshaler.Read(msg, out r.leftTimeToNextStaminaKey);
	        Marshaler.Read(msg, out r.leftTimetoNextStaminaSword);
        }

        /// <summary>
        /// StaminaInfo and DailyContentsUseInfo are written inline between premiumServiceRemainDays
        /// and battleTutorialStatus, adding 9 and 18 field writes. Inserting a field anywhere here
        /// shifts everything after it for any reader that does not insert the same field at the
        /// same place.
        /// </summary>
        public static void Write(Message msg, GameLoginInfo b)
        {
            Marshaler.Write(msg, b.loginID);
            Marshaler.Write(msg, b.nickName);
            Marshaler.Write(msg, b.exp);
            Marshaler.Write(msg, b.arenaExp);
            Marshaler.Write(msg, b.vipExp);
            Marshaler.Write(msg, b.ownedMoney);
            Marshaler.Write(msg, b.ownedJewel);
            Marshaler.Write(msg, b.ownedTopaz);
            Marshaler.Write(msg, b.ownedRuby);
            Marshaler.Write(msg, b.ownedMultiPiece);
            Marshaler.Write(msg, b.hasPurchasedGem);
            Marshaler.Write(msg, b.clearTicket);
            Marshaler.Write(msg, b.premiumServiceRemainDays);
            Marshaler.Write(msg, b.staminaInfo);
            Marshaler.Write(msg, b.contentsUseInfo);
            Marshaler.Write(msg, b.battleTutorialStatus);
	        Marshaler.Write(msg, b.tutorialSeq);
	        Marshaler.Write(msg, b.soulListTutorialSeq);
	        Marshaler.Write(msg, b.ownFriendPoint);
        }
        /// <summary>
        /// Reads the login snapshot. The nested stamina and daily-use records are rebuilt by their
        /// own readers at the same position the writer used.
        /// </summary>
        public static void Read(Message msg, out GameLoginInfo r)
        {
            r = new GameLoginInfo();
            Marshaler.Read(msg, out r.loginID);
            Marshaler.Read(msg, out r.nickName);
            Marshaler.Read(msg, out r.exp);
            Marshaler.Read(msg, out r.arenaExp);
            Marshaler.Read(msg, out r.vipExp);
            Marshaler.Read(msg, out r.ownedMoney);
            Marshaler.Read(msg, out r.ownedJewel);
            Marshaler.Read(msg, out r.ownedTopaz);
            Marshaler.Read(msg, out r.ownedRuby);
            Marshaler.Read(msg, out r.ownedMultiPiece);
            Marshaler.Read(msg, out r.hasPurchasedGem);
            Marshaler.Read(msg, out r.clearTicket);
            Marshaler.Read(msg, out r.premiumServiceRemainDays);
            Marshaler.Read(msg, out r.staminaInfo);
            Marshaler.Read(msg, out r.contentsUseInfo);
            Marshaler.Read(msg, out r.battleTutorialStatus);
            Marshaler.Read(msg, out r.tutorialSeq);
	        Marshaler.Read(msg, out r.soulListTutorialSeq);
            Marshaler.Read(msg, out r.ownFriendPoint);
        }

        public static void Write(Message msg, UserLevelUpInfo b)
        {
            // Sends six values: the new level, the experience change and result, and the stamina
            // reward and limit changes.
            Marshaler.Write(msg, b.userLevel);
            Marshaler.Write(msg, b.expIncrement);
            Marshaler.Write(msg, b.resultExp);
            Marshaler.Write(msg, b.rewardStamina);
            Marshaler.Write(msg, b.staminaLimitIncrement);
            Marshaler.Write(msg, b.currentStaminaLimit);
        }
        /// <summary>
        /// Reads the six level-up values in the writer's order.
        /// </summary>
        public static void Read(Message msg, out UserLevelUpInfo r)
        {
            r = new UserLevelUpInfo();
            Marshaler.Read(msg, out r.userLevel);
            Marshaler.Read(msg, out r.expIncrement);
            Marshaler.Read(msg, out r.resultExp);
            Marshaler.Read(msg, out r.rewardStamina);
            Marshaler.Read(msg, out r.staminaLimitIncrement);
            Marshaler.Read(msg, out r.currentStaminaLimit);
        }

        public static void Write(Message msg, GameUnitLevelUpInfo b)
        {
	        // Sends two fields: unitUUID then resultUnitExp.
	        Marshaler.Write(msg, b.unitUUID);
	        Marshaler.Write(msg, b.resultUnitExp);
        }
        public static void Read(Message msg, out GameUnitLevelUpInfo r)
        {
	        // Allocates the record, then fills its two fields in the writer's order.
	        r = new GameUnitLevelUpInfo();
	        Marshaler.Read(msg, out r.unitUUID);
	        Marshaler.Read(msg, out r.resultUnitExp);
        }

        public static void Write(Message msg, EquipmentInfo b)
        {
	        // Sends uuid, referenceIndex and defaultOptionValue, then all 7 addPassiveID entries,
	        // then all 7 addOptionValue entries, then enhanceValue and requiredExp, which is 19
	        // writes. Both arrays need at least MAX_EQUIPMENT_OPTION elements or the loops throw
	        // IndexOutOfRangeException, and entries past that index are never sent.
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.referenceIndex);
	        Marshaler.Write(msg, b.defaultOptionValue);
            for(int j = 0; j < MAX_EQUIPMENT_OPTION; j++)	Marshaler.Write(msg, b.addPassiveID[j]);
			for(int j = 0; j < MAX_EQUIPMENT_OPTION; j++)	Marshaler.Write(msg, b.addOptionValue[j]);
	        Marshaler.Write(msg, b.enhanceValue);
	        Marshaler.Write(msg, b.requiredExp);
        }
        /// <summary>
        /// Allocates each array at exactly MAX_EQUIPMENT_OPTION entries before filling it. A
        /// received EquipmentInfo therefore always has 7-entry arrays, whatever the sender's array
        /// lengths.
        /// </summary>
        public static void Read(Message msg, out EquipmentInfo r)
        {
	        r = new EquipmentInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.referenceIndex);
	        Marshaler.Read(msg, out r.defaultOptionValue);
            r.addPassiveID = new short[MAX_EQUIPMENT_OPTION];
            for(int j = 0; j < MAX_EQUIPMENT_OPTION; j++)	Marshaler.Read(msg, out r.addPassiveID[j]);
            r.addOptionValue = new short[MAX_EQUIPMENT_OPTION];
            for(int j = 0; j < MAX_EQUIPMENT_OPTION; j++)	Marshaler.Read(msg, out r.addOptionValue[j]);
	        Marshaler.Read(msg, out r.enhanceValue);
	        Marshaler.Read(msg, out r.requiredExp);
        }

        public static void Write(Message msg, SellItemInfo b)
        {
	        // Sends referenceIndex then itemCount.
	        Marshaler.Write(msg, b.referenceIndex);
	        Marshaler.Write(msg, b.itemCount);
        }
        public static void Read(Message msg, out SellItemInfo r)
        {
	        // Rebuilds a SellItemInfo from its two fields.
	        r = new SellItemInfo();
	        Marshaler.Read(msg, out r.referenceIndex);
	        Marshaler.Read(msg, out r.itemCount);
        }

        public static void Write(Message msg, GameItemInfo b)
        {
	        // Sends four fields. itemType goes through the overload for its declared type, which
	        // the ItemType pair at the top handles when that field is an ItemType.
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.referenceIndex);
            Marshaler.Write(msg, b.itemType);
	        Marshaler.Write(msg, b.itemCount);
        }
        public static void Read(Message msg, out GameItemInfo r)
        {
            // Reads the four GameItemInfo fields in the writer's order.
            r = new GameItemInfo();
            Marshaler.Read(msg, out r.uuid);
            Marshaler.Read(msg, out r.referenceIndex);
            Marshaler.Read(msg, out r.itemType);
            Marshaler.Read(msg, out r.itemCount);
        }

        public static void Write(Message msg, ItemResultInfo b)
        {
            // Sends seven scalar fields, then 7 passive skill IDs, then 7 option values, then
            // ratingLevel, unitExp and isLock, for 24 writes. The arrays need at least
            // MAX_EQUIPMENT_OPTION entries.
            Marshaler.Write(msg, b.uuid);
            Marshaler.Write(msg, b.itemId);
            Marshaler.Write(msg, b.type);
            Marshaler.Write(msg, b.content);
            Marshaler.Write(msg, b.itemCount);
            Marshaler.Write(msg, b.gambleResContent);
            Marshaler.Write(msg, b.defaultEquipmentOption);
            for (int j = 0; j < MAX_EQUIPMENT_OPTION; j++) Marshaler.Write(msg, b.addEquipmentPassiveSKillID[j]);
            for (int j = 0; j < MAX_EQUIPMENT_OPTION; j++) Marshaler.Write(msg, b.addEquipmentOption[j]);
            Marshaler.Write(msg, b.ratingLevel);
            Marshaler.Write(msg, b.unitExp);
            Marshaler.Write(msg, b.isLock);
        }
        public static void Read(Message msg, out ItemResultInfo r)
        {
	        // Allocates both option arrays at the fixed length before reading their entries, so
	        // every received card has 7-entry arrays.
	        r = new ItemResultInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.itemId);
	        Marshaler.Read(msg, out r.type);
	        Marshaler.Read(msg, out r.content);
	        Marshaler.Read(msg, out r.itemCount);
	        Marshaler.Read(msg, out r.gambleResContent);
	        Marshaler.Read(msg, out r.defaultEquipmentOption);
	        r.addEquipmentPassiveSKillID = new short[MAX_EQUIPMENT_OPTION];
	        for(int j = 0; j < MAX_EQUIPMENT_OPTION; j++) Marshaler.Read(msg, out r.addEquipmentPassiveSKillID[j]);
	        r.addEquipmentOption = new short[MAX_EQUIPMENT_OPTION];
	        for(int j = 0; j < MAX_EQUIPMENT_OPTION; j++) Marshaler.Read(msg, out r.addEquipmentOption[j]);
	        Marshaler.Read(msg, out r.ratingLevel);
	        Marshaler.Read(msg, out r.unitExp);
	        Marshaler.Read(msg, out r.isLock);
        }

        public static void Write(Message msg, StoryStageInfo b)
        {
	        // Sends six fields: stage_index first, then area_index, then level and the three star
	        // counts.
	        Marshaler.Write(msg, b.stage_index);
	        Marshaler.Write(msg, b.area_index);
	        Marshaler.Write(msg, b.stageLevel);
	        Marshaler.Write(msg, b.clearStarCount);
	        Marshaler.Write(msg, b.clearStarCount_normal);
	        Marshaler.Write(msg, b.clearStarCount_hard);
        }
        public static void Read(Message msg, out StoryStageInfo r)
        {
	        // Reads stage_index before area_index, matching the writer. ExplorerStageInfo and
	        // StageInfo put area_index first, so the three layouts differ.
	        r = new StoryStageInfo();
	        Marshaler.Read(msg, out r.stage_index);
	        Marshaler.Read(msg, out r.area_index);
	        Marshaler.Read(msg, out r.stageLevel);
	        Marshaler.Read(msg, out r.clearStarCount);
	        Marshaler.Read(msg, out r.clearStarCount_normal);
	        Marshaler.Read(msg, out r.clearStarCount_hard);
        }

        public static void Write(Message msg, ExplorerStageInfo b)
        {
	        // Sends area_index, stage_index, stageLevel and play_count, then exactly six
	        // clearStarCount entries.
	        Marshaler.Write(msg, b.area_index);
	        Marshaler.Write(msg, b.stage_index);
	        Marshaler.Write(msg, b.stageLevel);
	        Marshaler.Write(msg, b.play_count);
	        // The six is a literal shared by this writer and the reader, not a named constant.
	        // Changing it on one side alone misaligns every field after it.
	        for(int j = 0; j < 6; j++)	Marshaler.Write(msg, b.clearStarCount[j]);
        }
        public static void Read(Message msg, out ExplorerStageInfo r)
        {
	        // Allocates a fresh six-entry star array before reading into it.
	        r = new ExplorerStageInfo();
	        Marshaler.Read(msg, out r.area_index);
	        Marshaler.Read(msg, out r.stage_index);
	        Marshaler.Read(msg, out r.stageLevel);
	        Marshaler.Read(msg, out r.play_count);
	        r.clearStarCount = new short[6];
	        for(int j = 0; j < 6; j++)	Marshaler.Read(msg, out r.clearStarCount[j]);
        }

        public static void Write(Message msg, StageInfo b)
        {
	        // Sends three fields: area_index, stage_index and play_count.
	        Marshaler.Write(msg, b.area_index);
	        Marshaler.Write(msg, b.stage_index);
	        Marshaler.Write(msg, b.play_count);
        }
        public static void Read(Message msg, out StageInfo r)
        {
	        // Reads the three StageInfo fields in order.
	        r = new StageInfo();
	        Marshaler.Read(msg, out r.area_index);
	        Marshaler.Read(msg, out r.stage_index);
	        Marshaler.Read(msg, out r.play_count);
        }

        public static void Write(Message msg, GameUnitInfo b)
        {
	        // Sends eight fields, then 3 activeSkillLevel entries, then 6 complete EquipmentInfo
	        // records through the writer above. With the current constants that is 8 + 3 + 114 =
	        // 125 field writes per unit.
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.referenceIndex);
	        Marshaler.Write(msg, b.unitExp);
	        Marshaler.Write(msg, b.unitRating);
	        Marshaler.Write(msg, b.unitPromotion);
	        Marshaler.Write(msg, b.inheritedSoulEvoIutionID_1);
	        Marshaler.Write(msg, b.inheritedSoulEvoIutionID_2);
	        Marshaler.Write(msg, b.lockFlag);
	        for(int j = 0; j < Soul_ActiveSkill_Pos_TotalCount; j++)	Marshaler.Write(msg, b.activeSkillLevel[j]);
	        // Each slot is written through the EquipmentInfo writer, so every slot entry must be
	        // writable, including empty slots.
	        for(int j = 0; j < EquipmentSlot_TotalCount; j++)	Marshaler.Write(msg, b.equipmentList[j]);
        }
        public static void Read(Message msg, out GameUnitInfo r)
        {
	        // Allocates both fixed arrays before the loops. Each equipmentList element comes from
	        // the EquipmentInfo reader, which allocates that equipment's own option arrays.
	        r = new GameUnitInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.referenceIndex);
	        Marshaler.Read(msg, out r.unitExp);
	        Marshaler.Read(msg, out r.unitRating);
	        Marshaler.Read(msg, out r.unitPromotion);
	        Marshaler.Read(msg, out r.inheritedSoulEvoIutionID_1);
	        Marshaler.Read(msg, out r.inheritedSoulEvoIutionID_2);
	        Marshaler.Read(msg, out r.lockFlag);
	        r.activeSkillLevel = new short[Soul_ActiveSkill_Pos_TotalCount];
	        for(int j = 0; j < Soul_ActiveSkill_Pos_TotalCount; j++)	Marshaler.Read(msg, out r.activeSkillLevel[j]);
	        r.equipmentList = new EquipmentInfo[EquipmentSlot_TotalCount];
	        for(int j = 0; j < EquipmentSlot_TotalCount; j++)	Marshaler.Read(msg, out r.equipmentList[j]);
        }

        public static void Write(Message msg, GameTowerInfo b)
        {
	        // Sends eight fields, then the 3 skill levels, then attackValue, defenseValue,
	        // lifeValue and isSafeLocked. The skill block sits in the middle, not at the end.
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.referenceIndex);
	        Marshaler.Write(msg, b.unitExp);
	        Marshaler.Write(msg, b.unitExpLimit);
	        Marshaler.Write(msg, b.unitRating);
	        Marshaler.Write(msg, b.unitPromotion);
	        Marshaler.Write(msg, b.passiveSkill_2);
	        Marshaler.Write(msg, b.passiveSkill_3);
	        for(int j = 0; j < Soul_ActiveSkill_Pos_TotalCount; j++)	Marshaler.Write(msg, b.activeSkillLevel[j]);
	        Marshaler.Write(msg, b.attackValue);
	        Marshaler.Write(msg, b.defenseValue);
	        Marshaler.Write(msg, b.lifeValue);
	        Marshaler.Write(msg, b.isSafeLocked);
        }
        public static void Read(Message msg, out GameTowerInfo r)
        {
	        // Reads the tower record, allocating the skill-level array just before the loop that
	        // fills it.
	        r = new GameTowerInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.referenceIndex);
	        Marshaler.Read(msg, out r.unitExp);
	        Marshaler.Read(msg, out r.unitExpLimit);
	        Marshaler.Read(msg, out r.unitRating);
	        Marshaler.Read(msg, out r.unitPromotion);
	        Marshaler.Read(msg, out r.passiveSkill_2);
	        Marshaler.Read(msg, out r.passiveSkill_3);
	        r.activeSkillLevel = new short[Soul_ActiveSkill_Pos_TotalCount];
	        for(int j = 0; j < Soul_ActiveSkill_Pos_TotalCount; j++)	Marshaler.Read(msg, out r.activeSkillLevel[j]);
	        Marshaler.Read(msg, out r.attackValue);
	        Marshaler.Read(msg, out r.defenseValue);
	        Marshaler.Read(msg, out r.lifeValue);
	        Marshaler.Read(msg, out r.isSafeLocked);
        }

        public static void Write(Message msg, GameTeamSlotInfo b)
        {
	        // Sends slotPosition, unitUUID and isDeploy.
	        Marshaler.Write(msg, b.slotPosition);
	        Marshaler.Write(msg, b.unitUUID);
	        Marshaler.Write(msg, b.isDeploy);
        }
        public static void Read(Message msg, out GameTeamSlotInfo r)
        {
	        // Rebuilds a slot reference from its three fields.
	        r = new GameTeamSlotInfo();
	        Marshaler.Read(msg, out r.slotPosition);
	        Marshaler.Read(msg, out r.unitUUID);
	        Marshaler.Read(msg, out r.isDeploy);
        }
        public static void Write(Message msg, GameTeamSlotDeepInfo b)
        {
	        // Same three positions as GameTeamSlotInfo, but the middle one is a full GameUnitInfo,
	        // so the two slot types are not interchangeable on the wire.
	        Marshaler.Write(msg, b.slotPosition);
	        Marshaler.Write(msg, b.gameUnitInfo);
	        Marshaler.Write(msg, b.isDeploy);
        }
        public static void Read(Message msg, out GameTeamSlotDeepInfo r)
        {
	        // Reads the embedded unit with the full unit reader between slotPosition and isDeploy.
	        r = new GameTeamSlotDeepInfo();
	        Marshaler.Read(msg, out r.slotPosition);
	        Marshaler.Read(msg, out r.gameUnitInfo);
	        Marshaler.Read(msg, out r.isDeploy);
        }
        public static void Write(Message msg, GameTeamSlotGroupInfo b)
        {
	        // Sends teamPosition and teamFormation, then gameTeamSlotList through the list writer,
	        // so the group ends with a count prefix and that many slot records.
	        Marshaler.Write(msg, b.teamPosition);
	        Marshaler.Write(msg, b.teamFormation);
	        Marshaler.Write(msg, b.gameTeamSlotList);
        }
        public static void Read(Message msg, out GameTeamSlotGroupInfo r)
        {
	        // Reads the group header, then its slot list with its own count prefix.
	        r = new GameTeamSlotGroupInfo();
	        Marshaler.Read(msg, out r.teamPosition);
	        Marshaler.Read(msg, out r.teamFormation);
	        Marshaler.Read(msg, out r.gameTeamSlotList);
        }
        public static void Write(Message msg, GameTeamSlotGroupDeepInfo b)
        {
	        // Same layout as GameTeamSlotGroupInfo, but the slot list holds deep slots with
	        // embedded units.
	        Marshaler.Write(msg, b.teamPosition);
	        Marshaler.Write(msg, b.teamFormation);
	        Marshaler.Write(msg, b.gameTeamSlotList);
        }
        public static void Read(Message msg, out GameTeamSlotGroupDeepInfo r)
        {
	        // Reads the deep group. Its list reader runs the full unit reader for every slot.
	        r = new GameTeamSlotGroupDeepInfo();
	        Marshaler.Read(msg, out r.teamPosition);
	        Marshaler.Read(msg, out r.teamFormation);
	        Marshaler.Read(msg, out r.gameTeamSlotList);
        }
        public static void Write(Message msg, GameTeamInfoData b)
        {
	        // Sends teamType, leaderUnit and teamUnitList, each through the overload for its
	        // declared type.
	        Marshaler.Write(msg, b.teamType);
	        Marshaler.Write(msg, b.leaderUnit);
	        Marshaler.Write(msg, b.teamUnitList);
        }
        public static void Read(Message msg, out GameTeamInfoData r)
        {
	        // Reads the three team fields in the writer's order.
	        r = new GameTeamInfoData();
	        Marshaler.Read(msg, out r.teamType);
	        Marshaler.Read(msg, out r.leaderUnit);
	        Marshaler.Read(msg, out r.teamUnitList);
        }


        public static void Write(Message msg, PVPStageClearResult b)
        {
            // Sends six values: stars, ranking points, the gold and jewel gained, then the current
            // totals of each.
            Marshaler.Write(msg, b.clearStarCount);
            Marshaler.Write(msg, b.rankingPoint);
            Marshaler.Write(msg, b.gold);
            Marshaler.Write(msg, b.jewel);
            Marshaler.Write(msg, b.currentGold);
            Marshaler.Write(msg, b.currentJewel);
        }
        public static void Read(Message msg, out PVPStageClearResult r)
        {
            // Reads the six PVP clear values in order.
            r = new PVPStageClearResult();
            Marshaler.Read(msg, out r.clearStarCount);
            Marshaler.Read(msg, out r.rankingPoint);
            Marshaler.Read(msg, out r.gold);
            Marshaler.Read(msg, out r.jewel);
            Marshaler.Read(msg, out r.currentGold);
            Marshaler.Read(msg, out r.currentJewel);
        }

        public static void Write(Message msg, StoryStageClearInfo b)
        {
	        // Sends stageInfoList first through the overload matching its type, then 3 result
	        // cards of 24 writes each, then clearResult, the star count and the gold and
	        // experience gained.
	        Marshaler.Write(msg, b.stageInfoList);
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.clearResult);
	        Marshaler.Write(msg, b.currentClearStarCount);
	        Marshaler.Write(msg, b.getStageGold);
	        Marshaler.Write(msg, b.getStageExp);
        }
        public static void Read(Message msg, out StoryStageClearInfo r)
        {
	        // Reads stageInfoList, allocates the card array at StageLotteryCard_TotalCount, reads
	        // each card, then the four scalars.
	        r = new StoryStageClearInfo();
	        Marshaler.Read(msg, out r.stageInfoList);
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.clearResult);
	        Marshaler.Read(msg, out r.currentClearStarCount);
	        Marshaler.Read(msg, out r.getStageGold);
	        Marshaler.Read(msg, out r.getStageExp);
        }
        public static void Write(Message msg, StoryStageClearByTicketInfo b)
        {
	        // By-ticket story results send the three cards first, then ingameGold and userExp,
	        // with no stage list.
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.ingameGold);
	        Marshaler.Write(msg, b.userExp);
        }
        public static void Read(Message msg, out StoryStageClearByTicketInfo r)
        {
	        // Allocates the card array before the loop, so the reader always yields exactly three
	        // cards.
	        r = new StoryStageClearByTicketInfo();
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.ingameGold);
	        Marshaler.Read(msg, out r.userExp);
        }
        public static void Write(Message msg, ExplorerStageClearInfo b)
        {
	        // Sends three cards, currentStageLevel, clearStageInfo and nextStageInfo through their
	        // own overloads, then the multi-piece and experience rewards and the star count.
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.currentStageLevel);
	        Marshaler.Write(msg, b.clearStageInfo);
	        Marshaler.Write(msg, b.nextStageInfo);
	        Marshaler.Write(msg, b.getStageMultiPiece);
	        Marshaler.Write(msg, b.getStageExp);
	        Marshaler.Write(msg, b.clearStarCount);
        }
        public static void Read(Message msg, out ExplorerStageClearInfo r)
        {
	        // Reads in the writer's order. The two nested stage-info fields are rebuilt by their
	        // own readers.
	        r = new ExplorerStageClearInfo();
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.currentStageLevel);
	        Marshaler.Read(msg, out r.clearStageInfo);
	        Marshaler.Read(msg, out r.nextStageInfo);
	        Marshaler.Read(msg, out r.getStageMultiPiece);
	        Marshaler.Read(msg, out r.getStageExp);
	        Marshaler.Read(msg, out r.clearStarCount);
        }
        public static void Write(Message msg, ExplorerStageClearByTicketInfo b)
        {
	        // Sends only the three cards and getStageMultiPiece, which is 73 field writes.
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.getStageMultiPiece);
        }
        public static void Read(Message msg, out ExplorerStageClearByTicketInfo r)
        {
	        // Allocates and fills the three cards, then reads the single reward field.
	        r = new ExplorerStageClearByTicketInfo();
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.getStageMultiPiece);
        }
        public static void Write(Message msg, WeekStageClearInfo b)
        {
	        // Sends three cards, then getStageGold, getStageExp and clearStarCount.
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.getStageGold);
	        Marshaler.Write(msg, b.getStageExp);
	        Marshaler.Write(msg, b.clearStarCount);
        }
        public static void Read(Message msg, out WeekStageClearInfo r)
        {
	        // Reads the week-stage result with a freshly allocated card array.
	        r = new WeekStageClearInfo();
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.getStageGold);
	        Marshaler.Read(msg, out r.getStageExp);
	        Marshaler.Read(msg, out r.clearStarCount);
        }
        public static void Write(Message msg, UnityStageClearInfo b)
        {
	        // Same three-card opening as the other stage-clear records. Only the scalar rewards
	        // that follow differ, with getStageRuby in place of gold.
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.getStageRuby);
	        Marshaler.Write(msg, b.getStageExp);
	        Marshaler.Write(msg, b.clearStarCount);
        }
        public static void Read(Message msg, out UnityStageClearInfo r)
        {
	        // Reads the unity-stage result in the writer's order.
	        r = new UnityStageClearInfo();
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.getStageRuby);
	        Marshaler.Read(msg, out r.getStageExp);
	        Marshaler.Read(msg, out r.clearStarCount);
        }
        public static void Write(Message msg, InfiniteTowerStageClearInfo b)
        {
	        // Sends three cards, then clearProperty, clearFloor, getStageExp and clearStarCount.
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Write(msg, b.resultCard[j]);
	        Marshaler.Write(msg, b.clearProperty);
	        Marshaler.Write(msg, b.clearFloor);
	        Marshaler.Write(msg, b.getStageExp);
	        Marshaler.Write(msg, b.clearStarCount);
        }
        public static void Read(Message msg, out InfiniteTowerStageClearInfo r)
        {
	        // Reads the infinite-tower result. clearProperty goes through the overload for its
	        // declared type.
	        r = new InfiniteTowerStageClearInfo();
	        r.resultCard = new ItemResultInfo[StageLotteryCard_TotalCount];
	        for(int j = 0; j < StageLotteryCard_TotalCount; j++)	Marshaler.Read(msg, out r.resultCard[j]);
	        Marshaler.Read(msg, out r.clearProperty);
	        Marshaler.Read(msg, out r.clearFloor);
	        Marshaler.Read(msg, out r.getStageExp);
	        Marshaler.Read(msg, out r.clearStarCount);
        }
        public static void Write(Message msg, MainQuestInfo b)
        {
	        // Sends six quest fields, ending with clearStatus.
	        Marshaler.Write(msg, b.questIndex);
	        Marshaler.Write(msg, b.conditionValue1);
	        Marshaler.Write(msg, b.conditionValue2);
	        Marshaler.Write(msg, b.isAccept);
	        Marshaler.Write(msg, b.isCleared);
	        Marshaler.Write(msg, b.clearStatus);
        }
        public static void Read(Message msg, out MainQuestInfo r)
        {
	        // Reads the six main-quest fields in order.
	        r = new MainQuestInfo();
	        Marshaler.Read(msg, out r.questIndex);
	        Marshaler.Read(msg, out r.conditionValue1);
	        Marshaler.Read(msg, out r.conditionValue2);
	        Marshaler.Read(msg, out r.isAccept);
	        Marshaler.Read(msg, out r.isCleared);
	        Marshaler.Read(msg, out r.clearStatus);
        }

        public static void Write(Message msg, UnitGuideItemInfo b)
	    {
		    // Sends referenceIndex then highestPromotion.
		    Marshaler.Write(msg, b.referenceIndex);
		    Marshaler.Write(msg, b.highestPromotion);
	    }
	    public static void Read(Message msg, out UnitGuideItemInfo r)
	    {
		    // Reads the two guide fields.
		    r = new UnitGuideItemInfo();
		    Marshaler.Read(msg, out r.referenceIndex);
		    Marshaler.Read(msg, out r.highestPromotion);
   	    }

        public static void Write(Message msg, UserMailInfo b)
	    {
		    // Sends nine mail fields, from uuid through senderLogIndex, in this fixed order.
		    Marshaler.Write(msg, b.uuid);
		    Marshaler.Write(msg, b.senderType);
		    Marshaler.Write(msg, b.sender);
		    Marshaler.Write(msg, b.senderName);
		    Marshaler.Write(msg, b.remainSeconds);
		    Marshaler.Write(msg, b.attachedItemId);
		    Marshaler.Write(msg, b.attachedItemCount);
		    Marshaler.Write(msg, b.senderLeaderUnitRefIndex);
		    Marshaler.Write(msg, b.senderLogIndex);
	    }
	    public static void Read(Message msg, out UserMailInfo r)
	    {
		    // Reads the nine mail fields in the writer's order.
		    r = new UserMailInfo();
		    Marshaler.Read(msg, out r.uuid);
		    Marshaler.Read(msg, out r.senderType);
		    Marshaler.Read(msg, out r.sender);
		    Marshaler.Read(msg, out r.senderName);
		    Marshaler.Read(msg, out r.remainSeconds);
		    Marshaler.Read(msg, out r.attachedItemId);
		    Marshaler.Read(msg, out r.attachedItemCount);
		    Marshaler.Read(msg, out r.senderLeaderUnitRefIndex);
		    Marshaler.Read(msg, out r.senderLogIndex);
	    }

        public static void Write(Message msg, HeroInfo b)
        {
	        // Sends heroRepIndex, highestSoulPromotion, then slotStatusList through the overload
	        // for its type.
	        Marshaler.Write(msg, b.heroRepIndex);
	        Marshaler.Write(msg, b.highestSoulPromotion);
	        Marshaler.Write(msg, b.slotStatusList);
        }
        public static void Read(Message msg, out HeroInfo r)
        {
	        // Reads the hero header, then its slot status value.
	        r = new HeroInfo();
	        Marshaler.Read(msg, out r.heroRepIndex);
	        Marshaler.Read(msg, out r.highestSoulPromotion);
	        Marshaler.Read(msg, out r.slotStatusList);
        }

        public static void Write(Message msg, HeroQuestInfo b)
        {
	        // Same first five fields as MainQuestInfo, but without clearStatus. A reader using the
	        // wrong one of the two overreads or underreads by one field.
	        Marshaler.Write(msg, b.questIndex);
	        Marshaler.Write(msg, b.conditionValue1);
	        Marshaler.Write(msg, b.conditionValue2);
	        Marshaler.Write(msg, b.isAccept);
	        Marshaler.Write(msg, b.isCleared);
        }
        public static void Read(Message msg, out HeroQuestInfo r)
        {
	        // Reads the five hero-quest fields.
	        r = new HeroQuestInfo();
	        Marshaler.Read(msg, out r.questIndex);
	        Marshaler.Read(msg, out r.conditionValue1);
	        Marshaler.Read(msg, out r.conditionValue2);
	        Marshaler.Read(msg, out r.isAccept);
	        Marshaler.Read(msg, out r.isCleared);
        }

        public static void Write(Message msg, SoulPieceInfo b)
        {
	        // Sends five fields describing a soul piece and its build progress.
	        Marshaler.Write(msg, b.soulPieceIndex);
	        Marshaler.Write(msg, b.soulPieceCount);
	        Marshaler.Write(msg, b.isBuilding);
	        Marshaler.Write(msg, b.remainTimeToComplete);
	        Marshaler.Write(msg, b.requiredArcaneStoneToBuildComplete);
        }
        public static void Read(Message msg, out SoulPieceInfo r)
        {
	        // Reads the soul piece fields in order.
	        r = new SoulPieceInfo();
	        Marshaler.Read(msg, out r.soulPieceIndex);
	        Marshaler.Read(msg, out r.soulPieceCount);
	        Marshaler.Read(msg, out r.isBuilding);
	        Marshaler.Read(msg, out r.remainTimeToComplete);
	        Marshaler.Read(msg, out r.requiredArcaneStoneToBuildComplete);
        }
        public static void Write(Message msg, RestaurantInfo b)
        {
	        // Sends ItemIndex, isReward and remainTimeToComplete.
	        Marshaler.Write(msg, b.ItemIndex);
	        Marshaler.Write(msg, b.isReward);
	        Marshaler.Write(msg, b.remainTimeToComplete);
        }
        public static void Read(Message msg, out RestaurantInfo r)
        {
	        // Reads the three restaurant fields.
	        r = new RestaurantInfo();
	        Marshaler.Read(msg, out r.ItemIndex);
	        Marshaler.Read(msg, out r.isReward);
	        Marshaler.Read(msg, out r.remainTimeToComplete);
        }
        public static void Write(Message msg, DecorationInfo b)
        {
	        // Sends ItemIndex then remainTimeToComplete: RestaurantInfo without isReward.
	        Marshaler.Write(msg, b.ItemIndex);
	        Marshaler.Write(msg, b.remainTimeToComplete);
        }
        public static void Read(Message msg, out DecorationInfo r)
        {
	        // Reads the two decoration fields.
	        r = new DecorationInfo();
	        Marshaler.Read(msg, out r.ItemIndex);
	        Marshaler.Read(msg, out r.remainTimeToComplete);
        }

        public static void Write(Message msg, RankerInfo b)
        {
	        // Sends nine ranker fields, starting with identity and ending with the league and room
	        // number.
	        Marshaler.Write(msg, b.loginID);
	        Marshaler.Write(msg, b.nickName);
	        Marshaler.Write(msg, b.currentHeroIndexIncPromotion);
	        Marshaler.Write(msg, b.rankingPoint);
	        Marshaler.Write(msg, b.userExp);
	        Marshaler.Write(msg, b.arenaExp);
	        Marshaler.Write(msg, b.currentLeague);
	        Marshaler.Write(msg, b.currentLeagueRating);
	        Marshaler.Write(msg, b.currentLeagueRoomNumber);
        }
        public static void Read(Message msg, out RankerInfo r)
        {
	        // Reads the nine ranker fields in order.
	        r = new RankerInfo();
	        Marshaler.Read(msg, out r.loginID);
	        Marshaler.Read(msg, out r.nickName);
	        Marshaler.Read(msg, out r.currentHeroIndexIncPromotion);
	        Marshaler.Read(msg, out r.rankingPoint);
	        Marshaler.Read(msg, out r.userExp);
	        Marshaler.Read(msg, out r.arenaExp);
	        Marshaler.Read(msg, out r.currentLeague);
	        Marshaler.Read(msg, out r.currentLeagueRating);
	        Marshaler.Read(msg, out r.currentLeagueRoomNumber);
        }
        public static void Write(Message msg, GameUserRankerInfo b)
        {
	        // Embeds a full RankerInfo of nine fields first, then the four win and loss counters.
	        Marshaler.Write(msg, b.rankerInfo);
	        Marshaler.Write(msg, b.winCount);
	        Marshaler.Write(msg, b.loseCount);
	        Marshaler.Write(msg, b.leagueWinCount);
	        Marshaler.Write(msg, b.leagueLoseCount);
        }
        public static void Read(Message msg, out GameUserRankerInfo r)
        {
	        // Reads the nested ranker, then the counters.
	        r = new GameUserRankerInfo();
	        Marshaler.Read(msg, out r.rankerInfo);
	        Marshaler.Read(msg, out r.winCount);
	        Marshaler.Read(msg, out r.loseCount);
	        Marshaler.Read(msg, out r.leagueWinCount);
	        Marshaler.Read(msg, out r.leagueLoseCount);
        }
        public static void Write(Message msg, OpponentInfo b)
        {
	        // Sends the nested ranker, two gather amounts, the leader's UUID, the unit list and
	        // currentHeroSlotStatus.
	        Marshaler.Write(msg, b.rankerInfo);
	        Marshaler.Write(msg, b.currentGatherGold);
	        Marshaler.Write(msg, b.currentGatherJewel);
	        Marshaler.Write(msg, b.leaderUnitUUID);
	        Marshaler.Write(msg, b.gameUnitInfoList);
	        Marshaler.Write(msg, b.currentHeroSlotStatus);
        }
        public static void Read(Message msg, out OpponentInfo r)
        {
	        // Reads the opponent in the writer's order, including its nested unit list.
	        r = new OpponentInfo();
	        Marshaler.Read(msg, out r.rankerInfo);
	        Marshaler.Read(msg, out r.currentGatherGold);
	        Marshaler.Read(msg, out r.currentGatherJewel);
	        Marshaler.Read(msg, out r.leaderUnitUUID);
	        Marshaler.Read(msg, out r.gameUnitInfoList);
	        Marshaler.Read(msg, out r.currentHeroSlotStatus);
        }
        public static void Write(Message msg, PvpHistoryInfo b)
        {
	        // Sends eleven history fields, from uuid through currentHeroIndexIncPromotion.
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.loginID);
	        Marshaler.Write(msg, b.nickname);
	        Marshaler.Write(msg, b.isWin);
	        Marshaler.Write(msg, b.rankingPoint);
	        Marshaler.Write(msg, b.lootedGold);
	        Marshaler.Write(msg, b.lootedJewel);
	        Marshaler.Write(msg, b.lootedRankingPoint);
	        Marshaler.Write(msg, b.leagueType);
	        Marshaler.Write(msg, b.leagueRating);
	        Marshaler.Write(msg, b.currentHeroIndexIncPromotion);
        }
        public static void Read(Message msg, out PvpHistoryInfo r)
        {
	        // Reads the eleven history fields in order.
	        r = new PvpHistoryInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.loginID);
	        Marshaler.Read(msg, out r.nickname);
	        Marshaler.Read(msg, out r.isWin);
	        Marshaler.Read(msg, out r.rankingPoint);
	        Marshaler.Read(msg, out r.lootedGold);
	        Marshaler.Read(msg, out r.lootedJewel);
	        Marshaler.Read(msg, out r.lootedRankingPoint);
	        Marshaler.Read(msg, out r.leagueType);
	        Marshaler.Read(msg, out r.leagueRating);
	        Marshaler.Read(msg, out r.currentHeroIndexIncPromotion);
        }
					
		/// <summary>
		/// Sends missionID, type, status, getVipExp and itemResultInfo, the last through the
		/// overload for its declared type.
		/// </summary>
		public static void Write(Message msg, MissionReward b)
	    {
		    Marshaler.Write(msg, b.missionID);
		    Marshaler.Write(msg, b.type);
		    Marshaler.Write(msg, b.status);
		    Marshaler.Write(msg, b.getVipExp);
		    Marshaler.Write(msg, b.itemResultInfo);
	    }

	    public static void Read(Message msg, out MissionReward r)
	    {
		    // Reads the mission reward fields in the writer's order.
		    r = new MissionReward();
		    Marshaler.Read(msg, out r.missionID);
		    Marshaler.Read(msg, out r.type);
		    Marshaler.Read(msg, out r.status);
		    Marshaler.Read(msg, out r.getVipExp);
		    Marshaler.Read(msg, out r.itemResultInfo);
	    }

	    public static void Write(Message msg, AchievementData b)
	    {
		    // Sends five achievement fields.
		    Marshaler.Write(msg, b.achievementID);
		    Marshaler.Write(msg, b.type);
		    Marshaler.Write(msg, b.completeStatus);
		    Marshaler.Write(msg, b.achievementLevel);
		    Marshaler.Write(msg, b.progressValue);
	    }
        public static void Read(Message msg, out AchievementData r)
	    {
		    // Reads the five achievement fields in order.
		    r = new AchievementData();
		    Marshaler.Read(msg, out r.achievementID);
		    Marshaler.Read(msg, out r.type);
		    Marshaler.Read(msg, out r.completeStatus);
		    Marshaler.Read(msg, out r.achievementLevel);
		    Marshaler.Read(msg, out r.progressValue);
        }

        public static void Write(Message msg, MissionData b)
        {
	        // Sends the four mission fields.
	        Marshaler.Write(msg, b.missionID);
	        Marshaler.Write(msg, b.type);
	        Marshaler.Write(msg, b.completeStatus);
	        Marshaler.Write(msg, b.progressValue);
        }
        public static void Read(Message msg, out MissionData r)
        {
	        // Reads the four mission fields.
	        r = new MissionData();
	        Marshaler.Read(msg, out r.missionID);
	        Marshaler.Read(msg, out r.type);
	        Marshaler.Read(msg, out r.completeStatus);
	        Marshaler.Read(msg, out r.progressValue);
        }
        public static void Write(Message msg, EtcMissionData b)
        {
	        // Same four fields as MissionData, written through EtcMissionData's own overload.
	        Marshaler.Write(msg, b.missionID);
	        Marshaler.Write(msg, b.type);
	        Marshaler.Write(msg, b.completeStatus);
	        Marshaler.Write(msg, b.progressValue);
        }
        public static void Read(Message msg, out EtcMissionData r)
        {
	        // Reads the four etc-mission fields.
	        r = new EtcMissionData();
	        Marshaler.Read(msg, out r.missionID);
	        Marshaler.Read(msg, out r.type);
	        Marshaler.Read(msg, out r.completeStatus);
	        Marshaler.Read(msg, out r.progressValue);
        }

        public static void Write(Message msg, GuildInfo b)
        {
	        // Sends thirteen fields: uuid, the four text fields, then the timers, money,
	        // experience, emblem, joining rules and counts.
	        Marshaler.Write(msg, b.guildUUID);
	        Marshaler.Write(msg, b.guildName);          
	        Marshaler.Write(msg, b.guildMasterName);          
	        Marshaler.Write(msg, b.description);          
	        Marshaler.Write(msg, b.noticeMessage);      
	        Marshaler.Write(msg, b.cheerUpRemainSec);   
	        Marshaler.Write(msg, b.guildMoney);         
	        Marshaler.Write(msg, b.exp);                
	        Marshaler.Write(msg, b.emblemIdx);          
	        Marshaler.Write(msg, b.joiningLevelCondition);
	        Marshaler.Write(msg, b.joiningApprovalType);
	        Marshaler.Write(msg, b.memberCount);		
	        Marshaler.Write(msg, b.applicantCount);	
        }
        public static void Read(Message msg, out GuildInfo r)
        {
	        // Reads the thirteen guild fields in the writer's order.
	        r = new GuildInfo();
	        Marshaler.Read(msg, out r.guildUUID);
	        Marshaler.Read(msg, out r.guildName);
	        Marshaler.Read(msg, out r.guildMasterName);
	        Marshaler.Read(msg, out r.description);
	        Marshaler.Read(msg, out r.noticeMessage);
	        Marshaler.Read(msg, out r.cheerUpRemainSec);
	        Marshaler.Read(msg, out r.guildMoney);
	        Marshaler.Read(msg, out r.exp);
	        Marshaler.Read(msg, out r.emblemIdx);
	        Marshaler.Read(msg, out r.joiningLevelCondition);
	        Marshaler.Read(msg, out r.joiningApprovalType);
	        Marshaler.Read(msg, out r.memberCount);
	        Marshaler.Read(msg, out r.applicantCount);
        }
        public static void Write(Message msg, GuildMemberInfo b)
        {
	        // Sends thirteen member fields, ending with battleJoin_Accept.
	        Marshaler.Write(msg, b.guildUUID);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.userName);
	        Marshaler.Write(msg, b.userGrade);
	        Marshaler.Write(msg, b.userExp);
	        Marshaler.Write(msg, b.userSoulRefIndex);
	        Marshaler.Write(msg, b.contribPoint);
	        Marshaler.Write(msg, b.accumGuildMoney);
	        Marshaler.Write(msg, b.lastAttendanceMinAgo);              
	        Marshaler.Write(msg, b.battleDefenceTeamPower);
	        Marshaler.Write(msg, b.battleContriPoint);              
	        Marshaler.Write(msg, b.battleAttackCount);                 
	        Marshaler.Write(msg, b.battleJoin_Accept);          
        }
        public static void Read(Message msg, out GuildMemberInfo r)
        {
	        // Reads the thirteen member fields in order.
	        r = new GuildMemberInfo();
	        Marshaler.Read(msg, out r.guildUUID);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.userName);
	        Marshaler.Read(msg, out r.userGrade);
	        Marshaler.Read(msg, out r.userExp);
	        Marshaler.Read(msg, out r.userSoulRefIndex);
	        Marshaler.Read(msg, out r.contribPoint);
	        Marshaler.Read(msg, out r.accumGuildMoney);
	        Marshaler.Read(msg, out r.lastAttendanceMinAgo);
	        Marshaler.Read(msg, out r.battleDefenceTeamPower);
	        Marshaler.Read(msg, out r.battleContriPoint);
	        Marshaler.Read(msg, out r.battleAttackCount);
	        Marshaler.Read(msg, out r.battleJoin_Accept);
        }
        public static void Write(Message msg, GuildSetupInfo b)
        {
	        // Sends six of GuildInfo's fields in the same relative order they have there, from
	        // guildName through joiningApprovalType.
	        Marshaler.Write(msg, b.guildName);
	        Marshaler.Write(msg, b.description);
	        Marshaler.Write(msg, b.noticeMessage);
	        Marshaler.Write(msg, b.emblemIdx);
	        Marshaler.Write(msg, b.joiningLevelCondition);
	        Marshaler.Write(msg, b.joiningApprovalType);
        }
        public static void Read(Message msg, out GuildSetupInfo r)
        {
	        // Reads the six setup fields.
	        r = new GuildSetupInfo();
	        Marshaler.Read(msg, out r.guildName);
	        Marshaler.Read(msg, out r.description);
	        Marshaler.Read(msg, out r.noticeMessage);
	        Marshaler.Read(msg, out r.emblemIdx);
	        Marshaler.Read(msg, out r.joiningLevelCondition);
	        Marshaler.Read(msg, out r.joiningApprovalType);
        }
        public static void Write(Message msg, GuildBattleOpponentInfo b)
        {
	        // Sends index and slot, four fixed health percentages, the leader's UUID, the unit
	        // list and currentHeroSlotStatus.
	        Marshaler.Write(msg, b.index);
	        Marshaler.Write(msg, b.slot);               
	        Marshaler.Write(msg, b.unit_1_HealthPercent); 
	        Marshaler.Write(msg, b.unit_2_HealthPercent); 
	        Marshaler.Write(msg, b.unit_3_HealthPercent); 
	        Marshaler.Write(msg, b.unit_4_HealthPercent);
	        Marshaler.Write(msg, b.LeaderUnitUUID);
	        Marshaler.Write(msg, b.gameUnitInfoList);             
	        Marshaler.Write(msg, b.currentHeroSlotStatus);
        }
        public static void Read(Message msg, out GuildBattleOpponentInfo r)
        {
	        // Reads the battle opponent in the writer's order.
	        r = new GuildBattleOpponentInfo();
	        Marshaler.Read(msg, out r.index);
	        Marshaler.Read(msg, out r.slot);
	        Marshaler.Read(msg, out r.unit_1_HealthPercent);
	        Marshaler.Read(msg, out r.unit_2_HealthPercent);
	        Marshaler.Read(msg, out r.unit_3_HealthPercent);
	        Marshaler.Read(msg, out r.unit_4_HealthPercent);
	        Marshaler.Read(msg, out r.LeaderUnitUUID);
	        Marshaler.Read(msg, out r.gameUnitInfoList);
	        Marshaler.Read(msg, out r.currentHeroSlotStatus);
        }
        public static void Write(Message msg, GuildChat b)
        {
	        // Sends the five chat fields.
	        Marshaler.Write(msg, b.seq);
	        Marshaler.Write(msg, b.chatType);
	        Marshaler.Write(msg, b.senderUUID);
	        Marshaler.Write(msg, b.message);
	        Marshaler.Write(msg, b.chatUTCTime);
        }
        public static void Read(Message msg, out GuildChat r)
        {
	        // Reads the five chat fields in order.
	        r = new GuildChat();
	        Marshaler.Read(msg, out r.seq);
	        Marshaler.Read(msg, out r.chatType);
	        Marshaler.Read(msg, out r.senderUUID);
	        Marshaler.Read(msg, out r.message);
	        Marshaler.Read(msg, out r.chatUTCTime);
        }

        public static void Write(Message msg, ShopProduct b)
        {
	        // Sends six product fields, ending with bSoldOut.
	        Marshaler.Write(msg, b.buyableVipLevel);
	        Marshaler.Write(msg, b.itemId);
	        Marshaler.Write(msg, b.itemCount);
	        Marshaler.Write(msg, b.priceType);
	        Marshaler.Write(msg, b.price);
	        Marshaler.Write(msg, b.bSoldOut);
        }
        public static void Read(Message msg, out ShopProduct r)
        {
	        // Reads the six product fields.
	        r = new ShopProduct();
	        Marshaler.Read(msg, out r.buyableVipLevel);
	        Marshaler.Read(msg, out r.itemId);
	        Marshaler.Read(msg, out r.itemCount);
	        Marshaler.Read(msg, out r.priceType);
	        Marshaler.Read(msg, out r.price);
	        Marshaler.Read(msg, out r.bSoldOut);
        }
        public static void Write(Message msg, ShopInfo b)
        {
	        // Sends unlockCount, then exactly 12 products. The reader always builds a 12-entry
	        // array, so a shop with fewer real products must still fill every slot before writing.
	        Marshaler.Write(msg, b.unlockCount);
	        for(int j = 0; j < SHOP_PRODUCT_MAX; j++)	Marshaler.Write(msg, b.products[j]);
        }
        public static void Read(Message msg, out ShopInfo r)
        {
	        // Allocates the products array at SHOP_PRODUCT_MAX, then reads each product.
	        r = new ShopInfo();
	        Marshaler.Read(msg, out r.unlockCount);
	        r.products = new ShopProduct[SHOP_PRODUCT_MAX];
	        for(int j = 0; j < SHOP_PRODUCT_MAX; j++)	Marshaler.Read(msg, out r.products[j]);
        }
        public static void Write(Message msg, SecretShopInfo b)
        {
	        // Sends disappearRemainSec ahead of the same unlockCount-plus-12-products layout
	        // ShopInfo uses.
	        Marshaler.Write(msg, b.disappearRemainSec);
	        Marshaler.Write(msg, b.unlockCount);
	        for(int j = 0; j < SHOP_PRODUCT_MAX; j++)	Marshaler.Write(msg, b.products[j]);
        }
        public static void Read(Message msg, out SecretShopInfo r)
        {
	        // Reads the timer, the unlock count and the 12 products.
	        r = new SecretShopInfo();
	        Marshaler.Read(msg, out r.disappearRemainSec);
	        Marshaler.Read(msg, out r.unlockCount);
	        r.products = new ShopProduct[SHOP_PRODUCT_MAX];
	        for(int j = 0; j < SHOP_PRODUCT_MAX; j++)	Marshaler.Read(msg, out r.products[j]);
        }

        public static void Write(Message msg, BillingInitializeData b)
        {
	        // Sends thirteen billing initialization fields, from remote through packageID.
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.storeType);
	        Marshaler.Write(msg, b.itemID);
	        Marshaler.Write(msg, b.userType);
	        Marshaler.Write(msg, b.userKey);
	        Marshaler.Write(msg, b.userPhone);
	        Marshaler.Write(msg, b.purchaseType);
	        Marshaler.Write(msg, b.userIP);
	        Marshaler.Write(msg, b.countryCode);
            Marshaler.Write(msg, b.languageCode); 
	        Marshaler.Write(msg, b.giftReceiveUserKey);
	        Marshaler.Write(msg, b.packageID);
        }
        public static void Read(Message msg, out BillingInitializeData r)
        {
	        // Reads the thirteen fields in the writer's order.
	        r = new BillingInitializeData();
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.storeType);
	        Marshaler.Read(msg, out r.itemID);
	        Marshaler.Read(msg, out r.userType);
	        Marshaler.Read(msg, out r.userKey);
	        Marshaler.Read(msg, out r.userPhone);
	        Marshaler.Read(msg, out r.purchaseType);
	        Marshaler.Read(msg, out r.userIP);
	        Marshaler.Read(msg, out r.countryCode);
	        Marshaler.Read(msg, out r.languageCode);
	        Marshaler.Read(msg, out r.giftReceiveUserKey);
	        Marshaler.Read(msg, out r.packageID);
        }
        public static void Write(Message msg, BillingVerifyData b)
        {
	        // Sends twelve scalar fields, then 4 itemID and 4 itemCount ints, each array needing
	        // at least MAX_BILLING_ITEM entries.
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.verifyType);
	        Marshaler.Write(msg, b.storeType);
	        Marshaler.Write(msg, b.applicationID);
	        Marshaler.Write(msg, b.userType);
	        Marshaler.Write(msg, b.userKey);
	        Marshaler.Write(msg, b.userPhone);
	        Marshaler.Write(msg, b.purchases);
	        Marshaler.Write(msg, b.transactionID);
	        Marshaler.Write(msg, b.packageID);
	        Marshaler.Write(msg, b.isPurchase);
	        for(int j = 0; j < MAX_BILLING_ITEM; j++)	Marshaler.Write(msg, b.itemID[j]);
	        for(int j = 0; j < MAX_BILLING_ITEM; j++)	Marshaler.Write(msg, b.itemCount[j]);
        }
        public static void Read(Message msg, out BillingVerifyData r)
        {
	        // Reads the twelve fields, then allocates and fills the two MAX_BILLING_ITEM-length
	        // int arrays.
	        r = new BillingVerifyData();
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.verifyType);
	        Marshaler.Read(msg, out r.storeType);
	        Marshaler.Read(msg, out r.applicationID);
	        Marshaler.Read(msg, out r.userType);
	        Marshaler.Read(msg, out r.userKey);
	        Marshaler.Read(msg, out r.userPhone);
	        Marshaler.Read(msg, out r.purchases);
	        Marshaler.Read(msg, out r.transactionID);
	        Marshaler.Read(msg, out r.packageID);
	        Marshaler.Read(msg, out r.isPurchase);
	        r.itemID = new int[MAX_BILLING_ITEM];
	        for(int j = 0; j < MAX_BILLING_ITEM; j++)	Marshaler.Read(msg, out r.itemID[j]);
	        r.itemCount = new int[MAX_BILLING_ITEM];
	        for(int j = 0; j < MAX_BILLING_ITEM; j++)	Marshaler.Read(msg, out r.itemCount[j]);
        }
        public static void Write(Message msg, BillingConsumeData b)
        {
	        // Sends six fields, with transactionIds last through the overload for its type.
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.userType);
	        Marshaler.Write(msg, b.userKey);
	        Marshaler.Write(msg, b.userPhone);
	        Marshaler.Write(msg, b.transactionIds);
        }
        public static void Read(Message msg, out BillingConsumeData r)
        {
	        // Reads the six consume fields.
	        r = new BillingConsumeData();
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.userType);
	        Marshaler.Read(msg, out r.userKey);
	        Marshaler.Read(msg, out r.userPhone);
	        Marshaler.Read(msg, out r.transactionIds);
        }
        public static void Write(Message msg, BillingInitializeResult b)
        {
	        // Sends five result fields: remote, userUUID, resCode, serverResponse and pushResult.
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.resCode);
	        Marshaler.Write(msg, b.serverResponse);
	        Marshaler.Write(msg, b.pushResult);
        }
        public static void Read(Message msg, out BillingInitializeResult r)
        {
	        // Reads the five initialize-result fields.
	        r = new BillingInitializeResult();
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.resCode);
	        Marshaler.Read(msg, out r.serverResponse);
	        Marshaler.Read(msg, out r.pushResult);
        }
        public static void Write(Message msg, BillingVerifyResult b)
        {
	        // Sends the initialize-result fields plus result and packageID, for seven in all.
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.resCode);
	        Marshaler.Write(msg, b.result);
	        Marshaler.Write(msg, b.serverResponse);
	        Marshaler.Write(msg, b.pushResult);
	        Marshaler.Write(msg, b.packageID);
        }
        public static void Read(Message msg, out BillingVerifyResult r)
        {
	        // Reads the seven verify-result fields in order.
	        r = new BillingVerifyResult();
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.resCode);
	        Marshaler.Read(msg, out r.result);
	        Marshaler.Read(msg, out r.serverResponse);
	        Marshaler.Read(msg, out r.pushResult);
	        Marshaler.Read(msg, out r.packageID);
        }
        public static void Write(Message msg, BillingConsumeResult b)
        {
	        // Sends six fields, with transactionId and result between resCode and pushResult.
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.resCode);
	        Marshaler.Write(msg, b.transactionId);
	        Marshaler.Write(msg, b.result);
	        Marshaler.Write(msg, b.pushResult);
        }
        public static void Read(Message msg, out BillingConsumeResult r)
        {
	        // Reads the six consume-result fields.
	        r = new BillingConsumeResult();
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.resCode);
	        Marshaler.Read(msg, out r.transactionId);
	        Marshaler.Read(msg, out r.result);
	        Marshaler.Read(msg, out r.pushResult);
        }
        public static void Write(Message msg, AdoAuthResult b)
        {
	        // Sends workType first, then remote, the player ID, result, billingVerifyResult
	        // through its own overload, and the two product IDs.
	        Marshaler.Write(msg, b.workType);
	        Marshaler.Write(msg, b.remote);
	        Marshaler.Write(msg, b.nmPlayerID);
	        Marshaler.Write(msg, b.result);
	        Marshaler.Write(msg, b.billingVerifyResult);
	        Marshaler.Write(msg, b.szProduct_id);
            Marshaler.Write(msg, b.package_id); 
        }
        public static void Read(Message msg, out AdoAuthResult r)
        {
	        // Reads the auth result in the writer's order.
	        r = new AdoAuthResult();
	        Marshaler.Read(msg, out r.workType);
	        Marshaler.Read(msg, out r.remote);
	        Marshaler.Read(msg, out r.nmPlayerID);
	        Marshaler.Read(msg, out r.result);
	        Marshaler.Read(msg, out r.billingVerifyResult);
	        Marshaler.Read(msg, out r.szProduct_id);
	        Marshaler.Read(msg, out r.package_id);
        }
        public static void Write(Message msg, AuthUserInfo b)
        {
	        // Sends userUUID, worldID, lastLoginTime and bBanStatus.
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.worldID);
	        Marshaler.Write(msg, b.lastLoginTime);
	        Marshaler.Write(msg, b.bBanStatus);
        }
        public static void Read(Message msg, out AuthUserInfo r)
        {
	        // Reads the four auth user fields. lastLoginTime goes through the overload for its
	        // declared type, which is the seven-int form when that type is DateTime.
	        r = new AuthUserInfo();
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.worldID);
	        Marshaler.Read(msg, out r.lastLoginTime);
	        Marshaler.Read(msg, out r.bBanStatus);
        }
        public static void Write(Message msg, EventData b)
        {
	        // Sends seventeen event fields, ending with parentEvent_idx and zOrder.
	        Marshaler.Write(msg, b.languageType);
	        Marshaler.Write(msg, b.type);
	        Marshaler.Write(msg, b.title);
	        Marshaler.Write(msg, b.beginTime);
	        Marshaler.Write(msg, b.endTime);
	        Marshaler.Write(msg, b.lastPurchasedTime);
	        Marshaler.Write(msg, b.imgUrl);
	        Marshaler.Write(msg, b.desc);
	        Marshaler.Write(msg, b.itemList);
	        Marshaler.Write(msg, b.event_productID);
	        Marshaler.Write(msg, b.event_attr);
	        Marshaler.Write(msg, b.event_probability);
	        Marshaler.Write(msg, b.event_idx);
	        Marshaler.Write(msg, b.current);
	        Marshaler.Write(msg, b.limitCount);
	        Marshaler.Write(msg, b.parentEvent_idx);			
			Marshaler.Write(msg, b.zOrder);
        }
        public static void Read(Message msg, out EventData r)
        {
	        // Reads the seventeen event fields in the writer's order.
	        r = new EventData();
	        Marshaler.Read(msg, out r.languageType);
	        Marshaler.Read(msg, out r.type);
	        Marshaler.Read(msg, out r.title);
	        Marshaler.Read(msg, out r.beginTime);
	        Marshaler.Read(msg, out r.endTime);
	        Marshaler.Read(msg, out r.lastPurchasedTime);
	        Marshaler.Read(msg, out r.imgUrl);
	        Marshaler.Read(msg, out r.desc);
	        Marshaler.Read(msg, out r.itemList);
	        Marshaler.Read(msg, out r.event_productID);
	        Marshaler.Read(msg, out r.event_attr);
	        Marshaler.Read(msg, out r.event_probability);
	        Marshaler.Read(msg, out r.event_idx);
	        Marshaler.Read(msg, out r.current);
	        Marshaler.Read(msg, out r.limitCount);
	        Marshaler.Read(msg, out r.parentEvent_idx);				
			Marshaler.Read(msg, out r.zOrder);
        }


        public static void Write(Message msg, EventItemInfo b)
        {
	        // Sends referenceIndex, itemCount and accept.
	        Marshaler.Write(msg, b.referenceIndex);
	        Marshaler.Write(msg, b.itemCount);
	        Marshaler.Write(msg, b.accept);
        }
        public static void Read(Message msg, out EventItemInfo r)
        {
	        // Reads the three event item fields.
	        r = new EventItemInfo();
	        Marshaler.Read(msg, out r.referenceIndex);
	        Marshaler.Read(msg, out r.itemCount);
	        Marshaler.Read(msg, out r.accept);
        }
        
        public static void Write(Message msg, CommonExpansionEventData b)
        {
	        // Sends seven fields, with the nested itemList last.
	        Marshaler.Write(msg, b.eventType);
	        Marshaler.Write(msg, b.seq);
	        Marshaler.Write(msg, b.title);
	        Marshaler.Write(msg, b.desc);
	        Marshaler.Write(msg, b.beginTime);
	        Marshaler.Write(msg, b.currentValue);
	        Marshaler.Write(msg, b.itemList);
        }
        public static void Read(Message msg, out CommonExpansionEventData r)
        {
	        // Reads the seven expansion-event fields.
	        r = new CommonExpansionEventData();
	        Marshaler.Read(msg, out r.eventType);
	        Marshaler.Read(msg, out r.seq);
	        Marshaler.Read(msg, out r.title);
	        Marshaler.Read(msg, out r.desc);
	        Marshaler.Read(msg, out r.beginTime);
	        Marshaler.Read(msg, out r.currentValue);
	        Marshaler.Read(msg, out r.itemList);
        }

        public static void Write(Message msg, LevelArrivalEventData b)
        {
	        // Sends eventType then accept.
	        Marshaler.Write(msg, b.eventType);
	        Marshaler.Write(msg, b.accept);
        }
        public static void Read(Message msg, out LevelArrivalEventData r)
        {
	        // Reads the two level-arrival fields.
	        r = new LevelArrivalEventData();
	        Marshaler.Read(msg, out r.eventType);
	        Marshaler.Read(msg, out r.accept);
        }

        public static void Write(Message msg, NoticeInfo b)
        {
	        // Sends priority and seq, the two times, then title, desc and url.
	        Marshaler.Write(msg, b.priority);
	        Marshaler.Write(msg, b.seq);
	        Marshaler.Write(msg, b.beginTime);
	        Marshaler.Write(msg, b.endTime);
	        Marshaler.Write(msg, b.title);
	        Marshaler.Write(msg, b.desc);
	        Marshaler.Write(msg, b.url);
        }
        public static void Read(Message msg, out NoticeInfo r)
        {
	        // Reads the seven notice fields in order.
	        r = new NoticeInfo();
	        Marshaler.Read(msg, out r.priority);
	        Marshaler.Read(msg, out r.seq);
	        Marshaler.Read(msg, out r.beginTime);
	        Marshaler.Read(msg, out r.endTime);
	        Marshaler.Read(msg, out r.title);
	        Marshaler.Read(msg, out r.desc);
	        Marshaler.Read(msg, out r.url);
        }

        public static void Write(Message msg, UserGatherData b)
        {
	        // Sends type, level, gatherStatus and nextGatherTime.
	        Marshaler.Write(msg, b.type);
	        Marshaler.Write(msg, b.level);
	        Marshaler.Write(msg, b.gatherStatus);
	        Marshaler.Write(msg, b.nextGatherTime);
        }
        public static void Read(Message msg, out UserGatherData r)
        {
	        // Reads the four gather fields.
	        r = new UserGatherData();
	        Marshaler.Read(msg, out r.type);
	        Marshaler.Read(msg, out r.level);
	        Marshaler.Read(msg, out r.gatherStatus);
	        Marshaler.Read(msg, out r.nextGatherTime);
        }

        public static void Write(Message msg, ArenaMatchRecord b)
        {
	        // Sends seven match-record fields, starting with the opponent's nickname.
	        Marshaler.Write(msg, b.oppNickName);
	        Marshaler.Write(msg, b.oppExp);
	        Marshaler.Write(msg, b.oppHeroIndex);
	        Marshaler.Write(msg, b.oppArenaExp);
	        Marshaler.Write(msg, b.changedRank);
	        Marshaler.Write(msg, b.agoMinTime);
	        Marshaler.Write(msg, b.isWin);
        }
        public static void Read(Message msg, out ArenaMatchRecord r)
        {
	        // Reads the seven match-record fields.
	        r = new ArenaMatchRecord();
	        Marshaler.Read(msg, out r.oppNickName);
	        Marshaler.Read(msg, out r.oppExp);
	        Marshaler.Read(msg, out r.oppHeroIndex);
	        Marshaler.Read(msg, out r.oppArenaExp);
	        Marshaler.Read(msg, out r.changedRank);
	        Marshaler.Read(msg, out r.agoMinTime);
	        Marshaler.Read(msg, out r.isWin);
        }
        public static void Write(Message msg, ArenaUserSimpleInfo b)
        {
	        // Sends nine arena summary fields.
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.nickName);
	        Marshaler.Write(msg, b.rank);
	        Marshaler.Write(msg, b.userExp);
	        Marshaler.Write(msg, b.heroIndex);
	        Marshaler.Write(msg, b.winCnt);
	        Marshaler.Write(msg, b.teamPower);
	        Marshaler.Write(msg, b.arenaExp);
	        Marshaler.Write(msg, b.arenaIndex);
        }
        public static void Read(Message msg, out ArenaUserSimpleInfo r)
        {
	        // Reads the nine arena summary fields in order.
	        r = new ArenaUserSimpleInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.nickName);
	        Marshaler.Read(msg, out r.rank);
	        Marshaler.Read(msg, out r.userExp);
	        Marshaler.Read(msg, out r.heroIndex);
	        Marshaler.Read(msg, out r.winCnt);
	        Marshaler.Read(msg, out r.teamPower);
	        Marshaler.Read(msg, out r.arenaExp);
	        Marshaler.Read(msg, out r.arenaIndex);
        }
        public static void Write(Message msg, CouponVerifyData b)
        {
	        // Sends six coupon verification fields.
	        Marshaler.Write(msg, b.verifyType);
	        Marshaler.Write(msg, b.storeType);
	        Marshaler.Write(msg, b.applicationID);
	        Marshaler.Write(msg, b.userType);
	        Marshaler.Write(msg, b.userKey);
	        Marshaler.Write(msg, b.userPhone);
        }
        public static void Read(Message msg, out CouponVerifyData r)
        {
	        // Reads the six coupon fields.
	        r = new CouponVerifyData();
	        Marshaler.Read(msg, out r.verifyType);
	        Marshaler.Read(msg, out r.storeType);
	        Marshaler.Read(msg, out r.applicationID);
	        Marshaler.Read(msg, out r.userType);
	        Marshaler.Read(msg, out r.userKey);
	        Marshaler.Read(msg, out r.userPhone);
        }
        public static void Write(Message msg, CouponVerifyResult b)
        {
	        // Same four-field order as CrossPromotionResult: resCode, result, serverResponse and
	        // pushResult.
	        Marshaler.Write(msg, b.resCode);
	        Marshaler.Write(msg, b.result);
	        Marshaler.Write(msg, b.serverResponse);
            Marshaler.Write(msg, b.pushResult); 
        }
        public static void Read(Message msg, out CouponVerifyResult r)
        {
	        // Reads the four coupon result fields.
	        r = new CouponVerifyResult();
	        Marshaler.Read(msg, out r.resCode);
	        Marshaler.Read(msg, out r.result);
	        Marshaler.Read(msg, out r.serverResponse);
	        Marshaler.Read(msg, out r.pushResult);
        }
        public static void Write(Message msg, GuideBoardData b)
        {
	        // Sends nine board fields, ending with goodCount and best.
	        Marshaler.Write(msg, b.boardIndex);
	        Marshaler.Write(msg, b.referenceIndex);
	        Marshaler.Write(msg, b.pageIndex);
	        Marshaler.Write(msg, b.userUUID);
	        Marshaler.Write(msg, b.userName);
	        Marshaler.Write(msg, b.userLevel);
	        Marshaler.Write(msg, b.boardText);
	        Marshaler.Write(msg, b.goodCount);
	        Marshaler.Write(msg, b.best);
        }
        public static void Read(Message msg, out GuideBoardData r)
        {
	        // Reads the nine board fields in order.
	        r = new GuideBoardData();
	        Marshaler.Read(msg, out r.boardIndex);
	        Marshaler.Read(msg, out r.referenceIndex);
	        Marshaler.Read(msg, out r.pageIndex);
	        Marshaler.Read(msg, out r.userUUID);
	        Marshaler.Read(msg, out r.userName);
	        Marshaler.Read(msg, out r.userLevel);
	        Marshaler.Read(msg, out r.boardText);
	        Marshaler.Read(msg, out r.goodCount);
	        Marshaler.Read(msg, out r.best);
        }
        public static void Write(Message msg, LobbyRedDot_LeftTop b)
        {
	        // Sends six lobby flags in a fixed order.
	        Marshaler.Write(msg, b.bAttendance);
	        Marshaler.Write(msg, b.bDailyMission);
	        Marshaler.Write(msg, b.bWeeklyMission);
	        Marshaler.Write(msg, b.bMonthlyMission);
	        Marshaler.Write(msg, b.bAchievement);
	        Marshaler.Write(msg, b.bNewbiOrComeback);
        }
        public static void Read(Message msg, out LobbyRedDot_LeftTop r)
        {
	        // Reads the six flags. Their meaning depends only on position, so the order here must
	        // match the writer.
	        r = new LobbyRedDot_LeftTop();
	        Marshaler.Read(msg, out r.bAttendance);
	        Marshaler.Read(msg, out r.bDailyMission);
	        Marshaler.Read(msg, out r.bWeeklyMission);
	        Marshaler.Read(msg, out r.bMonthlyMission);
	        Marshaler.Read(msg, out r.bAchievement);
	        Marshaler.Read(msg, out r.bNewbiOrComeback);
        }
        public static void Write(Message msg, LobbyRedDot_Achievement b)
        {
	        // Sends equipmentAchievementID then perfectClearAchievement.
	        Marshaler.Write(msg, b.equipmentAchievementID);
	        Marshaler.Write(msg, b.perfectClearAchievement);
        }
        public static void Read(Message msg, out LobbyRedDot_Achievement r)
        {
	        // Reads the two achievement indicator fields.
	        r = new LobbyRedDot_Achievement();
	        Marshaler.Read(msg, out r.equipmentAchievementID);
	        Marshaler.Read(msg, out r.perfectClearAchievement);
        }
        public static void Write(Message msg, LobbyRedDot_SoulFreeCouponInfo b)
        {
	        // Sends the two free flags, then the two remaining-time values.
	        Marshaler.Write(msg, b.free);
	        Marshaler.Write(msg, b.premiumFree);
	        Marshaler.Write(msg, b.remainSec);
	        Marshaler.Write(msg, b.premiumRemainSec);
        }
        public static void Read(Message msg, out LobbyRedDot_SoulFreeCouponInfo r)
        {
	        // Reads the four coupon fields in order.
	        r = new LobbyRedDot_SoulFreeCouponInfo();
	        Marshaler.Read(msg, out r.free);
	        Marshaler.Read(msg, out r.premiumFree);
	        Marshaler.Read(msg, out r.remainSec);
	        Marshaler.Read(msg, out r.premiumRemainSec);
        }
        public static void Write(Message msg, LobbyRedDot_EquipmentMissionInfo b)
        {
	        // Sends three progress and reward pairs, then collectionList.
	        Marshaler.Write(msg, b.progressStageLevel1);
	        Marshaler.Write(msg, b.rewardStageLevel1);
	        Marshaler.Write(msg, b.progressStageLevel2);
	        Marshaler.Write(msg, b.rewardStageLevel2);
	        Marshaler.Write(msg, b.progressStageLevel3);
	        Marshaler.Write(msg, b.rewardStageLevel3);
	        Marshaler.Write(msg, b.collectionList);
        }
        public static void Read(Message msg, out LobbyRedDot_EquipmentMissionInfo r)
        {
	        // Reads the equipment mission fields in the writer's order.
	        r = new LobbyRedDot_EquipmentMissionInfo();
	        Marshaler.Read(msg, out r.progressStageLevel1);
	        Marshaler.Read(msg, out r.rewardStageLevel1);
	        Marshaler.Read(msg, out r.progressStageLevel2);
	        Marshaler.Read(msg, out r.rewardStageLevel2);
	        Marshaler.Read(msg, out r.progressStageLevel3);
	        Marshaler.Read(msg, out r.rewardStageLevel3);
	        Marshaler.Read(msg, out r.collectionList);
        }
        public static void Write(Message msg, LobbyRedDotData b)
        {
	        // Sends twelve members through the overload for each declared type. The encoding is
	        // the concatenation of those nested encodings in this order.
	        Marshaler.Write(msg, b.leftTopMenu);
	        Marshaler.Write(msg, b.userGatherDatas);
	        Marshaler.Write(msg, b.achievementInfo);
	        Marshaler.Write(msg, b.mainQuestInfo);
	        Marshaler.Write(msg, b.heroQuestinfo);
	        Marshaler.Write(msg, b.freeCouponInfo);
	        Marshaler.Write(msg, b.mailCount);
	        Marshaler.Write(msg, b.equipmentMissionInfo);
	        Marshaler.Write(msg, b.openContentValue);
	        Marshaler.Write(msg, b.restaurantReward);
	        Marshaler.Write(msg, b.soulBuildCompleteCount);
	        Marshaler.Write(msg, b.decoration);
        }
        public static void Read(Message msg, out LobbyRedDotData r)
        {
	        // Reads the twelve members in order. Each nested member is rebuilt by its own reader.
	        r = new LobbyRedDotData();
	        Marshaler.Read(msg, out r.leftTopMenu);
	        Marshaler.Read(msg, out r.userGatherDatas);
	        Marshaler.Read(msg, out r.achievementInfo);
	        Marshaler.Read(msg, out r.mainQuestInfo);
	        Marshaler.Read(msg, out r.heroQuestinfo);
	        Marshaler.Read(msg, out r.freeCouponInfo);
	        Marshaler.Read(msg, out r.mailCount);
	        Marshaler.Read(msg, out r.equipmentMissionInfo);
	        Marshaler.Read(msg, out r.openContentValue);
	        Marshaler.Read(msg, out r.restaurantReward);
	        Marshaler.Read(msg, out r.soulBuildCompleteCount);
	        Marshaler.Read(msg, out r.decoration);
        }

        public static void Write(Message msg, SoulPromotionResultData b)
        {
	        // Sends exactly four materialItemID entries, then four itemCount entries. The 4 is a
	        // literal used on both sides.
	        for(int j = 0; j < 4; j++)	Marshaler.Write(msg, b.materialItemID[j]);
	        for(int j = 0; j < 4; j++)	Marshaler.Write(msg, b.itemCount[j]);
        }
        public static void Read(Message msg, out SoulPromotionResultData r)
        {
	        // Allocates two four-entry int arrays and fills them in the writer's order.
	        r = new SoulPromotionResultData();
	        r.materialItemID = new int[4];
	        for(int j = 0; j < 4; j++)	Marshaler.Read(msg, out r.materialItemID[j]);
	        r.itemCount = new int[4];
	        for(int j = 0; j < 4; j++)	Marshaler.Read(msg, out r.itemCount[j]);
        }

        public static void Write(Message msg, GuildBattleDefenseStageInfo b)
        {
	        // Sends fifteen fields: defender details, the stage position, the lock, attacker
	        // details, then clear status, attack condition, start time, point and vision.
	        Marshaler.Write(msg, b.defenceUserUUID);
	        Marshaler.Write(msg, b.defenceUserName);
	        Marshaler.Write(msg, b.DefenceHeroIndex);
	        Marshaler.Write(msg, b.DefenceTeamPower);
	        Marshaler.Write(msg, b.DefenceExp);
	        Marshaler.Write(msg, b.guildStage_Index);
	        Marshaler.Write(msg, b.guildStage_Slot);
	        Marshaler.Write(msg, b.isLock);
	        Marshaler.Write(msg, b.attack_UUID);
	        Marshaler.Write(msg, b.attack_Nickname);
	        Marshaler.Write(msg, b.clear_status);
	        Marshaler.Write(msg, b.attack_Condition);
	        Marshaler.Write(msg, b.attack_Starttime);
	        Marshaler.Write(msg, b.point);
	        Marshaler.Write(msg, b.vision);
        }
        public static void Read(Message msg, out GuildBattleDefenseStageInfo r)
        {
	        // Reads the fifteen defense-stage fields in order.
	        r = new GuildBattleDefenseStageInfo();
	        Marshaler.Read(msg, out r.defenceUserUUID);
	        Marshaler.Read(msg, out r.defenceUserName);
	        Marshaler.Read(msg, out r.DefenceHeroIndex);
	        Marshaler.Read(msg, out r.DefenceTeamPower);
	        Marshaler.Read(msg, out r.DefenceExp);
	        Marshaler.Read(msg, out r.guildStage_Index);
	        Marshaler.Read(msg, out r.guildStage_Slot);
	        Marshaler.Read(msg, out r.isLock);
	        Marshaler.Read(msg, out r.attack_UUID);
	        Marshaler.Read(msg, out r.attack_Nickname);
	        Marshaler.Read(msg, out r.clear_status);
	        Marshaler.Read(msg, out r.attack_Condition);
	        Marshaler.Read(msg, out r.attack_Starttime);
	        Marshaler.Read(msg, out r.point);
	        Marshaler.Read(msg, out r.vision);
        }

        public static void Write(Message msg, GuildBattleRoughStatusInfo b)
        {
	        // Sends clear_status then attack_status.
	        Marshaler.Write(msg, b.clear_status);
	        Marshaler.Write(msg, b.attack_status);
        }
        public static void Read(Message msg, out GuildBattleRoughStatusInfo r)
        {
	        // Reads the two status fields.
	        r = new GuildBattleRoughStatusInfo();
	        Marshaler.Read(msg, out r.clear_status);
	        Marshaler.Read(msg, out r.attack_status);
        }

        public static void Write(Message msg, CrossPromotionData b)
        {
	        // Sends targetUserPID then achievementCode.
	        Marshaler.Write(msg, b.targetUserPID);
	        Marshaler.Write(msg, b.achievementCode);
        }
        public static void Read(Message msg, out CrossPromotionData r)
        {
	        // Reads the two cross-promotion fields.
	        r = new CrossPromotionData();
	        Marshaler.Read(msg, out r.targetUserPID);
	        Marshaler.Read(msg, out r.achievementCode);
        }
        public static void Write(Message msg, CrossPromotionResult b)
        {
	        // Sends resCode, result, serverResponse and pushResult.
	        Marshaler.Write(msg, b.resCode);
	        Marshaler.Write(msg, b.result);
	        Marshaler.Write(msg, b.serverResponse);
	        Marshaler.Write(msg, b.pushResult);
        }
        public static void Read(Message msg, out CrossPromotionResult r)
        {
	        // Reads the four cross-promotion result fields.
	        r = new CrossPromotionResult();
	        Marshaler.Read(msg, out r.resCode);
	        Marshaler.Read(msg, out r.result);
	        Marshaler.Read(msg, out r.serverResponse);
	        Marshaler.Read(msg, out r.pushResult);
        }

        public static void Write(Message msg, GuildBattleBuffInfo b)
        {
	        // Sends attackBuffList then defenceBuffList.
	        Marshaler.Write(msg, b.attackBuffList);
	        Marshaler.Write(msg, b.defenceBuffList);
        }
        public static void Read(Message msg, out GuildBattleBuffInfo r)
        {
	        // Reads the two buff members in order.
	        r = new GuildBattleBuffInfo();
	        Marshaler.Read(msg, out r.attackBuffList);
	        Marshaler.Read(msg, out r.defenceBuffList);
        }

        public static void Write(Message msg, GuildBattleBaseInfo b)
        {
	        // Sends ten guild battle fields, then the nested buffInfo last.
	        Marshaler.Write(msg, b.guildUUID);
	        Marshaler.Write(msg, b.guildName);
	        Marshaler.Write(msg, b.guildExp);
	        Marshaler.Write(msg, b.guildUserCount);
	        Marshaler.Write(msg, b.guildUserMaxCount);
	        Marshaler.Write(msg, b.emblem);
	        Marshaler.Write(msg, b.battlePoint);
	        Marshaler.Write(msg, b.winCount);
	        Marshaler.Write(msg, b.loseCount);
	        Marshaler.Write(msg, b.drawCount);
	        Marshaler.Write(msg, b.buffInfo);
        }
        public static void Read(Message msg, out GuildBattleBaseInfo r)
        {
	        // Reads the base info. buffInfo is rebuilt through the GuildBattleBuffInfo reader when
	        // it has that type.
	        r = new GuildBattleBaseInfo();
	        Marshaler.Read(msg, out r.guildUUID);
	        Marshaler.Read(msg, out r.guildName);
	        Marshaler.Read(msg, out r.guildExp);
	        Marshaler.Read(msg, out r.guildUserCount);
	        Marshaler.Read(msg, out r.guildUserMaxCount);
	        Marshaler.Read(msg, out r.emblem);
	        Marshaler.Read(msg, out r.battlePoint);
	        Marshaler.Read(msg, out r.winCount);
	        Marshaler.Read(msg, out r.loseCount);
	        Marshaler.Read(msg, out r.drawCount);
	        Marshaler.Read(msg, out r.buffInfo);
        }
        public static void Write(Message msg, GuildBattleLobbyInfo b)
        {
	        // Sends the two guild base records, then battleStatus and battleRemainTime.
	        Marshaler.Write(msg, b.myGuildBaseInfo);
	        Marshaler.Write(msg, b.targetGuildBaseinfo);
	        Marshaler.Write(msg, b.battleStatus);
	        Marshaler.Write(msg, b.battleRemainTime);
        }
        public static void Read(Message msg, out GuildBattleLobbyInfo r)
        {
	        // Reads both base records, then the two status fields.
	        r = new GuildBattleLobbyInfo();
	        Marshaler.Read(msg, out r.myGuildBaseInfo);
	        Marshaler.Read(msg, out r.targetGuildBaseinfo);
	        Marshaler.Read(msg, out r.battleStatus);
	        Marshaler.Read(msg, out r.battleRemainTime);
        }
        public static void Write(Message msg, GuildBattleDefenseReadyInfo b)
        {
	        // Sends stageIndex, stageSlot, isVision and isLock.
	        Marshaler.Write(msg, b.stageIndex);
	        Marshaler.Write(msg, b.stageSlot);
	        Marshaler.Write(msg, b.isVision);
	        Marshaler.Write(msg, b.isLock);
        }
        public static void Read(Message msg, out GuildBattleDefenseReadyInfo r)
        {
	        // Reads the four defense-ready fields.
	        r = new GuildBattleDefenseReadyInfo();
	        Marshaler.Read(msg, out r.stageIndex);
	        Marshaler.Read(msg, out r.stageSlot);
	        Marshaler.Read(msg, out r.isVision);
	        Marshaler.Read(msg, out r.isLock);
        }


        public static void Write(Message msg, GuildBattleReadyInfo b)
        {
	        // Sends guildBuff then defenseReadyInfos.
	        Marshaler.Write(msg, b.guildBuff);
	        Marshaler.Write(msg, b.defenseReadyInfos);
        }
        public static void Read(Message msg, out GuildBattleReadyInfo r)
        {
	        // Reads the two ready members.
	        r = new GuildBattleReadyInfo();
	        Marshaler.Read(msg, out r.guildBuff);
	        Marshaler.Read(msg, out r.defenseReadyInfos);
        }

        public static void Write(Message msg, GuildBattleDefenseUserData b)
        {
	        // Sends stageIndex then userUUID.
	        Marshaler.Write(msg, b.stageIndex);
	        Marshaler.Write(msg, b.userUUID);
        }
        public static void Read(Message msg, out GuildBattleDefenseUserData r)
        {
	        // Reads the two defense user fields.
	        r = new GuildBattleDefenseUserData();
	        Marshaler.Read(msg, out r.stageIndex);
	        Marshaler.Read(msg, out r.userUUID);
        }
        public static void Write(Message msg, GuildBattleGuildInfo b)
        {
	        // Sends uuid, name, point and three buff flags.
	        Marshaler.Write(msg, b.guildUUID);
	        Marshaler.Write(msg, b.guildName);
	        Marshaler.Write(msg, b.guildPoint);
	        Marshaler.Write(msg, b.isAttackBuff);
	        Marshaler.Write(msg, b.isDefenceBuff);
	        Marshaler.Write(msg, b.isCriticalBuff);
        }
        public static void Read(Message msg, out GuildBattleGuildInfo r)
        {
	        // Reads the six battle guild fields.
	        r = new GuildBattleGuildInfo();
	        Marshaler.Read(msg, out r.guildUUID);
	        Marshaler.Read(msg, out r.guildName);
	        Marshaler.Read(msg, out r.guildPoint);
	        Marshaler.Read(msg, out r.isAttackBuff);
	        Marshaler.Read(msg, out r.isDefenceBuff);
	        Marshaler.Read(msg, out r.isCriticalBuff);
        }
        public static void Write(Message msg, GuildBattleBulletinData b)
        {
	        // Sends both guilds' points, then remainTime.
	        Marshaler.Write(msg, b.myGuildPoint);
	        Marshaler.Write(msg, b.targetGuildPoint);
	        Marshaler.Write(msg, b.remainTime);
        }
        public static void Read(Message msg, out GuildBattleBulletinData r)
        {
	        // Reads the three bulletin fields.
	        r = new GuildBattleBulletinData();
	        Marshaler.Read(msg, out r.myGuildPoint);
	        Marshaler.Read(msg, out r.targetGuildPoint);
	        Marshaler.Read(msg, out r.remainTime);
        }
        public static void Write(Message msg, GuildBattleDefenseInfo b)
        {
	        // Sends guildUUID, bulletinData and defenseInfos.
	        Marshaler.Write(msg, b.guildUUID);
	        Marshaler.Write(msg, b.bulletinData);
	        Marshaler.Write(msg, b.defenseInfos);
        }
        public static void Read(Message msg, out GuildBattleDefenseInfo r)
        {
	        // Reads the defense info members in order.
	        r = new GuildBattleDefenseInfo();
	        Marshaler.Read(msg, out r.guildUUID);
	        Marshaler.Read(msg, out r.bulletinData);
	        Marshaler.Read(msg, out r.defenseInfos);
        }
        public static void Write(Message msg, GuildBattleHistoryData b)
        {
	        // Sends eleven history data fields.
	        Marshaler.Write(msg, b.guildUUID);
	        Marshaler.Write(msg, b.guildName);
	        Marshaler.Write(msg, b.guildExp);
	        Marshaler.Write(msg, b.guildMemberCount);
	        Marshaler.Write(msg, b.guildMemberMaxCount);
	        Marshaler.Write(msg, b.guildEmblem);
	        Marshaler.Write(msg, b.guildBattleStatus);
	        Marshaler.Write(msg, b.guildGetBattlePoint);
	        Marshaler.Write(msg, b.guildGetStageCount);
	        Marshaler.Write(msg, b.guildMaxStageCount);
	        Marshaler.Write(msg, b.guildAttackUserCount);
        }
        public static void Read(Message msg, out GuildBattleHistoryData r)
        {
	        // Reads the eleven fields in the writer's order.
	        r = new GuildBattleHistoryData();
	        Marshaler.Read(msg, out r.guildUUID);
	        Marshaler.Read(msg, out r.guildName);
	        Marshaler.Read(msg, out r.guildExp);
	        Marshaler.Read(msg, out r.guildMemberCount);
	        Marshaler.Read(msg, out r.guildMemberMaxCount);
	        Marshaler.Read(msg, out r.guildEmblem);
	        Marshaler.Read(msg, out r.guildBattleStatus);
	        Marshaler.Read(msg, out r.guildGetBattlePoint);
	        Marshaler.Read(msg, out r.guildGetStageCount);
	        Marshaler.Read(msg, out r.guildMaxStageCount);
	        Marshaler.Read(msg, out r.guildAttackUserCount);
        }
        public static void Write(Message msg, GuildBattleHistoryInfo b)
        {
	        // Sends three scalars, then myGuildData and targetGuildData of eleven fields each.
	        Marshaler.Write(msg, b.guildBattleHistorySeq);
	        Marshaler.Write(msg, b.rewardBattlePoint);
	        Marshaler.Write(msg, b.rewardGuildMoney);
	        Marshaler.Write(msg, b.myGuildData);
	        Marshaler.Write(msg, b.targetGuildData);
        }
        public static void Read(Message msg, out GuildBattleHistoryInfo r)
        {
	        // Reads the scalars, then both nested history data records.
	        r = new GuildBattleHistoryInfo();
	        Marshaler.Read(msg, out r.guildBattleHistorySeq);
	        Marshaler.Read(msg, out r.rewardBattlePoint);
	        Marshaler.Read(msg, out r.rewardGuildMoney);
	        Marshaler.Read(msg, out r.myGuildData);
	        Marshaler.Read(msg, out r.targetGuildData);
        }
        public static void Write(Message msg, GuildBattleRankInfo b)
        {
	        // Sends ten guild rank fields, ending with ranking.
	        Marshaler.Write(msg, b.guildEmblem);
	        Marshaler.Write(msg, b.guildName);
	        Marshaler.Write(msg, b.guildMemberCount);
	        Marshaler.Write(msg, b.guildMaxMemberCount);
	        Marshaler.Write(msg, b.guildExp);
	        Marshaler.Write(msg, b.guildBattlePoint);
	        Marshaler.Write(msg, b.guildBattleWinCount);
	        Marshaler.Write(msg, b.guildBattleLoseCount);
	        Marshaler.Write(msg, b.guildBattleDrawCount);
	        Marshaler.Write(msg, b.ranking);
        }
        public static void Read(Message msg, out GuildBattleRankInfo r)
        {
	        // Reads the ten rank fields.
	        r = new GuildBattleRankInfo();
	        Marshaler.Read(msg, out r.guildEmblem);
	        Marshaler.Read(msg, out r.guildName);
	        Marshaler.Read(msg, out r.guildMemberCount);
	        Marshaler.Read(msg, out r.guildMaxMemberCount);
	        Marshaler.Read(msg, out r.guildExp);
	        Marshaler.Read(msg, out r.guildBattlePoint);
	        Marshaler.Read(msg, out r.guildBattleWinCount);
	        Marshaler.Read(msg, out r.guildBattleLoseCount);
	        Marshaler.Read(msg, out r.guildBattleDrawCount);
	        Marshaler.Read(msg, out r.ranking);
        }
        public static void Write(Message msg, GuildBattleMemberDefenceTeamData b)
        {
	        // Sends six unit fields, from isLeader through unitHealthPercent.
	        Marshaler.Write(msg, b.isLeader);
	        Marshaler.Write(msg, b.unitRefIndex);
	        Marshaler.Write(msg, b.unitExp);
	        Marshaler.Write(msg, b.unitRating);
	        Marshaler.Write(msg, b.unitPromotion);
	        Marshaler.Write(msg, b.unitHealthPercent);
        }
        public static void Read(Message msg, out GuildBattleMemberDefenceTeamData r)
        {
	        // Reads the six team unit fields.
	        r = new GuildBattleMemberDefenceTeamData();
	        Marshaler.Read(msg, out r.isLeader);
	        Marshaler.Read(msg, out r.unitRefIndex);
	        Marshaler.Read(msg, out r.unitExp);
	        Marshaler.Read(msg, out r.unitRating);
	        Marshaler.Read(msg, out r.unitPromotion);
	        Marshaler.Read(msg, out r.unitHealthPercent);
        }
        public static void Write(Message msg, GuildBattleMemberDefenceTeamInfo b)
        {
	        // Sends memberUUID then unitTeamInfos.
	        Marshaler.Write(msg, b.memberUUID);
	        Marshaler.Write(msg, b.unitTeamInfos);
        }
        public static void Read(Message msg, out GuildBattleMemberDefenceTeamInfo r)
        {
	        // Reads the member UUID and the unit list.
	        r = new GuildBattleMemberDefenceTeamInfo();
	        Marshaler.Read(msg, out r.memberUUID);
	        Marshaler.Read(msg, out r.unitTeamInfos);
        }

        public static void Write(Message msg, GuildBattleMemberContributeData b)
        {
	        // Sends eight contribution fields.
	        Marshaler.Write(msg, b.userName);
	        Marshaler.Write(msg, b.userGrade);
	        Marshaler.Write(msg, b.userExp);
	        Marshaler.Write(msg, b.userSoulRefIndex);
	        Marshaler.Write(msg, b.battleAttackTeamPower);
	        Marshaler.Write(msg, b.battleDefenceTeamPower);
	        Marshaler.Write(msg, b.battleContriPoint);
	        Marshaler.Write(msg, b.battleCurrentContirPoint);
        }
        public static void Read(Message msg, out GuildBattleMemberContributeData r)
        {
	        // Reads the eight contribution fields in order.
	        r = new GuildBattleMemberContributeData();
	        Marshaler.Read(msg, out r.userName);
	        Marshaler.Read(msg, out r.userGrade);
	        Marshaler.Read(msg, out r.userExp);
	        Marshaler.Read(msg, out r.userSoulRefIndex);
	        Marshaler.Read(msg, out r.battleAttackTeamPower);
	        Marshaler.Read(msg, out r.battleDefenceTeamPower);
	        Marshaler.Read(msg, out r.battleContriPoint);
	        Marshaler.Read(msg, out r.battleCurrentContirPoint);
        }
        public static void Write(Message msg, SpecialSummonInfo b)
        {
	        // Sends index, seasonId, summonCount, summonData and remainSec.
	        Marshaler.Write(msg, b.index);
	        Marshaler.Write(msg, b.seasonId);
	        Marshaler.Write(msg, b.summonCount);
	        Marshaler.Write(msg, b.summonData);
	        Marshaler.Write(msg, b.remainSec);
        }
        public static void Read(Message msg, out SpecialSummonInfo r)
        {
	        // Reads the five summon fields.
	        r = new SpecialSummonInfo();
	        Marshaler.Read(msg, out r.index);
	        Marshaler.Read(msg, out r.seasonId);
	        Marshaler.Read(msg, out r.summonCount);
	        Marshaler.Read(msg, out r.summonData);
	        Marshaler.Read(msg, out r.remainSec);
        }

        public static void Write(Message msg, MailConfirmAllData b)
        {          
	        // Sends ten resource gains in a fixed order, from addGold through addFriendPoint.
	        Marshaler.Write(msg, b.addGold);          
	        Marshaler.Write(msg, b.addJewel);         
	        Marshaler.Write(msg, b.addStamina);       
	        Marshaler.Write(msg, b.addStaminaKey);    
	        Marshaler.Write(msg, b.addStaminaSword);  
	        Marshaler.Write(msg, b.addRuby);
	        Marshaler.Write(msg, b.addClearTicket);
	        Marshaler.Write(msg, b.addArcaneStone);
	        Marshaler.Write(msg, b.addTopaz);
	        Marshaler.Write(msg, b.addFriendPoint);
        }
        public static void Read(Message msg, out MailConfirmAllData r)
        {
	        // Reads the ten gains in the writer's order.
	        r = new MailConfirmAllData();
	        Marshaler.Read(msg, out r.addGold);          
	        Marshaler.Read(msg, out r.addJewel);         
	        Marshaler.Read(msg, out r.addStamina);       
	        Marshaler.Read(msg, out r.addStaminaKey);    
	        Marshaler.Read(msg, out r.addStaminaSword);  
	        Marshaler.Read(msg, out r.addRuby);
	        Marshaler.Read(msg, out r.addClearTicket);
	        Marshaler.Read(msg, out r.addArcaneStone);
	        Marshaler.Read(msg, out r.addTopaz);
	        Marshaler.Read(msg, out r.addFriendPoint);
        }

        public static void Write(Message msg, RouletteInfo b)
        {
	        // Sends exactly three rouletteResult entries, a literal shared with the reader, then
	        // todaySkullCount.
	        for(int j = 0; j < 3; j++)	Marshaler.Write(msg, b.rouletteResult[j]);
	        Marshaler.Write(msg, b.todaySkullCount);
        }
        public static void Read(Message msg, out RouletteInfo r)
        {
	        // Allocates a three-entry short array, fills it, then reads the skull count.
	        r = new RouletteInfo();
	        r.rouletteResult = new short[3];
	        for(int j = 0; j < 3; j++)	Marshaler.Read(msg, out r.rouletteResult[j]);
	        Marshaler.Read(msg, out r.todaySkullCount);
        }

        public static void Write(Message msg, FoodEatingInfo b)
        {
	        // Sends foodItemID then eatingCount.
	        Marshaler.Write(msg, b.foodItemID);
	        Marshaler.Write(msg, b.eatingCount);
        }
        public static void Read(Message msg, out FoodEatingInfo r)
        {
	        // Reads the two food fields.
	        r = new FoodEatingInfo();
	        Marshaler.Read(msg, out r.foodItemID);
	        Marshaler.Read(msg, out r.eatingCount);
        }

        public static void Write(Message msg, InfiniteTowerStageInfo b)
        {
	        // Sends exactly six currentFloor entries, with the length given as a literal on both
	        // sides.
	        for(int j = 0; j < 6; j++)	Marshaler.Write(msg, b.currentFloor[j]);
        }
        public static void Read(Message msg, out InfiniteTowerStageInfo r)
        {
	        // Allocates six shorts and reads each floor into them.
	        r = new InfiniteTowerStageInfo();
	        r.currentFloor = new short[6];
	        for(int j = 0; j < 6; j++)	Marshaler.Read(msg, out r.currentFloor[j]);
        }

        public static void Write(Message msg, ChannelChatInfo b)
        {
	        // Like GuildChat, but with senderNickname after chatType and referenceIndex appended,
	        // for seven fields.
	        Marshaler.Write(msg, b.seq);
	        Marshaler.Write(msg, b.chatType);
	        Marshaler.Write(msg, b.senderNickname);
	        Marshaler.Write(msg, b.senderUUID);
	        Marshaler.Write(msg, b.message);
	        Marshaler.Write(msg, b.chatUTCTime);
	        Marshaler.Write(msg, b.referenceIndex);
        }
        public static void Read(Message msg, out ChannelChatInfo r)
        {
	        // Reads the seven channel chat fields in order.
	        r = new ChannelChatInfo();
	        Marshaler.Read(msg, out r.seq);
	        Marshaler.Read(msg, out r.chatType);
	        Marshaler.Read(msg, out r.senderNickname);
	        Marshaler.Read(msg, out r.senderUUID);
	        Marshaler.Read(msg, out r.message);
	        Marshaler.Read(msg, out r.chatUTCTime);
	        Marshaler.Read(msg, out r.referenceIndex);
        }
		
		/// <summary>
		/// Sends seventeen mercenary fields, with the three skill levels as separate fields rather
		/// than an array.
		/// </summary>
		public static void Write(Message msg, MercenaryInfo b)
        {
	        Marshaler.Write(msg, b.uuid);
	        Marshaler.Write(msg, b.index);
	        Marshaler.Write(msg, b.rating);
	        Marshaler.Write(msg, b.promoation);
	        Marshaler.Write(msg, b.exp);
	        Marshaler.Write(msg, b.vitality);
	        Marshaler.Write(msg, b.attack);
	        Marshaler.Write(msg, b.physicalDefence);
	        Marshaler.Write(msg, b.magicDefence);
	        Marshaler.Write(msg, b.combatPower);
	        Marshaler.Write(msg, b.inheritedSoulEvoIutionID_1);
	        Marshaler.Write(msg, b.inheritedSoulEvoIutionID_2);
	        Marshaler.Write(msg, b.activeSkillLevel1);
	        Marshaler.Write(msg, b.activeSkillLevel2);
	        Marshaler.Write(msg, b.activeSkillLevel3);
	        Marshaler.Write(msg, b.count);
	        Marshaler.Write(msg, b.lastUseTime);
        }
        public static void Read(Message msg, out MercenaryInfo r)
        {
	        // Reads the seventeen mercenary fields in the writer's order.
	        r = new MercenaryInfo();
	        Marshaler.Read(msg, out r.uuid);
	        Marshaler.Read(msg, out r.index);
	        Marshaler.Read(msg, out r.rating);
	        Marshaler.Read(msg, out r.promoation);
	        Marshaler.Read(msg, out r.exp);
	        Marshaler.Read(msg, out r.vitality);
	        Marshaler.Read(msg, out r.attack);
	        Marshaler.Read(msg, out r.physicalDefence);
	        Marshaler.Read(msg, out r.magicDefence);
	        Marshaler.Read(msg, out r.combatPower);
	        Marshaler.Read(msg, out r.inheritedSoulEvoIutionID_1);
	        Marshaler.Read(msg, out r.inheritedSoulEvoIutionID_2);
	        Marshaler.Read(msg, out r.activeSkillLevel1);
	        Marshaler.Read(msg, out r.activeSkillLevel2);
	        Marshaler.Read(msg, out r.activeSkillLevel3);
	        Marshaler.Read(msg, out r.count);
	        Marshaler.Read(msg, out r.lastUseTime);
        }
        
		/// <summary>
		/// Sends nine friend fields, then mercenary last through its own overload.
		/// </summary>
		public static void Write(Message msg, FriendInfo b)
        {
	        Marshaler.Write(msg, b.friendUUID);  
	        Marshaler.Write(msg, b.friendFenretoID);  
	        Marshaler.Write(msg, b.friendNickname);
	        Marshaler.Write(msg, b.friendReferenceIndex);
	        Marshaler.Write(msg, b.friendExp);
	        Marshaler.Write(msg, b.friendVipExp);
	        Marshaler.Write(msg, b.friendLastLoginTimeMinutes);
	        Marshaler.Write(msg, b.friendRemainTimeSecond);
	        Marshaler.Write(msg, b.friendReceived);
	        Marshaler.Write(msg, b.mercenary);
        }
        public static void Read(Message msg, out FriendInfo r)
        {
	        // Reads the friend fields, then the nested mercenary record.
	        r = new FriendInfo();
	        Marshaler.Read(msg, out r.friendUUID);  
	        Marshaler.Read(msg, out r.friendFenretoID);
	        Marshaler.Read(msg, out r.friendNickname);
	        Marshaler.Read(msg, out r.friendReferenceIndex);
	        Marshaler.Read(msg, out r.friendExp);
	        Marshaler.Read(msg, out r.friendVipExp);
	        Marshaler.Read(msg, out r.friendLastLoginTimeMinutes);
	        Marshaler.Read(msg, out r.friendRemainTimeSecond);
	        Marshaler.Read(msg, out r.friendReceived);
	        Marshaler.Read(msg, out r.mercenary);
        }



        /// <summary>
        /// Sends eight fields for a lobby visit, ending with the two gather levels.
        /// </summary>
        public static void Write(Message msg, VisitLobbyInfo b)
        {
	        Marshaler.Write(msg, b.UUID);  
			Marshaler.Write(msg, b.Nickname);
	        Marshaler.Write(msg, b.promotionID);
	        Marshaler.Write(msg, b.Exp);
	        Marshaler.Write(msg, b.VipExp);  
			Marshaler.Write(msg, b.decoration);
            Marshaler.Write(msg, b.gatherGoldLevel);
            Marshaler.Write(msg, b.gatherJewelLevel);            
        }
        public static void Read(Message msg, out VisitLobbyInfo r)
        {
	        // Reads the eight visit fields in order.
	        r = new VisitLobbyInfo();
	        Marshaler.Read(msg, out r.UUID);
	        Marshaler.Read(msg, out r.Nickname);
	        Marshaler.Read(msg, out r.promotionID);
	        Marshaler.Read(msg, out r.Exp);
	        Marshaler.Read(msg, out r.VipExp);
	        Marshaler.Read(msg, out r.decoration);
	        Marshaler.Read(msg, out r.gatherGoldLevel);
	        Marshaler.Read(msg, out r.gatherJewelLevel);
        }

        /// <summary>
        /// Sends areaIndex, stageLevel and rewardLevel.
        /// </summary>
        public static void Write(Message msg, PerfectClearInfo b)
        {
	        Marshaler.Write(msg, b.areaIndex);
	        Marshaler.Write(msg, b.stageLevel);
	        Marshaler.Write(msg, b.rewardLevel);
        }
        public static void Read(Message msg, out PerfectClearInfo r)
        {
	        // Reads the three perfect-clear fields.
	        r = new PerfectClearInfo();
	        Marshaler.Read(msg, out r.areaIndex);
	        Marshaler.Read(msg, out r.stageLevel);
	        Marshaler.Read(msg, out r.rewardLevel);
        }
    }
}
