// Stand-in for the NM platform SDK's NMCipher (a cipher type with its key and IV), kept with the game's code because it uses the game's NMCipherType (EnumCode.cs).
public class NMCipher
{
	private NMCipherType cipherType;
	private string key;
	private string iv;

	public NMCipher(NMCipherType cipherType, string key, string iv)
	{
		this.cipherType = cipherType;
		this.key = key;
		this.iv = iv;
	}

	public NMCipherType CipherType { get { return cipherType; } }
}
