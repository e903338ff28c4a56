/// <summary>
/// OTP 생성 제한을 위한 OTP 입력 횟수.
/// </summary>
public class NMRestrictOTPInput
{
	/// <summary>
	/// Plain data holder. retryDateTime stays an unparsed string, and failCount is stored without
	/// any range check.
	/// </summary>
	private int failCount;
	private string retryDateTime;

	public NMRestrictOTPInput (int failCount, string retryDateTime)
    {
		this.failCount = failCount;
		this.retryDateTime = retryDateTime;
	}
	
	public override string ToString ()
    {
		return "[NMRestrictOTPInput] FailCount(" + failCount + "), RetryDateTime(" + retryDateTime + ")";
	}

	/// <summary>
	/// OTP 입력 값 잘못된 횟수.
	/// </summary>
	public int FailCount {
		get { return failCount; }
		set { failCount = value; }
	}
		
	/// <summary>
	/// OTP 재생성 제한이 풀리는 시각.
	/// </summary>
	public string RetryDateTime {
		get { return retryDateTime; }
		set { retryDateTime = value; }
	}
}
