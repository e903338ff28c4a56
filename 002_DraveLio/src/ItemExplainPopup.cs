/*
 * Shows a detail popup for an item, an equipment piece or a unit, turning on one of three views
 * and filling it from the game tables. SetItem picks the view from the item's type,
 * SetEquipmentData shows an owned piece with its enhancement and option values, and
 * SetHeroAwakenData reuses the item view for an awakening reward. The unit view stores the base
 * and evolution IDs that the skill press handlers read, so those handlers depend on a unit having
 * been shown first. A pressed skill opens an explanation panel that Update hides again.
 */
using UnityEngine;
using HelperExtensions;

public class ItemExplainPopup : MonoBehaviour
{
	// Item
	public GameObject m_itemView;
	public UITexture m_itemIcon;
	public UILabel m_itemName;
	public UILabel m_itemKeynote;
	public UILabel m_itemDescription;

	// Equipment
	public GameObject m_equipmentView;
	public UITexture m_equipIcon;
	public UISprite m_equipStar;
	public UISprite m_equipRatingFrame;
	public UILabel m_equipEnhance;
	public UILabel m_equipName;
	public UILabel m_equipKeynote;
	public UILabel m_equipDefaultOptionDesc;
	public UILabel m_equipRandomOptionDesc;
	public UILabel m_equipSetOptionDesc;

	// Unit
	public GameObject m_unitView;
	public UITexture m_unitIcon;
	public UISprite m_unitStar;
	public UISprite m_unitType;
	public UILabel m_unitName;
	public UILabel m_unitKeynote;
	public UILabel m_unitDescription;
	public UITexture m_unitActiveSkillIcon1;
	public UISprite m_unitActiveStackType1;
	public UILabel m_unitActiveStackCount1;
	public GameObject m_unitActiveSkillLock2;
	public UITexture m_unitActiveSkillIcon2;
	public UISprite m_unitActiveStackType2;
	public UILabel m_unitActiveStackCount2;
	public UITexture m_unitPassiveSkillIcon1;

	// Skill Explain
	public GameObject m_skillExplainView;
	public UILabel m_level;
	public UILabel m_name;
	public UILabel m_explain;
	
	/// <summary>
	/// Written only by ShowUnitView; the press handlers use the base ID plus 1 or 2 for active
	/// skill rows and the evolution ID for passive data.
	/// </summary>
	private int m_unitBaseID;
	private int m_unitEvolutionID;


	/// <summary>
	/// Polled every frame: once Util.IsTouchEnd reports true, the skill explanation opened by a
	/// press handler is hidden.
	/// </summary>
	public void Update()
	{
		if( Util.IsTouchEnd() )
		{
			m_skillExplainView.SetActive( false );
		}
	}
	
	public void SetItem( int itemID )
	{
		m_skillExplainView.SetActive( false );
	
		transform.localPosition = Vector3.zero;
		
		string itemType = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.item_type, itemID, false );
		// SOUL goes to the unit view, EQUIPMENT to the equipment view, and any other type string
		// to the plain item view.
		ITEM_INFO_TYPE infoType = Util.GetEnumType< ITEM_INFO_TYPE >( itemType, true );
		
		switch( infoType )
		{
		case ITEM_INFO_TYPE.SOUL: 		ShowUnitView( itemID );		break;
		case ITEM_INFO_TYPE.EQUIPMENT: 	ShowEquipmentView( itemID );	break;
		default: 					ShowItemView( itemID );		break;
		}
	}

	public void SetEquipmentData( EquipmentData equipData )
	{
		transform.localPosition = Vector3.zero;
		ShowEquipmentView( equipData );
	}
	
	/// <summary>
	/// Fills the item view for an awakening reward: the icon name is the awakening index appended
	/// to a fixed prefix, the title formats the unit's name with that index, the description
	/// formats the passive buff text with the buff value, and the keynote is left empty.
	/// </summary>
	public void SetHeroAwakenData( int unitBaseID, int awakenIndex, int buffID, float buffValue )
	{
		m_itemView.SetActive( true );
		m_equipmentView.SetActive( false );
		m_unitView.SetActive( false );
	
		m_itemIcon.mainTexture = Util.LoadNonUnitIcon( "Item", "reward_awaken" + awakenIndex, false );

		string name = DF.TABLE.DB_soul_base.GetString( DF.DB_soul_base.npcname, unitBaseID, true );	
		m_itemName.text = string.Format( LocalizationManager.Instance.GetString( "SYS_soullist_awaken_01" ), name, awakenIndex );
		
		m_itemKeynote.text = null;
		m_itemDescription.text = string.Format( Util.GetPassiveSkillExplainFormat( buffID, true ), Util.GetFloatString( buffValue ) );
	}

	private void ShowItemView( int itemID )
	{
		m_itemView.SetActive( true );
		m_equipmentView.SetActive( false );
		m_unitView.SetActive( false );
		
		m_itemIcon.mainTexture = Util.LoadItemInfoIcon( itemID );
		m_itemName.text = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.item_name, itemID, true );
		m_itemKeynote.text = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.keynote, itemID, true );
		m_itemDescription.text = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.item_description, itemID, true );
	}

	/// <summary>
	/// Catalog version: the equipment ID comes from the item's content column, and the enhancement
	/// label is emptied because there is no owned piece.
	/// </summary>
	private void ShowEquipmentView( int itemID )
	{
		m_itemView.SetActive( false );
		m_equipmentView.SetActive( true );
		m_unitView.SetActive( false );
		
		int equipID = DF.TABLE.DB_item_info.GetInt( DF.DB_item_info.content, itemID );
		int equipRating = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipID );
		int equipMaxVal = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.max_val, equipID );

		m_equipIcon.mainTexture = Util.LoadItemInfoIcon( itemID );
		m_equipStar.spriteName = Util.GetIconStarSpriteName( equipRating, 0 );
		m_equipRatingFrame.spriteName = Util.GetEquipmentRatingFrameName( equipRating );
		m_equipEnhance.text = null;
		m_equipName.text = Util.GetEquipmentName( equipID );
		m_equipKeynote.text = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.keynote, itemID, true );
		m_equipDefaultOptionDesc.text = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.item_description, itemID, true );

		// A positive max_val is formatted into the random option line; zero or less clears it.
		if( equipMaxVal > 0 )
		{
			m_equipRandomOptionDesc.text = string.Format( LocalizationManager.Instance.GetString( "SYS_equipment_randomoption_01" ), equipMaxVal );
		}
		else
		{
			m_equipRandomOptionDesc.text = null;
		}
		
		int equipSetID = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.set_id, equipID );
		Util.SetEquipSetExplain( m_equipSetOptionDesc, equipSetID );
	}

	/// <summary>
	/// Owned version: rating, option values and enhancement come from the EquipmentData instance,
	/// and the keynote stays empty.
	/// </summary>
	private void ShowEquipmentView( EquipmentData equipData )
	{
		m_itemView.SetActive( false );
		m_equipmentView.SetActive( true );
		m_unitView.SetActive( false );
		
		int equipID = equipData.ReferenceIndex;
		int equipRating = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipID );

		m_equipIcon.mainTexture = Util.LoadEquipmentIcon( equipID );
		m_equipStar.spriteName = Util.GetIconStarSpriteName( equipRating, 0 );
		m_equipRatingFrame.spriteName = Util.GetEquipmentRatingFrameName( equipRating );
		// Only a positive enhancement shows: Enhance 3 gives "+3", while 0 gives no text.
		m_equipEnhance.text = ( equipData.Enhance > 0 ) ? "+" + equipData.Enhance : null;
		m_equipName.text = Util.GetEquipmentName( equipID );
		m_equipKeynote.text = null;

		int defaultOption = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.option1, equipID );
		// The default option text uses this piece's own option value, followed by a newline.
		m_equipDefaultOptionDesc.text = string.Format( Util.GetPassiveSkillExplainFormat( defaultOption, false ), Util.GetFloatString( equipData.DefaultOptionValue ) ) + "\n";

		Util.SetEquipRandomOptionExplain( m_equipRandomOptionDesc, equipData );

		int equipSetID = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.set_id, equipID );
		Util.SetEquipSetExplain( m_equipSetOptionDesc, equipSetID );
	}

	private void ShowUnitView( int itemID )
	{
		m_itemView.SetActive( false );
		m_equipmentView.SetActive( false );
		m_unitView.SetActive( true );

		// The item's content column holds the unit's evolution ID, from which CardData derives the
		// base ID.
		m_unitEvolutionID = DF.TABLE.DB_item_info.GetInt( DF.DB_item_info.content, itemID );
		m_unitBaseID = CardData.GetBaseIndex( m_unitEvolutionID );
		
		m_unitIcon.mainTexture = Util.LoadItemInfoIcon( itemID );
		// The last decimal digit of the evolution ID goes to the star lookup, so evolution ID 1234
		// passes 4.
		m_unitStar.spriteName = Util.GetIconStarSpriteName( m_unitEvolutionID % 10, 0 );
		m_unitType.spriteName = Util.GetTypeSpriteName( m_unitBaseID );
		m_unitName.text = DB.GetString( DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_unitBaseID, true );
		m_unitKeynote.text = DF.TABLE.DB_item_info.GetString( DF.DB_item_info.keynote, itemID, true );
		m_unitDescription.text = DF.TABLE.DB_soul_base.GetString( DF.DB_soul_base.npcdesc, m_unitBaseID, true );
		
		m_unitActiveSkillIcon1.mainTexture = Util.LoadActiveSkillIcon( m_unitBaseID, 1 );
		// The cost splits into a type and a stack count: a cost of 203 gives stack 3 and type 200,
		// which picks the blue sprite, while any other type, such as 100, picks the yellow one.
		int skillCost = DB.GetInt( DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, ( m_unitBaseID + 1 ) );
		int skillStack = skillCost % 100;
		skillCost = skillCost - skillStack; // 100 단위로만 타입이 정의 됨. 나머지는 스텍.
		string stackSprite = ( skillCost == 200 ) ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
		m_unitActiveStackType1.spriteName = stackSprite;
		m_unitActiveStackCount1.text = skillStack.ToString();
		
		string unit2nd = DB.GetString( DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, ( m_unitBaseID + 2 ), false );
		// An empty icon string for the row at base ID plus 2 is treated as no second skill: the
		// lock object, when assigned, is shown and the slot's icon, sprite and count are cleared.
		if( unit2nd != string.Empty )
		{
			if( m_unitActiveSkillLock2 != null ) m_unitActiveSkillLock2.SetActive( false );
			m_unitActiveSkillIcon2.mainTexture = Util.LoadActiveSkillIcon( m_unitBaseID, 2 );
			
			skillCost = DB.GetInt( DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, ( m_unitBaseID + 2 ) );
			skillStack = skillCost % 100;
			skillCost = skillCost - skillStack; // 100 단위로만 타입이 정의 됨. 나머지는 스텍.
			stackSprite = ( skillCost == 200 ) ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
			m_unitActiveStackType2.spriteName = stackSprite;
			m_unitActiveStackCount2.text = skillStack.ToString();
		}
		else
		{
			if( m_unitActiveSkillLock2 != null ) m_unitActiveSkillLock2.SetActive( true );
			m_unitActiveSkillIcon2.mainTexture = null;
			m_unitActiveStackType2.spriteName = null;
			m_unitActiveStackCount2.text = null;
		}
		
		int passiveSkillID = DB.GetSoulEvolution<int>( DF.DB_soul_evolution.passive_skill_id, m_unitEvolutionID );
		m_unitPassiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon( passiveSkillID );
	}

	/// <summary>
	/// An empty skill name means the row has no skill, and the panel is not opened; otherwise the
	/// skill is shown at level 1.
	/// </summary>
	public void OnPressedActiveSkill1()
	{
		bool isEmptySkill = false;

		string skillExplain = null;
		
		string skillName = DB.GetString( DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, m_unitBaseID + 1, true );
		if( skillName == string.Empty )
		{
			isEmptySkill = true;
		}
		else
		{
			skillExplain = Util.GetActiveSkillExplain( m_unitBaseID, 1, 1 );
		}
		
		if( isEmptySkill == false )
		{
			m_level.text = "Lv.1";
			m_name.text = skillName;
			m_explain.text = skillExplain;
			m_skillExplainView.SetActive( true );
		}
	}

	/// <summary>
	/// Same as the first handler, but for the row at base ID plus 2.
	/// </summary>
	public void OnPressedActiveSkill2()
	{
		bool isEmptySkill = false;

		string skillExplain = null;
		
		string skillName = DB.GetString( DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, m_unitBaseID + 2, true );
		if( skillName == string.Empty )
		{
			isEmptySkill = true;
		}
		else
		{
			skillExplain = Util.GetActiveSkillExplain( m_unitBaseID, 2, 1 );
		}
		
		if( isEmptySkill == false )
		{
			m_level.text = "Lv.1";
			m_name.text = skillName;
			m_explain.text = skillExplain;
			m_skillExplainView.SetActive( true );
		}
	}

	/// <summary>
	/// The level is the evolution ID's last digit, so 1234 shows "Lv.4"; the explanation format
	/// receives passive_val through GetFloatString first and passive_time second.
	/// </summary>
	public void OnPressedPassiveSkill1()
	{
		int skillID = DB.GetSoulEvolution<int>( DF.DB_soul_evolution.passive_skill_id, m_unitEvolutionID );
		string name = DB.GetString( DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, skillID, true );

		float skillValue0 = DB.GetSoulEvolution<float>( DF.DB_soul_evolution.passive_val, m_unitEvolutionID );
		float skillValue1 = DB.GetSoulEvolution<float>( DF.DB_soul_evolution.passive_time, m_unitEvolutionID );
		string explain = string.Format( Util.GetPassiveSkillExplainFormat( skillID, true ), Util.GetFloatString( skillValue0 ), skillValue1 );

		m_level.text = "Lv." + m_unitEvolutionID % 10;
		m_name.text = name;
		m_explain.text = explain;
		m_skillExplainView.SetActive( true );
	}
	
	public void OnClickClosePopup()
	{
		PopupManager.Instance.DestroyItemExplainPopup();
	}
}
