/*
 * Reads HTTP status codes out of a status text with regular expressions. Each check looks for its
 * three-digit pattern anywhere in the string, not at a fixed position.
 */
using UnityEngine; 

public static class WWWResponse
{
	/// <summary>
	/// 透過WWW回傳的網頁狀態 取得實際狀態碼
	/// </summary>
	/// <param name="status">網頁狀態</param>
	/// <returns>0:沒有實際狀態碼, 200:成功(連線沒問題), 400:客戶端錯誤, 500:功能器錯誤...etc.</returns>
	public static int StatusCode(string status)
	{
		System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(status, @"(\d{3})");
		if (null == match || 0 >= match.Length)
		{
            return 0;
		}
        // Takes the first run of three digits. For "HTTP/1.1 404 Not Found" the "1.1" has no such
        // run, so 404 is returned; with no run at all the result is 0.
        return int.Parse(match.Groups[0].ToString());
	}

	/// <summary>
	/// 透過WWW回傳的網頁狀態，來判斷是否成功連線(試圖連接)
	/// </summary>
	/// <param name="status">網頁狀態</param>
	/// <returns>是/否 連上</returns>
	public static bool IsSuccess(string status)
	{
        return System.Text.RegularExpressions.Regex.IsMatch(status, @"(2\d{2})");
    }

    public static bool IsFail(string status)
    {
        // Any 4xx or 5xx run makes this true, so it equals IsClientError or IsServerError.
        return System.Text.RegularExpressions.Regex.IsMatch(status, @"(4\d{2}|5\d{2})");
    }

    public static bool IsInformational(string status)
    { 
        return System.Text.RegularExpressions.Regex.IsMatch(status, @"1\d{2}");
    }

    public static bool IsRedirectionCompleted(string status)
    { 
        return System.Text.RegularExpressions.Regex.IsMatch(status, @"3\d{2}");
    }

    public static bool IsClientError(string status)
    { 
        return System.Text.RegularExpressions.Regex.IsMatch(status, @"(4\d{2})");
    }

    public static bool IsServerError(string status)
    { 
        return System.Text.RegularExpressions.Regex.IsMatch(status, @"(5\d{2})");
    }
}
