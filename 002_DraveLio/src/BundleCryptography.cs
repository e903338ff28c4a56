/// <summary>
/// Turns the bytes of a table cell or an asset bundle file back into plain data. The data this
/// build ships is stored plain, so Decrypt hands the bytes on unchanged.
/// </summary>
public class BundleCryptography
{
	static BundleCryptography _instance = null;

	public static BundleCryptography Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new BundleCryptography();
			}
			return _instance;
		}
	}

	private BundleCryptography() { }

	/// <summary>
	/// Returns false only when there is nothing to read; dst is then null.
	/// </summary>
	public bool Decrypt(byte[] src, out byte[] dst)
	{
		dst = src;
		return src != null;
	}
}
