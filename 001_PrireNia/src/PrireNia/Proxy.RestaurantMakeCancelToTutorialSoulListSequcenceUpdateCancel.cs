/*
 * Sends reply messages to remote hosts for restaurant rewards, mercenary actions, decoration and
 * lobby lookups, material combining and tutorial soul-list steps, with one method per remote call
 * on the Proxy partial class. Every method follows the same path: create a Message, copy the
 * core's simple packet mode onto it, write a fixed RmiID, marshal the arguments in parameter
 * order, then pass the message, its RmiName_ constant and the id to RmiSend. Apart from the first
 * call, the ids come in OK/Cancel pairs from 17473 to 17494, and each Cancel carries only a
 * PacketError. Every call except CG_RequestRestaurantMakeCancel has a single-host overload that
 * wraps its HostID in a one-element array and writes the same bytes as the array overload. The
 * only shared state read is the inherited core, and it is read once per send.
 */
using Nettention.Proud;

namespace PrireNia
{
public partial class Proxy:RmiProxy
{
	// 식당 만들기 실패시.
	public bool CG_RequestRestaurantMakeCancel(HostID[] remotes,RmiContext rmiContext ,global::PacketError error)
	{
		// Each call builds its own Message, so two sends share no buffer, even when they go to the
		// same hosts.
		Message __msg = new Message();
		// The mode flag is copied from the core before the id or any argument is written, so the
		// whole message uses one framing setting.
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// 17472 tells the receiver which call this is. It stands alone, and the OK/Cancel pairs in
		// this file start at 17473.
		RmiID __msgid = (RmiID)17472;
		// The id always comes first. For this call the full body is [RmiID 17472][PacketError].
		__msg.Write(__msgid);
		// Custom types such as PacketError are written through EvvaTec.Marshaler, while built-in
		// types such as Int32, Guid and SByte use the unqualified Marshaler.
		EvvaTec.Marshaler.Write(__msg,error);	
		// This call is declared only with a host array, so a caller with one recipient builds the
		// array itself. The bool is RmiSend's result, returned unchanged.
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantMakeCancel, __msgid);	
	}//end of method
	
	// 식당에서 보상정보요청.
	public bool CG_RequestRestaurantRewardOK(HostID remote, RmiContext rmiContext ,global::ItemResultInfo itemResultInfo)
	{
		// This single-host form writes exactly the same bytes as the array overload below. The
		// only difference is how the recipient list is formed.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// Both overloads of this call share 17473, and the matching Cancel uses the next id,
		// 17474.
		RmiID __msgid = (RmiID)17473;
		__msg.Write(__msgid);
		// The ItemResultInfo is the entire payload after the id.
		EvvaTec.Marshaler.Write(__msg,itemResultInfo);	
		// RmiSend takes an array, so the one HostID is placed in a length-1 array.
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		// The RmiName_ constant and the id are passed together and belong to the same call.
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestRestaurantRewardOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends one message, built once, to every host in remotes.
	/// </summary>
	public bool CG_RequestRestaurantRewardOK(HostID[] remotes, RmiContext rmiContext ,global::ItemResultInfo itemResultInfo)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17473;
		__msg.Write(__msgid);
		// The payload must match the single-host overload field for field, or the two overloads
		// would produce different bodies under the same id.
		EvvaTec.Marshaler.Write(__msg,itemResultInfo);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantRewardOK, __msgid);	
	}//end of method
	
	// 식당에서 보상요청 실패시.
	public bool CG_RequestRestaurantRewardCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the reward call above. Its body is [17474][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// 17474 is the Cancel partner of 17473.
		RmiID __msgid = (RmiID)17474;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		// As in every single-host overload here, the array is sized exactly 1 and holds only the
		// given remote.
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestRestaurantRewardCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the reward failure reply writes the same body as the single-host form.
	/// </summary>
	public bool CG_RequestRestaurantRewardCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17474;
		__msg.Write(__msgid);
		// PacketError is the only payload of every Cancel message in this file.
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantRewardCancel, __msgid);	
	}//end of method
	
	// 식당 즉시 보상받기 성공시.
	public bool CG_RequestRestaurantImmediatelyRewardOK(HostID remote, RmiContext rmiContext ,global::ItemResultInfo itemResultInfo,System.Int32 ownJewel)
	{
		// This success reply carries two fields, so the order in which they are written matters.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// Both overloads use 17475, and its Cancel uses 17476.
		RmiID __msgid = (RmiID)17475;
		__msg.Write(__msgid);
		// The ItemResultInfo is written first, then the jewel count. The body is
		// [17475][ItemResultInfo][Int32 ownJewel].
		EvvaTec.Marshaler.Write(__msg,itemResultInfo);	
		// ownJewel is a 32-bit signed value, so it can range from -2147483648 to 2147483647.
		Marshaler.Write(__msg,ownJewel);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestRestaurantImmediatelyRewardOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form writes the same two fields in the same order as the single-host version.
	/// </summary>
	public bool CG_RequestRestaurantImmediatelyRewardOK(HostID[] remotes, RmiContext rmiContext ,global::ItemResultInfo itemResultInfo,System.Int32 ownJewel)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17475;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,itemResultInfo);	
		// If this Int32 were moved ahead of the ItemResultInfo, a reader that takes fields in
		// declared order would misread both.
		Marshaler.Write(__msg,ownJewel);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantImmediatelyRewardOK, __msgid);	
	}//end of method
	
	// 식당 즉시 보상받기 실패시.
	public bool CG_RequestRestaurantImmediatelyRewardCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the immediate reward call, with the body
		// [17476][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17476;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestRestaurantImmediatelyRewardCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the immediate reward failure reply sends to every host in remotes.
	/// </summary>
	public bool CG_RequestRestaurantImmediatelyRewardCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17476;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantImmediatelyRewardCancel, __msgid);	
	}//end of method
	
	// 용병 제출완료요청.
	public bool CG_RequestMercenarySubmitOK(HostID remote, RmiContext rmiContext ,System.Guid MercenaryUUID,System.Int32 rewardGold)
	{
		// The body is [17477][Guid MercenaryUUID][Int32 rewardGold].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// Both overloads use 17477, and its Cancel uses 17478.
		RmiID __msgid = (RmiID)17477;
		__msg.Write(__msgid);
		// The Guid is written through the plain Marshaler, just like the built-in integer types.
		Marshaler.Write(__msg,MercenaryUUID);	
		// rewardGold is written after the Guid. Reversing the two writes would change the byte
		// layout the receiver sees.
		Marshaler.Write(__msg,rewardGold);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenarySubmitOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends the mercenary id and gold together to every listed host.
	/// </summary>
	public bool CG_RequestMercenarySubmitOK(HostID[] remotes, RmiContext rmiContext ,System.Guid MercenaryUUID,System.Int32 rewardGold)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17477;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,MercenaryUUID);	
		Marshaler.Write(__msg,rewardGold);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenarySubmitOK, __msgid);	
	}//end of method
	
	// 용병 제출완료 실패시.
	public bool CG_RequestMercenarySubmitCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the mercenary submit call, with the body
		// [17478][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17478;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenarySubmitCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the submit failure reply writes the same bytes as the single-host form.
	/// </summary>
	public bool CG_RequestMercenarySubmitCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17478;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenarySubmitCancel, __msgid);	
	}//end of method
	
	// 용병 고용완료 응답.
	public bool CG_RequestMercenaryUseOK(HostID remote, RmiContext rmiContext ,System.Int32 ownFriendPoint)
	{
		// The only payload is one Int32, so the body is [17479][ownFriendPoint].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// 17479 is paired with the Cancel id 17480.
		RmiID __msgid = (RmiID)17479;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,ownFriendPoint);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenaryUseOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form carries the same single friend-point value to every host.
	/// </summary>
	public bool CG_RequestMercenaryUseOK(HostID[] remotes, RmiContext rmiContext ,System.Int32 ownFriendPoint)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17479;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,ownFriendPoint);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenaryUseOK, __msgid);	
	}//end of method
	
	// 용병 고용완료 실패시.
	public bool CG_RequestMercenaryUseCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the mercenary use call, with the body
		// [17480][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17480;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenaryUseCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the use failure reply sends to every host in remotes.
	/// </summary>
	public bool CG_RequestMercenaryUseCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17480;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenaryUseCancel, __msgid);	
	}//end of method
	
	// 용병 상세정보 응답
	public bool CG_RequestMercenaryInfoOK(HostID remote, RmiContext rmiContext ,global::MercenaryInfo info)
	{
		// The whole MercenaryInfo is written as one custom-marshaled value after the id 17481.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17481;
		__msg.Write(__msgid);
		// MercenaryInfo goes through EvvaTec.Marshaler, which sets its field layout.
		EvvaTec.Marshaler.Write(__msg,info);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenaryInfoOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends the same MercenaryInfo body to every listed host.
	/// </summary>
	public bool CG_RequestMercenaryInfoOK(HostID[] remotes, RmiContext rmiContext ,global::MercenaryInfo info)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17481;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,info);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenaryInfoOK, __msgid);	
	}//end of method
	
	// 용병 상세정보 실패시.
	public bool CG_RequestMercenaryInfoCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the mercenary info call, with the body
		// [17482][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17482;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenaryInfoCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the info failure reply writes the same bytes as the single-host form.
	/// </summary>
	public bool CG_RequestMercenaryInfoCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17482;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenaryInfoCancel, __msgid);	
	}//end of method
	
	// 용병 대기실 취소 완료 응답
	public bool CG_RequestMercenaryReleaseOK(HostID remote, RmiContext rmiContext ,System.Int32 rewardGold)
	{
		// The body is [17483][Int32 rewardGold]. The field has the same name and type as in the
		// submit reply, but it is a different message id.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// 17483 is paired with the Cancel id 17484.
		RmiID __msgid = (RmiID)17483;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,rewardGold);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenaryReleaseOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends one gold value to every host in remotes.
	/// </summary>
	public bool CG_RequestMercenaryReleaseOK(HostID[] remotes, RmiContext rmiContext ,System.Int32 rewardGold)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17483;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,rewardGold);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenaryReleaseOK, __msgid);	
	}//end of method
	
	// 용병 대기실 취소 실패시 .
	public bool CG_RequestMercenaryReleaseCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the mercenary release call, with the body
		// [17484][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17484;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMercenaryReleaseCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the release failure reply sends to every listed host.
	/// </summary>
	public bool CG_RequestMercenaryReleaseCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17484;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMercenaryReleaseCancel, __msgid);	
	}//end of method
	
	// 데코 정보조회 완료응답
	public bool CG_RequestDecorationInfoOK(HostID remote, RmiContext rmiContext ,System.Collections.Generic.List<global::DecorationInfo> decoration)
	{
		// This reply carries a whole List<DecorationInfo> as one value after the id 17485.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17485;
		__msg.Write(__msgid);
		// The list, including how its length and elements are written, is handled entirely by
		// EvvaTec.Marshaler.
		EvvaTec.Marshaler.Write(__msg,decoration);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestDecorationInfoOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form writes the same list to every host in remotes.
	/// </summary>
	public bool CG_RequestDecorationInfoOK(HostID[] remotes, RmiContext rmiContext ,System.Collections.Generic.List<global::DecorationInfo> decoration)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17485;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,decoration);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestDecorationInfoOK, __msgid);	
	}//end of method
	
	// 데코 정보조회 실패시.
	public bool CG_RequestDecorationInfoCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the decoration lookup, with the body [17486][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17486;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestDecorationInfoCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the decoration failure reply writes the same bytes as the single-host
	/// form.
	/// </summary>
	public bool CG_RequestDecorationInfoCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17486;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestDecorationInfoCancel, __msgid);	
	}//end of method
	
	// 잡화 조합응답
	public bool CG_RequestMaterialCombineOK(HostID remote, RmiContext rmiContext ,System.Int32 combineItem,System.Int32 combineItem_Count,System.Int32 rewardItem,System.Int32 rewardItem_Count,global::ItemType type,System.Int32 ownMoney)
	{
		// This is the widest payload in the file: six fields after the id 17487.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17487;
		__msg.Write(__msgid);
		// The fields are written in this order: combineItem, combineItem_Count, rewardItem,
		// rewardItem_Count, type, ownMoney. The first four are all Int32, so swapping any two of
		// them still sends without error but moves values into the wrong slots for a reader that
		// takes fields in order.
		Marshaler.Write(__msg,combineItem);	
		Marshaler.Write(__msg,combineItem_Count);	
		Marshaler.Write(__msg,rewardItem);	
		Marshaler.Write(__msg,rewardItem_Count);	
		// ItemType is the only custom-marshaled field here and sits between the four Int32 values
		// and ownMoney.
		EvvaTec.Marshaler.Write(__msg,type);	
		// ownMoney is written last, so it is the final four bytes of the Int32 section.
		Marshaler.Write(__msg,ownMoney);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMaterialCombineOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form must keep the exact six-field order of the single-host overload above.
	/// </summary>
	public bool CG_RequestMaterialCombineOK(HostID[] remotes, RmiContext rmiContext ,System.Int32 combineItem,System.Int32 combineItem_Count,System.Int32 rewardItem,System.Int32 rewardItem_Count,global::ItemType type,System.Int32 ownMoney)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17487;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,combineItem);	
		Marshaler.Write(__msg,combineItem_Count);	
		Marshaler.Write(__msg,rewardItem);	
		Marshaler.Write(__msg,rewardItem_Count);	
		// In the array form too, the ItemType goes through EvvaTec.Marshaler, in the same position
		// as the single-host overload.
		EvvaTec.Marshaler.Write(__msg,type);	
		Marshaler.Write(__msg,ownMoney);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMaterialCombineOK, __msgid);	
	}//end of method
	
	// 잡화 조합요청 실패시.
	public bool CG_RequestMaterialCombineCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for material combining, with the body [17488][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17488;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestMaterialCombineCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the combine failure reply sends to every listed host.
	/// </summary>
	public bool CG_RequestMaterialCombineCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17488;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMaterialCombineCancel, __msgid);	
	}//end of method
	
	// 로비정보 확인 응답
	public bool CG_RequestVisitLobbyInfoOK(HostID remote, RmiContext rmiContext ,global::VisitLobbyInfo lobbyInfo)
	{
		// A single VisitLobbyInfo follows the id 17489.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17489;
		__msg.Write(__msgid);
		// The layout of VisitLobbyInfo is set by EvvaTec.Marshaler.
		EvvaTec.Marshaler.Write(__msg,lobbyInfo);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestVisitLobbyInfoOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends the same lobby info to every host in remotes.
	/// </summary>
	public bool CG_RequestVisitLobbyInfoOK(HostID[] remotes, RmiContext rmiContext ,global::VisitLobbyInfo lobbyInfo)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17489;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,lobbyInfo);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestVisitLobbyInfoOK, __msgid);	
	}//end of method
	
	// 로비정보 확인 실패시.
	public bool CG_RequestVisitLobbyInfoCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the lobby info call, with the body [17490][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17490;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestVisitLobbyInfoCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the lobby failure reply writes the same bytes as the single-host form.
	/// </summary>
	public bool CG_RequestVisitLobbyInfoCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17490;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestVisitLobbyInfoCancel, __msgid);	
	}//end of method
	
	// 튜토리얼에서 사용 영혼 리스트 업데이트 요청 성공시.
	public bool CG_RequestTutorialSoulListSequcenceOK(HostID remote, RmiContext rmiContext ,System.SByte sequenceIndex)
	{
		// The payload is one SByte, so sequenceIndex can only range from -128 to 127.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		// 17491 is paired with the Cancel id 17492.
		RmiID __msgid = (RmiID)17491;
		__msg.Write(__msgid);
		// sequenceIndex is written through the plain Marshaler as a signed byte, not widened to
		// Int32.
		Marshaler.Write(__msg,sequenceIndex);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends the same sequence index to every listed host.
	/// </summary>
	public bool CG_RequestTutorialSoulListSequcenceOK(HostID[] remotes, RmiContext rmiContext ,System.SByte sequenceIndex)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17491;
		__msg.Write(__msgid);
		Marshaler.Write(__msg,sequenceIndex);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceOK, __msgid);	
	}//end of method
	
	// 튜토리얼에서 사용 영혼 리스트 업데이트 요청 실패시.
	public bool CG_RequestTutorialSoulListSequcenceCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the sequence step, with the body [17492][PacketError].
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17492;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the sequence failure reply sends to every host in remotes.
	/// </summary>
	public bool CG_RequestTutorialSoulListSequcenceCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17492;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceCancel, __msgid);	
	}//end of method
	
	// 튜토리얼에서 사용 영혼 리스트 업데이트 완료.
	public bool CG_RequestTutorialSoulListSequcenceUpdateOK(HostID remote, RmiContext rmiContext )
	{
		// This message has no arguments, so the body is only the id 17493 and the call itself is
		// the signal.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17493;
		// Nothing is marshaled after the id, so a receiver learns everything from the id alone.
		__msg.Write(__msgid);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceUpdateOK, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form sends the empty-bodied update reply to every listed host.
	/// </summary>
	public bool CG_RequestTutorialSoulListSequcenceUpdateOK(HostID[] remotes, RmiContext rmiContext )
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17493;
		__msg.Write(__msgid);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceUpdateOK, __msgid);	
	}//end of method
	
	// 튜토리얼에서 사용 영혼 리스트 업데이트 실패시.
	public bool CG_RequestTutorialSoulListSequcenceUpdateCancel(HostID remote, RmiContext rmiContext ,global::PacketError error)
	{
		// This is the failure reply for the soul-list update, with the body [17494][PacketError].
		// 17494 is the last id used in this file.
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17494;
		__msg.Write(__msgid);
		EvvaTec.Marshaler.Write(__msg,error);	
		HostID[] __remote = new HostID[1];
		__remote[0] = remote;
		return this.RmiSend(__remote, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceUpdateCancel, __msgid);	
	}//end of method 
	/// <summary>
	/// This array form of the update failure reply writes the same bytes as the single-host form.
	/// </summary>
	public bool CG_RequestTutorialSoulListSequcenceUpdateCancel(HostID[] remotes, RmiContext rmiContext ,global::PacketError error)
	{
		Message __msg = new Message();
		__msg.SimplePacketMode = this.core.IsSimplePacketMode();
		RmiID __msgid = (RmiID)17494;
		__msg.Write(__msgid);
		// As with every Cancel here, the PacketError is the whole payload.
		EvvaTec.Marshaler.Write(__msg,error);	
		return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSoulListSequcenceUpdateCancel, __msgid);	
	}//end of method
}//end of class

}//end of namespace
