/*
 * Shows one guild attendance reward tier: reads the point range, item id and count for rewardKey
 * from DB_guild_attendance_reward and hands item and count to ItemRewardInfo.Set.
 */
using UnityEngine;

public class ItemAttendanceReward : MonoBehaviour
{
    public UILabel m_guildPointMin;
    public UILabel m_guildPointMax;
    public ItemRewardInfo m_reward;

    public void Set(int rewardKey)
    {
        int pointMin = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_guild_attendance_reward, DF.DB_guild_attendance_reward.point_min, rewardKey);
        int pointMax = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_guild_attendance_reward, DF.DB_guild_attendance_reward.point_max, rewardKey);

        // A negative bound clears its label, so a point_max of -1 leaves only the minimum on
        // screen; zero and above are comma-formatted.
        m_guildPointMin.text = pointMin < 0 ? null : Util.GetNumberCommaString(pointMin);
        m_guildPointMax.text = pointMax < 0 ? null : Util.GetNumberCommaString(pointMax);

        m_reward.Set(
            HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_guild_attendance_reward, DF.DB_guild_attendance_reward.item_id, rewardKey),
            HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_guild_attendance_reward, DF.DB_guild_attendance_reward.count, rewardKey)
            );
    }
}
