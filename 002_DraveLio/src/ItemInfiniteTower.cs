using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ItemInfiniteTower : MonoBehaviour
{
    // 현재 애니매이션의 재생상태(기본키 : m_isAniPlaying)
    public bool IsAnimationPlaying { get { return m_isAniPlaying; } private set { m_isAniPlaying = value; } }

    // 무한의 탑 종류(기본키 : m_towerId)
    private InfiniteTowerProperty m_towerID = InfiniteTowerProperty.Light;
    // 무한의 탑에서 배경을 1개 출력에 포함하는 층수
    public int m_floorCountInBg = 10;

    // 현재 무한의 탑 클리어 층수(기본키 : LatestClearFloor)
    public int LatestClearFloor { get { return m_latestClearFloor; }
        // Setting the clear floor also moves the playable floor to one above it, for example clear
        // 14 gives playable 15.
        private set {
            m_latestClearFloor = value;
            m_playableFloor = m_latestClearFloor + 1;
        }
    }
    // 현재 이동 가능한 최대 층수
    public int PlayableFloor { get { return m_playableFloor; } }

    // 탑의 가로 길이
    public float Width { get { return m_towerWidth; } }
    // 탑의 세로 길이
    public float Height { get { return m_towerHeight; } }
    // 무한의 탑에서 출력될 층 정보
    public ItemInfiniteTowerFloor SelectedFloor { get { return m_selectedFloor; } }

    /// <summary>
    /// Looked up lazily once and cached; a null result is looked up again on the next access.
    /// </summary>
    public UICenterOnChild CenterOnChild {
        get {
            if (m_centerOnChild == null) {
                m_centerOnChild = transform.GetComponentInChildren<UICenterOnChild>();
            }
            return m_centerOnChild;
        }
    }

    // 탑 배경으로 복제할 원본 객체
    public GameObject m_towerFloorBg;
    // 층수를 불러 올려 출력할 Grid 객체
    public UIGrid m_towerFloorGrid;
    // 무한의 탑 구조를 형성하는 객체
    public GridManager m_towerGridMgr;

    // 현재 애니매이션의 애니메이션 상태
    private bool m_isAniPlaying;
    // 무한의 탑 전체 층 수
    private int m_totalFloor;
    // 이동 가능한 최대 층수
    private int m_playableFloor;
    // 가장 최근에 클리어한 층수
    private int m_latestClearFloor;

    // 탑의 가로 길이
    private float m_towerWidth;
    // 탑의 세로 길이
    private float m_towerHeight;

    // 현재 선택된 층 정보
    private ItemInfiniteTowerFloor m_selectedFloor;

    private UICenterOnChild m_centerOnChild;

    // 애니매이션 객체 정보(인/아웃 애니메이션)
    public List<Animation> m_inOutAniList;

    // 층 목록의 정렬 방식 설정
    private void Start()
    {
        // The grid is sorted by name in reverse number order, which relies on the Item_Floor_
        // names set in InitializeTower.
        m_towerGridMgr.OnGridSort(UIGridSort.SortByRevertNumberingName);
    }

    // 무한의 탑 정보를 설정
    public void Set(InfiniteTowerProperty towerID, int clearFloor)
    {
        // 무한의 탑 ID 설정
        m_towerID = towerID;
        // 클리어 층수 정보 저장
        LatestClearFloor = clearFloor;

        // 정보 초기화
        InitializeTower();
        // Must run after InitializeTower, because the background count is derived from
        // m_totalFloor.
        InitializeBackground();

        // 클리어 층 설정
        SetClearFloor(clearFloor);
    }

    public void SetClearFloor(int clearFloor) {
        LatestClearFloor = clearFloor;
        // 현재 클리어한 층수 설정
        ItemInfiniteTowerFloor item;

        for (int i = 0; i < m_towerGridMgr.Count; ++i)
        {
            item = m_towerGridMgr.Get(i).GetComponent<ItemInfiniteTowerFloor>();

            // 미진입, 클리어에 대한 층별 정보 처리
            if (item == null)
            {
                Debug.LogWarning("[PageInfiniteTower-SetFloorInfo] This floor item have not ItemInfiniteTowerFloor script.");
                continue;
            }
            // A floor above the playable floor is locked, and a floor at or below the clear floor
            // is cleared.
            item.SetFloorState((m_playableFloor < item.Floor), (item.Floor <= m_latestClearFloor));

            item.SetGuildInfo();

            // 이동 가능한 최대 층인지 체크
            if (PlayableFloor == item.Floor || LatestClearFloor == m_totalFloor && LatestClearFloor == item.Floor)
            {
                // 현재 이동 가능한 층을 저장
                m_selectedFloor = item;
            }
        }
    }

    // 종료
    public void Finish()
    {
        // After this the list is null, so calling the animation or background methods again would
        // throw.
        if (m_inOutAniList != null)
        {
            m_inOutAniList.Clear();
            m_inOutAniList = null;
        }
    }

    public void StartRightInAnimation(System.Action aniFinishCallback)
    {
        StartCoroutine(StartInOutAnimation("tower_right_in", aniFinishCallback));
    }

    public void StartRightOutAnimation(System.Action aniFinishCallback)
    {
        StartCoroutine(StartInOutAnimation("tower_right_out", aniFinishCallback));
    }

    public void StartLeftInAnimation(System.Action aniFinishCallback)
    {
        StartCoroutine(StartInOutAnimation("tower_left_in", aniFinishCallback));
    }

    public void StartLeftOutAnimation(System.Action aniFinishCallback)
    {
        StartCoroutine(StartInOutAnimation("tower_left_out", aniFinishCallback));
    }

    // 무한의 탑 정보를 초기화
    private void InitializeTower()
    {
        // 층 도달 여부 체크(층수)
        int reachFloord = 0;
        // ID 저장
        int floorId = 1;

        // 무한의 탑에 정보에 해당하는 인스턴스 화
        ItemInfiniteTowerFloor item = null;

        // 무한의 탑 층수 테이블 정보를 불러옴
        DF.TABLE towerTableName = Util.GetEnumType<DF.TABLE>(string.Format("DB_stage_infinite_tower_{0}_result", (int)m_towerID), false);

        // 무한의 탑 층수 테이블에 전체 정보 받아옴 (리스트)
        int[] keyIndices = DB.GetTable(towerTableName).Keys.ToArray<int>();

        // Grid items are created in the table's key order, and each is named after its stage
        // column.
        for (int index = 0; index < keyIndices.Length; ++index)
        {
            floorId = keyIndices[index];

            // 무한의 탑 층수 정보를 입력
            item = m_towerGridMgr.Add(index).GetComponent<ItemInfiniteTowerFloor>();

            if (item != null)
            {
                // 현재 층수 정보를 받아옴
                reachFloord = DB.GetInt(towerTableName, DF.DB_stage_columns_result.stage, floorId);
                // 현재 층수 정보 설정
                item.Set(floorId,
                    DB.GetInt(towerTableName, DF.DB_stage_columns_result.area, floorId),
                    DB.GetInt(towerTableName, DF.DB_stage_columns_result.stage, floorId),
                    DB.GetString(towerTableName, DF.DB_stage_columns_result.limiting_condition, floorId, false),
                    // 두개의 데이터를 받아옴
                    PlayableFloor < reachFloord,
                    reachFloord <= LatestClearFloor);
                // The name carries the floor number, which the reverse-numbering grid sort reads.
                item.name = string.Format("Item_Floor_{0}", reachFloord);
            }
        }

        // 현재 정보가 입력된 층 재배열
        m_towerGridMgr.Reposition();

        // 전체 층수
        m_totalFloor = (null != keyIndices) ? keyIndices.Length : 0;

        m_towerWidth = m_towerGridMgr.CellWidth;
        // The height counts every floor. For example, cell 200, scale 0.5 and 100 floors gives
        // 10000.
        m_towerHeight = m_towerGridMgr.CellHeight * m_towerFloorGrid.transform.localScale.y * m_totalFloor;
    }

    // 배경 초기화
    private void InitializeBackground()
    {
        // 탑 구조에서 표시될 배경 개수
        int floorCountInBg = (m_totalFloor / m_floorCountInBg);

        // 활성화
        m_towerFloorGrid.enabled = true;

        Transform tr = null;

        for (int i = 0; i < floorCountInBg; i++)
        {
            // 기존에 층의 탭을 설정했는지에 대한 여부
            tr = m_towerFloorGrid.GetChild(i);

            // 기존에 층의 탭을 설정하지 않은 경우
            if (tr == null)
            {
                // Existing children are reused, so calling Set again only adds backgrounds that
                // are still missing.
                tr = NGUITools.AddChild(m_towerFloorGrid.gameObject, m_towerFloorBg).transform;
                tr.parent = m_towerFloorGrid.transform;
                tr.localPosition = m_towerFloorBg.transform.localPosition;
                tr.localScale = m_towerFloorBg.transform.localScale;
            }

            tr.name = "TowerFloor_" + i;

            // 애니메이션 추가
            m_inOutAniList.Add(tr.GetComponent<Animation>());
        }

        // 현재 층을 재배열
        m_towerFloorGrid.Reposition();

        // 층재배열 비활성화
        m_towerFloorGrid.enabled = false;
    }

    // 애니메이션 선택
    private IEnumerator StartInOutAnimation(string name, System.Action aniFinishCallback = null)
    {
        for (int i = 0; i < m_inOutAniList.Count; ++i)
        {
            m_inOutAniList[i].Play(name);
        }

        // Waits until every background animation has stopped before calling the callback.
        yield return StartCoroutine("CheckAnimationFinish");

        if (null != aniFinishCallback)
        {
            aniFinishCallback();
        }
    }

    // 애니메이션 체크
    private IEnumerator CheckAnimationFinish()
    {
        bool isPlaying = false;

        while (true)
        {
            isPlaying = false;

            for (int i = 0; i < m_inOutAniList.Count; ++i)
            {
                // The tower counts as playing while any one animation is still playing.
                isPlaying |= m_inOutAniList[i].isPlaying;
            }

            // 재생 중이 아니라면
            if (!(IsAnimationPlaying = isPlaying))
            {
                break;
            }

            yield return null;
        }
    }
}
