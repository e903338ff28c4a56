/*
 * Wraps a native session layer behind a singleton. CreateSession must succeed once before
 * GetInstance returns a non-null object, and the instance methods then forward each call to
 * NMUnityController. Asynchronous operations such as sign-in, channel connection, disconnection
 * and OTP follow the same steps: draw a handler number, store the delegate in the shared
 * sHandlerMap under it when the delegate is non-null, then pass the number to the native call.
 * Getters return the native value directly, except GetCipherData, which parses a '$'-delimited
 * string with the NMUnity helpers into an NMCipher.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 세션 정보 객체 (싱글톤)
/// </summary>
public class NMSession
{
	/// <summary>
	/// Only CreateSession assigns this field, and only after the native call returns true;
	/// ResetSession leaves it set.
	/// </summary>
	private static NMSession sInstance = null;

	/// <summary>
	/// Each delegate below is the callback type that the matching method stores in sHandlerMap; its
	/// parameters are the values that operation hands back.
	/// </summary>
	public delegate void SignInDelegate(NMResult result, List<NMChannelConnectOption> ChannelConnectOptionList);

	public delegate void SetChannelSignInDelegate(NMResult result, NMChannel channel);

	public delegate void ConnectToChannelDelegate(NMResult result, List<NMChannelConnectOption> ChannelConnectOptionList);

	public delegate void SelectChannelConnectOptionDelegate(NMResult result);

	public delegate void DisconnectFromChannelDelegate(NMResult result);

	public delegate void IssueOTPDelegate(NMResult result, string OTP, List<NMOTPAuthenticationHistory> OTPAuthenticationHistoryList);

	public delegate void RequestOTPInfoDelegate(NMResult result, NMOTPInfo OTPInfo, NMRestrictOTPInput restrictOTPInput);

	public delegate void CopyPlayerIDWithOTPDelegate(NMResult result, NMRestrictOTPInput restrictOTPInput);


	/// <summary>
	/// 게임 서버와의 통신 전에 NMGameService 관련 설정을 진행합니다.
	/// </summary>
	public static bool CreateSession()
	{
		Debug.Log("[NMSession] CreateSession");

		// A second call after success returns false and keeps the first instance; native failure
		// also returns false, so GetInstance tells the two cases apart.
		if (sInstance != null)
		{
			return false;
		}

		// Reading Controller finds or creates the NMUnityController object and passes its
		// GameObject name to the native side; the instance is built only on a true result, so a
		// failed attempt can be retried.
		if (NMUnityController.nm_session_createSession(NMUnity.Instance.Controller.name))
		{
			sInstance = new NMSession();
			return true;
		}
		return false;
	}

	/// <summary>
	/// 세션 객체(인스턴스)를 가져옵니다.
	/// </summary>
	public static NMSession GetInstance()
	{
		return sInstance;
	}

	/// <summary>
	/// 자동로그인 채널부터 서버에 로그인합니다.
	/// </summary>
	public void SignIn(SignInDelegate callback)
    {
        NMLog.Log("[NMSession] SignIn");

        // The handler number is passed to the native call even when callback is null, in which
        // case nothing is stored under it; every registering method in this class follows these
        // same steps.
        int handlerNum = NMUnityController.getHandlerNum();
        if (callback != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, callback);
        }
        NMUnityController.nm_session_signIn(handlerNum);
    }

    /// <summary>
    /// 메인 채널의 회원 로그인을 진행합니다.
    /// </summary>
    public void SetChannelSignIn(SetChannelSignInDelegate callback)
    {
        NMLog.Log("[NMSession] SetChannelSignIn");

        int handlerNum = NMUnityController.getHandlerNum();
        if (callback != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, callback);
        }
        NMUnityController.nm_session_setChannelSignIn(handlerNum);
    }

	/// <summary>
	/// 선택한 채널에 접속하여 PlayerID를 발급합니다.
	/// </summary>
	public void ConnectToChannel(NMChannel channel, ConnectToChannelDelegate callback)
	{
		NMLog.Log("[NMSession] ConnectToChannel");

		int handlerNum = NMUnityController.getHandlerNum();
		if (callback != null)
		{
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		}

		// The channel enum crosses as its integer value, so its numbering must match what the
		// native call expects.
		NMUnityController.nm_session_connectToChannel((int)channel, handlerNum);
	}

	/// <summary>
	/// ConnectToChannel 결과에 따른 분기처리를 진행합니다.
	/// </summary>
	public void SelectChannelConnectOption(NMChannelConnectOption option, SelectChannelConnectOptionDelegate callback)
	{
		NMLog.Log("[NMSession] SelectChannelConnectOption");

		int handlerNum = NMUnityController.getHandlerNum();
		if (callback != null)
		{
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		}

		// The option is flattened into positional arguments: type and channel as ints, then
		// PlayerID, ChannelID and Region, with the handler number last. Options of this type
		// arrive in the lists given to SignInDelegate and ConnectToChannelDelegate.
		NMUnityController.nm_session_selectChannelConnectOption((int)option.Type, (int)option.Channel, option.PlayerID, option.ChannelID, option.Region, handlerNum);
	}

	/// <summary>
	/// 채널과의 연결을 해제합니다.
	/// </summary>
	public void DisconnectFromChannel(NMChannel channel, DisconnectFromChannelDelegate callback)
	{
		NMLog.Log("[NMSession] DisconnectFromChannel");

		int handlerNum = NMUnityController.getHandlerNum();
		if (callback != null)
		{
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		}

		NMUnityController.nm_session_disconnectFromChannel((int)channel, handlerNum);
	}

	/// <summary>
	/// OTP 코드를 발급합니다.
	/// </summary>
	public void IssueOTP(IssueOTPDelegate callback)
	{
		NMLog.Log("[NMSession] IssueOTP");

		int handlerNum = NMUnityController.getHandlerNum();
		if (callback != null)
		{
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		}

		NMUnityController.nm_session_issueOTP(handlerNum);
	}

    /// <summary>
    /// OTP 인증에 필요한 정보를 요청합니다.
    /// </summary>
    public void RequestOTPInfo(string OTP, RequestOTPInfoDelegate callback)
    {
        NMLog.Log("[NMSession] RequestOTPInfo");

        int handlerNum = NMUnityController.getHandlerNum();
        if (callback != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, callback);
        }

        // The OTP string is passed through unchanged, and CopyPlayerIDWithOTP sends it the same
        // way but under its own handler number.
        NMUnityController.nm_session_requestOTPInfo(OTP, handlerNum);
    }

    /// <summary>
    /// OTP 인증 결과를 확인합니다.
    /// </summary>
    public void CopyPlayerIDWithOTP(string OTP, CopyPlayerIDWithOTPDelegate callback)
    {
        NMLog.Log("[NMSession] CopyPlayerIDWithOTP");

        int handlerNum = NMUnityController.getHandlerNum();
        if (callback != null)
        {
            NMUnityController.sHandlerMap.Add(handlerNum, callback);
        }

        NMUnityController.nm_session_copyPlayerIDWithOTP(OTP, handlerNum);
    }

    /// <summary>
    /// 세션 정보를 초기화합니다.
    /// </summary>
    public void ResetSession()
    {
        NMLog.Log("[NMSession] ResetSession");

        // No handler is registered, and sInstance and any entries in sHandlerMap are left as they
        // are.
        NMUnityController.nm_session_resetSession();
    }

	/// <summary>
	/// 지역정보를 설정합니다.
	/// </summary>
	public void SetRegion(string region)
	{
		NMLog.Log("[NMSession] SetRegion");

		NMUnityController.nm_session_setRegion(region);
	}

	/// <summary>
	/// 지역정보를 반환합니다.
	/// </summary>
	public string GetRegion()
	{
		NMLog.Log("[NMSession] GetRegion");

		return NMUnityController.nm_session_getRegion();
	}

    /// <summary>
    /// PlayerID를 반환합니다.
    /// </summary>
    public string GetPlayerID()
    {
        NMLog.Log("[NMSession] GetPlayerID");

        return NMUnityController.nm_session_getPlayerID();
    }

    /// <summary>
    /// 게임 토큰을 반환합니다.
    /// </summary>
    public string GetGameToken()
    {
        NMLog.Log("[NMSession] GetGameToken");

        return NMUnityController.nm_session_getGameToken();
    }

    /// <summary>
    /// 기기 등록때 생성한 암복호화 키/IV를 반환합니다.
    /// </summary>
    public NMCipher GetCipherData(NMCipherType cipherType)
    {
        NMLog.Log("[NMSession] GetCipherData cipherType:" + cipherType);

        String data = null;

        // A null result from the native call means there is no cipher data, and the method returns
        // null instead of an NMCipher.
        data = NMUnityController.nm_session_getCipherData((int)cipherType);
        if (data == null)
        {
            return null;
        }

        // The string holds an int, then two length-prefixed strings, read in that order. For
        // example, "1$3$abc$2$xy$" gives type 1, key "abc" and IV "xy". The helpers' bool results
        // are not checked, so a missing field keeps its default (0 or null), and a zero-length key
        // or IV also comes back as null.
        int _cipherType = 0;
        String _key = null;
        String _iv = null;
        NMUnity.GetIntValue(ref data, ref _cipherType);
        NMUnity.GetStringValue(ref data, ref _key);
        NMUnity.GetStringValue(ref data, ref _iv);

        NMCipher cipher = new NMCipher((NMCipherType)_cipherType, _key, _iv);
        return cipher;
    }

    /// <summary>
    /// 채널 ID를 반환합니다.
    /// </summary>
    public string GetChannelID(NMChannel channel)
    {
        NMLog.Log("[NMSession] GetChannelID channel:" + channel);

        return NMUnityController.nm_session_getChannelID((int)channel);
    }

    /// <summary>
	/// 국가정보를 반환합니다.
	/// </summary>
    public string GetCountryCode()
    {
        NMLog.Log("[NMSession] GetCountryCode");

        return NMUnityController.nm_session_getCountryCode();
    }
}
