namespace PrireNia
{
	/// <summary>
	/// 응답 수신 함수를 호출하는 S2C 프록시이며 응답 수신 함수를 unreliable RMI로 호출하는 인터페이스 함수들을 정의한 S2C 프록시이다.
	/// </summary> 
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
	
	/// <summary> 
	/// 솔 조각 정보 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="soulPieceInfoList">솔 조각 목록&lt;/param>
	/// </summary> 
		public bool CG_RequestOwnSoulPieceInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<SoulPieceInfo>/*<SoulPieceInfo>*/ soulPieceInfoList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			// The packet mode is copied from the core for every message, so the encoding follows
			// whatever the connection is using when the message is sent, not when the proxy was
			// created.
			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// The method ID is the first value written after the header, and the receiving stub
			// dispatches on it, so 17147 has to match the client's handler for this reply exactly.
			// IDs run in consecutive pairs from here, an OK reply then its Cancel reply, up to
			// 17168.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17147;
			__msgToSend.Write(methodId);
			// The list goes through the project's own marshaler rather than
			// Nettention.Proud.Marshaler, so the element layout is whatever AGNet.Marshaler
			// defines for SoulPieceInfo. The receiver must read it with the matching reader.
			EvvaTec.Marshaler.Write(__msgToSend,soulPieceInfoList);

			// A single target is wrapped in a one-element array because RmiSend only takes an
			// array. This overload and the array overload below therefore produce the same bytes
			// on the wire.
			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			// The return value is whatever RmiSend reports, passed back unchanged. The RmiName
			// constant is handed over together with the numeric ID, so the name and the ID must be
			// changed together.
			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestOwnSoulPieceInfoOK, methodId);
		}

		/// <summary>
		/// This overload sends to every host in the array. It writes the same ID and fields in the
		/// same order as the single-target version, and the two must stay in step or receivers will
		/// misread one of them.
		/// </summary>
		public bool CG_RequestOwnSoulPieceInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<SoulPieceInfo>/*<SoulPieceInfo>*/ soulPieceInfoList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17147;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,soulPieceInfoList);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestOwnSoulPieceInfoOK, methodId);
		}
	
	/// <summary> 
	/// 솔 조각 정보 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestOwnSoulPieceInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// Every Cancel reply carries only a PacketError, and it is written with
			// AGNet.Marshaler, so the enum's width on the wire is set there. Adding values to
			// PacketError does not change this method, but the client must know the new values.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17148;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestOwnSoulPieceInfoCancel, methodId);
		}

		/// <summary>
		/// This overload differs from the one above only in how the targets are given; the payload
		/// and ID 17148 are the same.
		/// </summary>
		public bool CG_RequestOwnSoulPieceInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17148;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestOwnSoulPieceInfoCancel, methodId);
		}
	
	/// <summary> 
	/// 조건을 만족하지않은 상태에서 재료를 이용한 솔 건설 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="currentPieceInfo">현재 재료의 솔 조각 ID&lt;/param>
	/// </summary> 
		public bool CG_RequestBuildSoulWithPieceOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SoulPieceInfo/*::DBGlobal::SoulPieceInfo*/ currentPieceInfo)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// The payload is a single SoulPieceInfo with no unit info. This is what separates this
			// reply from the condition-met reply 17151, which adds the built unit after the same
			// field.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17149;
			__msgToSend.Write(methodId);
			// The field order is part of the protocol, because the receiver reads the values back
			// in the order they were written.
			EvvaTec.Marshaler.Write(__msgToSend,currentPieceInfo);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulWithPieceOK, methodId);
		}

		/// <summary>
		/// This must write exactly what the single-target version writes, under ID 17149.
		/// </summary>
		public bool CG_RequestBuildSoulWithPieceOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SoulPieceInfo/*::DBGlobal::SoulPieceInfo*/ currentPieceInfo)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17149;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,currentPieceInfo);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulWithPieceOK, methodId);
		}
	
	/// <summary> 
	/// 조건을 만족하지않은 상태에서 재료를 이용한 솔 건설 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestBuildSoulWithPieceCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// Same error-only payload as the other Cancel replies, but under its own ID, so the
			// client can tell which request failed.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17150;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulWithPieceCancel, methodId);
		}

		public bool CG_RequestBuildSoulWithPieceCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17150;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulWithPieceCancel, methodId);
		}
	
	/// <summary> 
	/// 조건을 만족한 상태에서 재료를 이용한 솔 건설 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="currentPieceInfo">현재 재료의 솔 조각 ID&lt;/param>
	/// &lt;param name="newGameUnit">건설된 솔의 정보&lt;/param>
	/// </summary> 
		public bool CG_RequestBuildSoulConditionOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SoulPieceInfo/*::DBGlobal::SoulPieceInfo*/ currentPieceInfo, GameUnitInfo/*::AGNetGlobal::GameUnitInfo*/ newGameUnit)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17151;
			__msgToSend.Write(methodId);
			// The piece info is written first and the new unit second. Swapping the two would make
			// the client decode the values into the wrong types.
			EvvaTec.Marshaler.Write(__msgToSend,currentPieceInfo);
			EvvaTec.Marshaler.Write(__msgToSend,newGameUnit);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulConditionOK, methodId);
		}

		/// <summary>
		/// This is kept in step with the single-target version: ID 17151, piece info followed by
		/// unit info.
		/// </summary>
		public bool CG_RequestBuildSoulConditionOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SoulPieceInfo/*::DBGlobal::SoulPieceInfo*/ currentPieceInfo, GameUnitInfo/*::AGNetGlobal::GameUnitInfo*/ newGameUnit)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17151;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,currentPieceInfo);
			EvvaTec.Marshaler.Write(__msgToSend,newGameUnit);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulConditionOK, methodId);
		}
	
	/// <summary> 
	/// 조건을 만족한 상태에서 재료를 이용한 솔 건설 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestBuildSoulConditionCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17152 is the failure partner of 17151.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17152;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulConditionCancel, methodId);
		}

		public bool CG_RequestBuildSoulConditionCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17152;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulConditionCancel, methodId);
		}
	
	/// <summary> 
	/// 조건을 만족한 상태에서 재료와 아케인 스톤을 이용한 솔 건설 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="currentPieceInfo">현재 재료의 솔 조각 ID&lt;/param>
	/// &lt;param name="newGameUnit">건설된 솔의 정보&lt;/param>
	/// &lt;param name="ownArcaneStone">소각 후 자신이 보유한 아케인 스톤&lt;/param>
	/// </summary> 
		public bool CG_RequestBuildSoulCompleteWithArcaneStoneOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SoulPieceInfo/*::DBGlobal::SoulPieceInfo*/ currentPieceInfo, GameUnitInfo/*::AGNetGlobal::GameUnitInfo*/ newGameUnit, int ownArcaneStone)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17153;
			__msgToSend.Write(methodId);
			// This reply has three fields: piece info, unit info and the stone count. The first
			// two are written in the same order as reply 17151, so a reader for that reply can be
			// extended with one trailing int.
			EvvaTec.Marshaler.Write(__msgToSend,currentPieceInfo);
			EvvaTec.Marshaler.Write(__msgToSend,newGameUnit);
			// The plain int goes through Nettention.Proud.Marshaler while the composite values use
			// AGNet.Marshaler. Only the game's own types need the custom writer.
			Nettention.Proud.Marshaler.Write(__msgToSend,ownArcaneStone);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulCompleteWithArcaneStoneOK, methodId);
		}

		/// <summary>
		/// Same three fields in the same order as the single-target overload, under ID 17153.
		/// </summary>
		public bool CG_RequestBuildSoulCompleteWithArcaneStoneOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SoulPieceInfo/*::DBGlobal::SoulPieceInfo*/ currentPieceInfo, GameUnitInfo/*::AGNetGlobal::GameUnitInfo*/ newGameUnit, int ownArcaneStone)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17153;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,currentPieceInfo);
			EvvaTec.Marshaler.Write(__msgToSend,newGameUnit);
			Nettention.Proud.Marshaler.Write(__msgToSend,ownArcaneStone);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulCompleteWithArcaneStoneOK, methodId);
		}
	
	/// <summary> 
	/// 조건을 만족한 상태에서 재료와 아케인 스톤을 이용한 솔 건설 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestBuildSoulCompleteWithArcaneStoneCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17154 is the failure partner of 17153.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17154;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulCompleteWithArcaneStoneCancel, methodId);
		}

		public bool CG_RequestBuildSoulCompleteWithArcaneStoneCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17154;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestBuildSoulCompleteWithArcaneStoneCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 정보 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="ownArenaUserInfo">아레나 유저 간략 정보&lt;/param>
	/// &lt;param name="lastWeekRank">지난 한주간 최고 순위&lt;/param>
	/// &lt;param name="staminaInfo">스태미너 정보&lt;/param>
	/// &lt;param name="remainSecToLeague">리그 일정이 종료되기까지 남은 시간&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, ArenaUserSimpleInfo/*::DBGlobal::ArenaUserSimpleInfo*/ ownArenaUserInfo, int lastWeekRank, StaminaInfo/*::AGNetGlobal::StaminaInfo*/ staminaInfo, int remainSecToLeague)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17155;
			__msgToSend.Write(methodId);
			// The order is user info, int, stamina, int. Because two custom-marshaled values
			// alternate with two ints, reordering any of the four would silently shift every field
			// after it.
			EvvaTec.Marshaler.Write(__msgToSend,ownArenaUserInfo);
			Nettention.Proud.Marshaler.Write(__msgToSend,lastWeekRank);
			EvvaTec.Marshaler.Write(__msgToSend,staminaInfo);
			// The remaining time in seconds is written last, as an int.
			Nettention.Proud.Marshaler.Write(__msgToSend,remainSecToLeague);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaInfoOK, methodId);
		}

		/// <summary>
		/// This must mirror the single-target version's four fields, under ID 17155.
		/// </summary>
		public bool CG_RequestArenaInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, ArenaUserSimpleInfo/*::DBGlobal::ArenaUserSimpleInfo*/ ownArenaUserInfo, int lastWeekRank, StaminaInfo/*::AGNetGlobal::StaminaInfo*/ staminaInfo, int remainSecToLeague)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17155;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,ownArenaUserInfo);
			Nettention.Proud.Marshaler.Write(__msgToSend,lastWeekRank);
			EvvaTec.Marshaler.Write(__msgToSend,staminaInfo);
			Nettention.Proud.Marshaler.Write(__msgToSend,remainSecToLeague);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaInfoOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 정보 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17156 is the failure partner of 17155.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17156;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaInfoCancel, methodId);
		}

		public bool CG_RequestArenaInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17156;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaInfoCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 랜덤 상대방 목록 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="ownRank">자신의 순위&lt;/param>
	/// &lt;param name="oppUserInfoList">상대의 정보 목록(최대 5명)&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaRandomOpponentListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int ownRank, System.Collections.Generic.List<ArenaUserSimpleInfo>/*<DBGlobal::ArenaUserSimpleInfo>*/ oppUserInfoList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17157;
			__msgToSend.Write(methodId);
			// The own rank goes in before the list. The list can have any length the caller gives,
			// and nothing here enforces the five-entry maximum named in the parameter doc.
			Nettention.Proud.Marshaler.Write(__msgToSend,ownRank);
			EvvaTec.Marshaler.Write(__msgToSend,oppUserInfoList);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaRandomOpponentListOK, methodId);
		}

		/// <summary>
		/// Same rank-then-list payload under ID 17157.
		/// </summary>
		public bool CG_RequestArenaRandomOpponentListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int ownRank, System.Collections.Generic.List<ArenaUserSimpleInfo>/*<DBGlobal::ArenaUserSimpleInfo>*/ oppUserInfoList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17157;
			__msgToSend.Write(methodId);
			Nettention.Proud.Marshaler.Write(__msgToSend,ownRank);
			EvvaTec.Marshaler.Write(__msgToSend,oppUserInfoList);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaRandomOpponentListOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 랜덤 상대방 목록 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaRandomOpponentListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17158 is the failure partner of 17157.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17158;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaRandomOpponentListCancel, methodId);
		}

		public bool CG_RequestArenaRandomOpponentListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17158;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaRandomOpponentListCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 상대방 정보 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="oppInfo">상대방 정보&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaOpponentInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, OpponentInfo/*::AGNetGlobal::OpponentInfo*/ oppInfo)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17159;
			__msgToSend.Write(methodId);
			// The whole opponent payload is one OpponentInfo written by AGNet.Marshaler.
			EvvaTec.Marshaler.Write(__msgToSend,oppInfo);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaOpponentInfoOK, methodId);
		}

		/// <summary>
		/// Same single-field payload under ID 17159.
		/// </summary>
		public bool CG_RequestArenaOpponentInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, OpponentInfo/*::AGNetGlobal::OpponentInfo*/ oppInfo)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17159;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,oppInfo);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaOpponentInfoOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 상대방 정보 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaOpponentInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17160 is the failure partner of 17159.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17160;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaOpponentInfoCancel, methodId);
		}

		public bool CG_RequestArenaOpponentInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17160;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaOpponentInfoCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 대전 시작 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="ingameMoney">자신이 보유한 인게임 머니&lt;/param>
	/// &lt;param name="staminaInfo">스태미너 정보&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaMatchStartOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int ingameMoney, StaminaInfo/*::AGNetGlobal::StaminaInfo*/ staminaInfo)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17161;
			__msgToSend.Write(methodId);
			// The money int comes before the stamina struct. The client must read them in that
			// order.
			Nettention.Proud.Marshaler.Write(__msgToSend,ingameMoney);
			EvvaTec.Marshaler.Write(__msgToSend,staminaInfo);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchStartOK, methodId);
		}

		/// <summary>
		/// Same money-then-stamina payload under ID 17161.
		/// </summary>
		public bool CG_RequestArenaMatchStartOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int ingameMoney, StaminaInfo/*::AGNetGlobal::StaminaInfo*/ staminaInfo)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17161;
			__msgToSend.Write(methodId);
			Nettention.Proud.Marshaler.Write(__msgToSend,ingameMoney);
			EvvaTec.Marshaler.Write(__msgToSend,staminaInfo);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchStartOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 대전 시작 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaMatchStartCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17162 is the failure partner of 17161.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17162;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchStartCancel, methodId);
		}

		public bool CG_RequestArenaMatchStartCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17162;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchStartCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 대전 정산에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="rank">자신의 갱신된 순위&lt;/param>
	/// &lt;param name="youWin">자신의 승리 여부&lt;/param>
	/// &lt;param name="ingameMoney">자신이 보유한 인게임 머니&lt;/param>
	/// &lt;param name="arenaExp">자신이 누적한 아레나 경험치&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaMatchClearOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int rank, bool youWin, int ingameMoney, int arenaExp)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17163;
			__msgToSend.Write(methodId);
			// Four primitives are written in a fixed order: rank, win flag, money, experience. The
			// bool sits between two ints, so moving it changes how every later field is read.
			Nettention.Proud.Marshaler.Write(__msgToSend,rank);
			Nettention.Proud.Marshaler.Write(__msgToSend,youWin);
			Nettention.Proud.Marshaler.Write(__msgToSend,ingameMoney);
			Nettention.Proud.Marshaler.Write(__msgToSend,arenaExp);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchClearOK, methodId);
		}

		/// <summary>
		/// Same four fields in the same order under ID 17163.
		/// </summary>
		public bool CG_RequestArenaMatchClearOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int rank, bool youWin, int ingameMoney, int arenaExp)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17163;
			__msgToSend.Write(methodId);
			Nettention.Proud.Marshaler.Write(__msgToSend,rank);
			Nettention.Proud.Marshaler.Write(__msgToSend,youWin);
			Nettention.Proud.Marshaler.Write(__msgToSend,ingameMoney);
			Nettention.Proud.Marshaler.Write(__msgToSend,arenaExp);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchClearOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 대전 정산 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaMatchClearCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17164 is the failure partner of 17163.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17164;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchClearCancel, methodId);
		}

		public bool CG_RequestArenaMatchClearCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17164;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchClearCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 랭킹 순위 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="topRankerList">랭킹 Top 10 유저 정보&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaTopRankerListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<ArenaUserSimpleInfo>/*<DBGlobal::ArenaUserSimpleInfo>*/ topRankerList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17165;
			__msgToSend.Write(methodId);
			// The list is sent as given. The Top 10 in the parameter doc is not checked here, so
			// the caller decides how many entries go out.
			EvvaTec.Marshaler.Write(__msgToSend,topRankerList);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaTopRankerListOK, methodId);
		}

		/// <summary>
		/// Same list payload under ID 17165.
		/// </summary>
		public bool CG_RequestArenaTopRankerListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<ArenaUserSimpleInfo>/*<DBGlobal::ArenaUserSimpleInfo>*/ topRankerList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17165;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,topRankerList);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaTopRankerListOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 랭킹 순위 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaTopRankerListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17166 is the failure partner of 17165.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17166;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaTopRankerListCancel, methodId);
		}

		public bool CG_RequestArenaTopRankerListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17166;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaTopRankerListCancel, methodId);
		}
	
	/// <summary> 
	/// 아레나 기록 목록 요청에 성공하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="recordList">목록&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaMatchRecordListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<ArenaMatchRecord>/*<AGNetGlobal::ArenaMatchRecord>*/ recordList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17167;
			__msgToSend.Write(methodId);
			// Each ArenaMatchRecord is written by AGNet.Marshaler, and the list is sent at
			// whatever length the caller passes.
			EvvaTec.Marshaler.Write(__msgToSend,recordList);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchRecordListOK, methodId);
		}

		/// <summary>
		/// Same list payload under ID 17167.
		/// </summary>
		public bool CG_RequestArenaMatchRecordListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<ArenaMatchRecord>/*<AGNetGlobal::ArenaMatchRecord>*/ recordList)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17167;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,recordList);

			return RmiSend(remotes, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchRecordListOK, methodId);
		}
	
	/// <summary> 
	/// 아레나 기록 목록 요청에 실패하였음을 알린다.
	/// &lt;param name="remote">원격 피어/P2P 그룹의 HostID이다.이 값을 null로 설정하면 모두에게 보낸다.&lt;/param>
	/// &lt;param name="rmiContext">RMI 전송시 설정할 RmiContext 값이다.&lt;/param>
	/// &lt;param name="error">에러 종류&lt;/param>
	/// </summary> 
		public bool CG_RequestArenaMatchRecordListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError/*::SPE_*/ error)
		{
      		Nettention.Proud.Message __msgToSend;
			__msgToSend = new Nettention.Proud.Message();

			__msgToSend.SimplePacketMode = core.IsSimplePacketMode();

			// 17168 is the last ID in this group and the failure partner of 17167. This reply has
			// only the single-target overload.
			Nettention.Proud.RmiID methodId = (Nettention.Proud.RmiID)17168;
			__msgToSend.Write(methodId);
			EvvaTec.Marshaler.Write(__msgToSend,error);

			Nettention.Proud.HostID[] __sendTo__ = new Nettention.Proud.HostID[1];
			__sendTo__[0] = remote;

			return RmiSend(__sendTo__, rmiContext, __msgToSend, RmiName_CG_RequestArenaMatchRecordListCancel, methodId);
		}
	
	}
}
