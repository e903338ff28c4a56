using UnityEngine;
using HelperExtensions;

/// <summary>
/// 공통으로 사용되는 타워 카드 아이템
/// </summary>
public class ItemTower : MonoBehaviour
{
	// 등록 되었는지
	private bool m_isRegistered;
	// 유닛 아이템을 대표하는 스프라이트 (등록가능목록, 랜덤 파티구성 페이지에서 사용되는 유닛을 표시하기 위함)
	private UISprite m_useMark;
	// 유닛 추가 정보
	private TowerData m_towerData;
	// 강화 정보
	public UILabel m_enhance;
	// 유닛 아이콘
	public UITexture m_unitIcon;
	// 신규입수 마크
	public GameObject m_newArrival;

	// 유닛 추가 정보 접근자
	public TowerData TowerData
	{
		get{ return m_towerData; }
	}

	private void Awake()
	{
		// Awake runs before any Set, so a fresh card never carries a use mark.
		SetRegistered(false);
	}

	/// <summary>
	/// 세팅
	/// </summary>
	public void Set(TowerData towerData, bool isRegistered)
	{
		m_towerData = towerData;
		m_enhance.text = m_towerData.m_enhance.GetEnhanceString();
		m_unitIcon.mainTexture = Util.LoadTowerIcon(m_towerData.PromotionID, true);
		if (m_towerData.m_data.m_isNewArrival == true)
		{
			m_newArrival.SetActive(true);
		}
		else
		{
			m_newArrival.SetActive(false);
		}
		SetRegistered(isRegistered);
	}
	
	/// <summary>
	/// 아이템 클릭 시 타워 배치 편집 창에 데이터가 표시되도록 처리
	/// </summary>
	public void SelectItem()
	{
		PagePvp.Instance.m_pagePvpTowerEdit.SelectTower(m_towerData, m_isRegistered);
	}
	
	/// <summary>
	/// 선택된(등록된) 유닛인지
	/// </summary>
	public void SetRegistered(bool isRegistered)
	{
		m_isRegistered = isRegistered;
		// The mark is created only once and reused. Repeated registrations do not stack marks.
		if (isRegistered == true && m_useMark == null)
		{
			GameObject useMark = Util.InstPrefab("UnitUseMark", "ui/prefabs/Lobby/Common/");
			if (useMark == null)
			{
				Debug.LogError("UnitUseMark가 생성되지 않았습니다.");
				return;
			}
			m_useMark = useMark.GetComponent<UISprite>();
			if (m_useMark == null)
			{
				Debug.LogError("UISprite 컴포넌트가 존재하지 않습니다.");
				return;
			}
			
			// 가로, 세로 계산
			m_useMark.width = m_unitIcon.width + 10;
			m_useMark.height = m_unitIcon.height + 10;
			// Parenting keeps the world transform, so local position and scale are reset afterward
			// to centre the mark at scale 1.
			m_useMark.transform.parent = this.transform;
			m_useMark.transform.localPosition = Vector3.zero;
			m_useMark.transform.localScale = Vector3.one;
		}
		else if (isRegistered == false && m_useMark != null)
		{
			// 교체의 경우이므로 파괴
			GameObject.Destroy(m_useMark.gameObject);
			m_useMark = null;
		}
	}
}
