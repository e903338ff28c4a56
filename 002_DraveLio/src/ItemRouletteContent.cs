/// <summary>
/// Holds one roulette slot's board ID and gainable item ID for later reading. When a texture is
/// assigned, it shows that item's icon.
/// </summary>
public class ItemRouletteContent : UnityEngine.MonoBehaviour
{
	public UISprite m_spriteContentIcon;

	public UITexture m_textureContentIcon;

	private int m_boardID;

	private int m_gainableItemID;

	public int BoardID
	{
		get
		{
			return this.m_boardID;
		}
	}

	public int GainableItemID
	{
		get
		{
			return this.m_gainableItemID;
		}
	}

	public void Set(int boardID, int gainableItemID)
	{
		this.m_boardID = boardID;
		this.m_gainableItemID = gainableItemID;
		if (this.m_textureContentIcon != null)
		{
			this.m_textureContentIcon.mainTexture = Util.LoadItemInfoIcon(this.m_gainableItemID);
		}
	}
}
