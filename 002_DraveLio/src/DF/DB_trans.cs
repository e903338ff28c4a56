/*
 * Single-member enum, so trans_desc has the value 0.
 */
namespace DF
{
	public enum DB_trans
	{
		trans_desc
	}
}
