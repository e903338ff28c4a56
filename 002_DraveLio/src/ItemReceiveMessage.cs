/// <summary>
/// Passes an item ID and count straight to its reward display.
/// </summary>
public class ItemReceiveMessage : UnityEngine.MonoBehaviour
{
	public ItemRewardInfo m_rewardInfo;

	public void Set(int itemInfoID, int itemCount)
	{
		this.m_rewardInfo.Set(itemInfoID, itemCount);
	}
}
