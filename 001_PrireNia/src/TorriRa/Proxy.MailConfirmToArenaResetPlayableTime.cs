/*
 * Builds and sends client-to-server remote calls over the Nettention ProudNet RMI layer, one pair
 * of methods per call for 24 calls with IDs running 15064 through 15087. Every method follows the
 * same path: it creates a fresh Message, copies the packet mode from this.core, writes the call's
 * RmiID, writes each argument in parameter order, and hands the message to the inherited RmiSend
 * with that call's name field and the same ID. The two overloads of a call differ only in the
 * target: one takes a single HostID and wraps it in a one-element array, and the other passes a
 * caller-supplied array straight through. Nothing is stored between calls, so the only shared
 * state is this.core and the RmiName_ fields read from elsewhere in the partial class.
 */
namespace TorriRa
{
public partial class Proxy : Nettention.Proud.RmiProxy

{
	/// <summary>
	/// Single-target overload: it writes the same bytes as the array overload below and differs
	/// only in building a one-element target array, so a change to the payload must be made in
	/// both.
	/// </summary>
	public bool CG_RequestMailConfirm( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Guid mailUUID )
	{
		// A new Message per call keeps one send from carrying bytes left over from another;
		// nothing here reuses or pools it.
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		// The packet mode is copied from this.core before anything is written, so the ID and
		// arguments are laid out in the mode the connection uses.
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		// The RmiID goes first in the payload, and the receiving side chooses its handler from it.
		// The same 15064 is passed to RmiSend again, so the two must stay equal if the number ever
		// changes.
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15064;
		__msgSend.Write(rmiId );
		// Arguments follow the ID in parameter order. The receiver reads them back in that order,
		// so reordering these writes breaks decoding there even though this side still compiles.
		Nettention.Proud.Marshaler.Write(__msgSend, mailUUID);
		// Wrapping the one HostID in an array lets both overloads go through the single
		// array-taking RmiSend.
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		// The bool from RmiSend is returned as is; this method neither retries nor checks it, so a
		// false result reaches the caller unchanged.
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestMailConfirm, (Nettention.Proud.RmiID)15064);
	}

	/// <summary>
	/// Array overload: the caller's array goes to RmiSend as given. This method makes no copy and
	/// does no null or empty check, so RmiSend alone decides what those cases do.
	/// </summary>
	public bool CG_RequestMailConfirm( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Guid mailUUID )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15064;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, mailUUID);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestMailConfirm, (Nettention.Proud.RmiID)15064);
	}
	/// <summary>
	/// A request with no arguments: the message holds only the RmiID 15065 and nothing after it.
	/// </summary>
	public bool CG_RequestMailCheck( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15065;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestMailCheck, (Nettention.Proud.RmiID)15065);
	}

	/// <summary>
	/// Same ID-only payload as the single-target overload above, sent to every host in the array.
	/// </summary>
	public bool CG_RequestMailCheck( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15065;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestMailCheck, (Nettention.Proud.RmiID)15065);
	}
	/// <summary>
	/// The category goes through EvvaTec.Marshaler rather than Nettention.Proud.Marshaler, because
	/// MailCategoryType is a project type. Changing the enum's wire form in that marshaler changes
	/// what this sends.
	/// </summary>
	public bool CG_RequestMailConfirmAll( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , MailCategoryType type )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15066;
		__msgSend.Write(rmiId );
		EvvaTec.Marshaler.Write(__msgSend, type);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestMailConfirmAll, (Nettention.Proud.RmiID)15066);
	}

	/// <summary>
	/// The array form writes the category through EvvaTec.Marshaler just as the single-target form
	/// does, so both change together if that marshaler changes.
	/// </summary>
	public bool CG_RequestMailConfirmAll( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , MailCategoryType type )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15066;
		__msgSend.Write(rmiId );
		EvvaTec.Marshaler.Write(__msgSend, type);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestMailConfirmAll, (Nettention.Proud.RmiID)15066);
	}
	/// <summary>
	/// ID-only request, 15067. Adding a parameter later means adding the matching write in both
	/// overloads after the ID.
	/// </summary>
	public bool CG_RequestOwnHeroList( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15067;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestOwnHeroList, (Nettention.Proud.RmiID)15067);
	}

	public bool CG_RequestOwnHeroList( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15067;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestOwnHeroList, (Nettention.Proud.RmiID)15067);
	}
	/// <summary>
	/// Carries one int after the ID; heroRepIndex goes through Nettention.Proud.Marshaler, and this
	/// method puts no range check on it.
	/// </summary>
	public bool CG_RequestHeroEquip( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int heroRepIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15068;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, heroRepIndex);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestHeroEquip, (Nettention.Proud.RmiID)15068);
	}

	public bool CG_RequestHeroEquip( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int heroRepIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15068;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, heroRepIndex);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestHeroEquip, (Nettention.Proud.RmiID)15068);
	}
	/// <summary>
	/// ID-only request, 15069, with the same two-overload pattern.
	/// </summary>
	public bool CG_RequestCurrentEquippedHero( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15069;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentEquippedHero, (Nettention.Proud.RmiID)15069);
	}

	public bool CG_RequestCurrentEquippedHero( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15069;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentEquippedHero, (Nettention.Proud.RmiID)15069);
	}
	/// <summary>
	/// ID-only request, 15070.
	/// </summary>
	public bool CG_RequestCurrentHeroQuestInfo( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15070;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestInfo, (Nettention.Proud.RmiID)15070);
	}

	public bool CG_RequestCurrentHeroQuestInfo( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15070;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestInfo, (Nettention.Proud.RmiID)15070);
	}
	/// <summary>
	/// One int after the ID. The value is passed along unchecked, so any int, including zero or a
	/// negative, goes out as given.
	/// </summary>
	public bool CG_RequestCurrentHeroQuestAccept( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int questIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15071;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, questIndex);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestAccept, (Nettention.Proud.RmiID)15071);
	}

	public bool CG_RequestCurrentHeroQuestAccept( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int questIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15071;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, questIndex);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestAccept, (Nettention.Proud.RmiID)15071);
	}
	/// <summary>
	/// Three ints follow the ID. For example, questIndex 3, conditionValue1 10 and conditionValue2
	/// 0 go out as ID 15072, then 3, then 10, then 0.
	/// </summary>
	public bool CG_RequestCurrentHeroQuestStatusUpdate( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int questIndex , int conditionValue1 , int conditionValue2 )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15072;
		__msgSend.Write(rmiId );
		// Both condition values are plain ints with no meaning given here, so their order is the
		// only thing keeping them apart on the wire.
		Nettention.Proud.Marshaler.Write(__msgSend, questIndex);
		Nettention.Proud.Marshaler.Write(__msgSend, conditionValue1);
		Nettention.Proud.Marshaler.Write(__msgSend, conditionValue2);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestStatusUpdate, (Nettention.Proud.RmiID)15072);
	}

	/// <summary>
	/// Array form of 15072, with the three ints written in the same order as the single-target
	/// form.
	/// </summary>
	public bool CG_RequestCurrentHeroQuestStatusUpdate( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int questIndex , int conditionValue1 , int conditionValue2 )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15072;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, questIndex);
		Nettention.Proud.Marshaler.Write(__msgSend, conditionValue1);
		Nettention.Proud.Marshaler.Write(__msgSend, conditionValue2);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestStatusUpdate, (Nettention.Proud.RmiID)15072);
	}
	/// <summary>
	/// One int after ID 15073; the payload layout matches 15071, and only the ID separates the two
	/// calls.
	/// </summary>
	public bool CG_RequestCurrentHeroQuestReward( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int questIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15073;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, questIndex);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestReward, (Nettention.Proud.RmiID)15073);
	}

	public bool CG_RequestCurrentHeroQuestReward( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int questIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15073;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, questIndex);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestCurrentHeroQuestReward, (Nettention.Proud.RmiID)15073);
	}
	/// <summary>
	/// Two shorts and then a list of Guids. The shorts are written with Nettention.Proud.Marshaler
	/// and the list with EvvaTec.Marshaler, so the payload mixes two marshalers.
	/// </summary>
	public bool CG_RequestHeroStageStart( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , short area , short stage , System.Collections.Generic.List<System.Guid> teamUnitList )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15074;
		__msgSend.Write(rmiId );
		// area goes before stage; since both are shorts, swapping these two lines still compiles
		// but swaps the values at the receiver.
		Nettention.Proud.Marshaler.Write(__msgSend, area);
		Nettention.Proud.Marshaler.Write(__msgSend, stage);
		// The team list goes through EvvaTec.Marshaler, which decides how the list is laid out and
		// what a null or empty list becomes on the wire. This method does nothing special for
		// those cases.
		EvvaTec.Marshaler.Write(__msgSend, teamUnitList);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestHeroStageStart, (Nettention.Proud.RmiID)15074);
	}

	/// <summary>
	/// Array form of 15074 with the same order: area, stage, then the list.
	/// </summary>
	public bool CG_RequestHeroStageStart( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , short area , short stage , System.Collections.Generic.List<System.Guid> teamUnitList )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15074;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, area);
		Nettention.Proud.Marshaler.Write(__msgSend, stage);
		EvvaTec.Marshaler.Write(__msgSend, teamUnitList);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestHeroStageStart, (Nettention.Proud.RmiID)15074);
	}
	/// <summary>
	/// Four fields after ID 15075, in this order: short area, short stage, bool isClear, int
	/// killMonsterCount.
	/// </summary>
	public bool CG_RequestHeroStageClear( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , short area , short stage , bool isClear , int killMonsterCount )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15075;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, area);
		Nettention.Proud.Marshaler.Write(__msgSend, stage);
		// isClear comes between the shorts and the int, so the receiver must read the bool third.
		// A call with area 1, stage 2, isClear true and 15 kills sends 1, 2, true, 15 after the
		// ID.
		Nettention.Proud.Marshaler.Write(__msgSend, isClear);
		Nettention.Proud.Marshaler.Write(__msgSend, killMonsterCount);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestHeroStageClear, (Nettention.Proud.RmiID)15075);
	}

	/// <summary>
	/// Array form of 15075 with the same four writes in the same order.
	/// </summary>
	public bool CG_RequestHeroStageClear( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , short area , short stage , bool isClear , int killMonsterCount )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15075;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, area);
		Nettention.Proud.Marshaler.Write(__msgSend, stage);
		Nettention.Proud.Marshaler.Write(__msgSend, isClear);
		Nettention.Proud.Marshaler.Write(__msgSend, killMonsterCount);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestHeroStageClear, (Nettention.Proud.RmiID)15075);
	}
	/// <summary>
	/// ID-only request, 15076.
	/// </summary>
	public bool CG_RequestOwnSoulPieceInfo( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15076;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestOwnSoulPieceInfo, (Nettention.Proud.RmiID)15076);
	}

	public bool CG_RequestOwnSoulPieceInfo( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15076;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestOwnSoulPieceInfo, (Nettention.Proud.RmiID)15076);
	}
	/// <summary>
	/// One int after ID 15077; the payload layout matches 15078 and 15079, so only the RmiID tells
	/// these three calls apart.
	/// </summary>
	public bool CG_RequestBuildSoulWithPiece( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int pieceIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15077;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, pieceIndex);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestBuildSoulWithPiece, (Nettention.Proud.RmiID)15077);
	}

	/// <summary>
	/// Array form of 15077.
	/// </summary>
	public bool CG_RequestBuildSoulWithPiece( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int pieceIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15077;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, pieceIndex);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestBuildSoulWithPiece, (Nettention.Proud.RmiID)15077);
	}
	/// <summary>
	/// One int after ID 15078; any int value is sent unchecked.
	/// </summary>
	public bool CG_RequestBuildSoulCondition( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int pieceIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15078;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, pieceIndex);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestBuildSoulCondition, (Nettention.Proud.RmiID)15078);
	}

	public bool CG_RequestBuildSoulCondition( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int pieceIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15078;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, pieceIndex);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestBuildSoulCondition, (Nettention.Proud.RmiID)15078);
	}
	/// <summary>
	/// One int after ID 15079; the same layout as the two calls above.
	/// </summary>
	public bool CG_RequestBuildSoulCompleteWithArcaneStone( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int pieceIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15079;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, pieceIndex);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestBuildSoulCompleteWithArcaneStone, (Nettention.Proud.RmiID)15079);
	}

	public bool CG_RequestBuildSoulCompleteWithArcaneStone( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int pieceIndex )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15079;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, pieceIndex);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestBuildSoulCompleteWithArcaneStone, (Nettention.Proud.RmiID)15079);
	}
	/// <summary>
	/// ID-only request, 15080.
	/// </summary>
	public bool CG_RequestArenaInfo( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15080;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaInfo, (Nettention.Proud.RmiID)15080);
	}

	public bool CG_RequestArenaInfo( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15080;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaInfo, (Nettention.Proud.RmiID)15080);
	}
	/// <summary>
	/// ID-only request, 15081.
	/// </summary>
	public bool CG_RequestArenaRandomOpponentList( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15081;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaRandomOpponentList, (Nettention.Proud.RmiID)15081);
	}

	public bool CG_RequestArenaRandomOpponentList( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15081;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaRandomOpponentList, (Nettention.Proud.RmiID)15081);
	}
	/// <summary>
	/// One Guid after ID 15082. The same Guid-only layout as 15083, so the ID alone picks the
	/// handler.
	/// </summary>
	public bool CG_RequestArenaOpponentInfo( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Guid oppUserUUID )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15082;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, oppUserUUID);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaOpponentInfo, (Nettention.Proud.RmiID)15082);
	}

	public bool CG_RequestArenaOpponentInfo( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Guid oppUserUUID )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15082;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, oppUserUUID);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaOpponentInfo, (Nettention.Proud.RmiID)15082);
	}
	/// <summary>
	/// One Guid after ID 15083; Guid.Empty is not rejected here and goes out like any other value.
	/// </summary>
	public bool CG_RequestArenaMatchStart( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Guid oppUserUUID )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15083;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, oppUserUUID);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaMatchStart, (Nettention.Proud.RmiID)15083);
	}

	public bool CG_RequestArenaMatchStart( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Guid oppUserUUID )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15083;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, oppUserUUID);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaMatchStart, (Nettention.Proud.RmiID)15083);
	}
	/// <summary>
	/// One bool after ID 15084, written with Nettention.Proud.Marshaler.
	/// </summary>
	public bool CG_RequestArenaMatchClear( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , bool youWin )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15084;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, youWin);
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaMatchClear, (Nettention.Proud.RmiID)15084);
	}

	/// <summary>
	/// Array form of 15084, with the same single bool write.
	/// </summary>
	public bool CG_RequestArenaMatchClear( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , bool youWin )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15084;
		__msgSend.Write(rmiId );
		Nettention.Proud.Marshaler.Write(__msgSend, youWin);
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaMatchClear, (Nettention.Proud.RmiID)15084);
	}
	/// <summary>
	/// ID-only request, 15085.
	/// </summary>
	public bool CG_RequestArenaTopRankerList( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15085;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaTopRankerList, (Nettention.Proud.RmiID)15085);
	}

	public bool CG_RequestArenaTopRankerList( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15085;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaTopRankerList, (Nettention.Proud.RmiID)15085);
	}
	/// <summary>
	/// ID-only request, 15086.
	/// </summary>
	public bool CG_RequestArenaMatchRecordList( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15086;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaMatchRecordList, (Nettention.Proud.RmiID)15086);
	}

	public bool CG_RequestArenaMatchRecordList( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15086;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaMatchRecordList, (Nettention.Proud.RmiID)15086);
	}
	/// <summary>
	/// ID-only request, 15087, the highest ID in this set; the same number must appear in both the
	/// Write and the RmiSend call.
	/// </summary>
	public bool CG_RequestArenaResetPlayableTime( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15087;
		__msgSend.Write(rmiId );
		Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
		remotes[0] = remote;

		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaResetPlayableTime, (Nettention.Proud.RmiID)15087);
	}

	/// <summary>
	/// Array form of 15087. Like every array overload here, it sends the one message to all hosts
	/// in the given array through a single RmiSend call.
	/// </summary>
	public bool CG_RequestArenaResetPlayableTime( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext  )
	{
		Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
		__msgSend.SimplePacketMode = this.core.IsSimplePacketMode();
		Nettention.Proud.RmiID rmiId = (Nettention.Proud.RmiID)15087;
		__msgSend.Write(rmiId );
		return RmiSend(remotes, rmiContext , __msgSend, RmiName_CG_RequestArenaResetPlayableTime, (Nettention.Proud.RmiID)15087);
	}
}
}
