/*
 * Two mutable data holders. NMOTPInfo carries an OTP with its player and region, plus a list of
 * NMOTPAuthenticationHistory entries. Each entry records a game code, a player id and a creation
 * time as strings. Both types expose read-write properties over private fields.
 */
using System.Collections.Generic;

/// <summary>
/// OTP 정보.
/// </summary>
public class NMOTPInfo
{
	private string otp;
	private string playerId;
	private string region;
	private List<NMOTPAuthenticationHistory> otpAuthenticationHistoryList;

	public NMOTPInfo (string OTP, string playerId, string region, List<NMOTPAuthenticationHistory> OTPAuthenticationHistoryList)
	{
		this.otp = OTP;
		this.playerId = playerId;
		this.region = region;
		// The list is stored by reference, so later changes the caller makes to it show up here,
		// and null is accepted.
		this.otpAuthenticationHistoryList = OTPAuthenticationHistoryList;
	}

	public override string ToString ()
	{
		// The history list is concatenated directly, so the text shows List's ToString (its type
		// name), or nothing for null, rather than the entries.
		return "[OTPInfo] OTP(" + otp +
			"), PlayerId(" + playerId +
			"), Region(" + region +
			"), OTPAuthenticationHistoryList(" + otpAuthenticationHistoryList + ")";
	}

	public string OTP {
		get { return otp; }
		set { otp = value; }
	}

	public string PlayerId {
		get { return playerId; }
		set { playerId = value; }
	}

	public string Region {
		get { return region; }
		set { region = value; }
	}

	public List<NMOTPAuthenticationHistory> OTPAuthenticationHistoryList {
		get { return otpAuthenticationHistoryList; }
		set { otpAuthenticationHistoryList = value; }
	}
}

/// <summary>
/// OTP 생성 이력 정보.
/// </summary>
public class NMOTPAuthenticationHistory
{
	private string gameCode;
	private string playerId;
	private string creationDate;
    
	public NMOTPAuthenticationHistory (string gameCode, string playerId, string creationDate)
	{
		this.gameCode = gameCode;
		this.playerId = playerId;
		this.creationDate = creationDate;
	}

	public override string ToString ()
	{
		return "[OTPAuthenticationHistory] GameCode(" + gameCode +
			"), PlayerId(" + playerId +
			"), CreationDate(" + creationDate + ")";
	}

	/// <summary>
	/// 게임 식별코드.
	/// </summary>
	public string GameCode {
		get { return gameCode; }
		set { gameCode = value; }
	}

	/// <summary>
	/// 사용자 식별 아이디.
	/// </summary>
	public string PlayerId {
		get { return playerId; }
		set { playerId = value; }
	}

	/// <summary>
	/// OTP 생성 시점.
	/// </summary>
	public string CreationData {
		// CreationData reads and writes the creationDate field.
		get { return creationDate; }
		set { creationDate = value; }
	}
}
