/*
 * Enumerates fifteen field names in fixed order, promotion being 0 and sound_kill 14.
 */
namespace DF
{
	public enum DB_tower_promotion
	{
		promotion,
		tower_id,
		filename,
		attack_add,
		defence_add,
		life_add,
		npctitle,
		npctitle_gl,
		npcstory,
		npcstory_gl,
		passive_bullet,
		passive_target,
		sound_attack,
		sound_attack_hit,
		sound_kill
	}
}
