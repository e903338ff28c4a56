/// <summary>
/// WWWRequestPostData
/// </summary>
public class WWWRequestPostData
{
	/// <summary>
	/// Initializes a new instance of the <see cref="WWWRequestPostData"/> class.
	/// </summary>
	public WWWRequestPostData ()
	{
	}

	/// <summary>
	/// byte[] Empty
	/// </summary>
	public static byte[] Empty{
		// Returns null, not a zero-length array.
		get{ return null; }
	}

}
