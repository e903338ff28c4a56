/*
 * Runs the unit equipment coach marks by toggling numbered step objects, sword and shield markers,
 * and an optional skip button. OnClickUnitEquipment replaces UX10_SelectEquipment with
 * UX11_Equipment and, going by the stored tutorial step, puts the page found on that panel into
 * the sword step or step 5. Steps 3 and 6 record EndUnitEquipmentMain and EndUnitEquipmentSecond.
 * Step 7 hides the skip button and waits on the "tutorial_203" dialog, whose action brings back
 * the skip button with step 9. The back handler closes the equipment screen.
 */
using UnityEngine;

public class PageTutorialUnitEquipment : UIBasePage {
    private static PageTutorialUnitEquipment m_this;
    public static PageTutorialUnitEquipment Instance { get { return m_this; } }
    
    /// <summary>
    /// Optional: every use checks it for null first.
    /// </summary>
    public GameObject m_tutorialSkip;

    // 튜토리얼-> 장비보러가기
    public GameObject m_tutorialUnitEquipment_0;

    public GameObject m_tutorialUnitEquipment_1;
	//무기 가보자!
	public GameObject m_tutorialUnitEquipment_2;
	
	//무기 착용
	public GameObject m_tutorialUnitEquipment_3;
	//왼손 착용 설명
	public GameObject m_tutorialUnitEquipment_4;
    // 오른손 착용 설명
    public GameObject m_tutorialUnitEquipment_5;
	
	//방어구 착용 설명
	public GameObject m_tutorialUnitEquipment_6;
	//착용설명
	public GameObject m_tutorialUnitEquipment_7;
    // 착용 설명2
    public GameObject m_tutorialUnitEquipment_8;
    
    //무기 인벤으로가자
    public GameObject m_tutorialUnitEquipment_9;
    
    // 무기 장비 쪽 일때
    public GameObject m_tutorialUnitEquipment_Sword;
    // 방패 쪽 일때.
    public GameObject m_tutorialUnitEquipment_Shield;


    void Awake() {
        m_this = this;
    }

    void OnDestroy() {
        m_this = null;
    }

    public void OnClickSkip()
    {

    }

    public void OnClickUnitEquipment()
    {
        sgs_PanelManager.HideScreen("UX10_SelectEquipment", "all");
            // The page is then fetched from the UX11_Equipment panel, so the steps are set on that
            // panel's instance, which need not be this one.
            sgs_PanelManager.ShowScreen("UX11_Equipment", "all", true);
            
            // Only two stored steps set a coach mark; for any other step the screens swap with no
            // mark shown.
            if(App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment)
            {
                // 무기 장비가 더 보자니 코치마크로
                // 사용자가 누르도록 유도 해당 장비에 대해서만 보여줌.
                PageTutorialUnitEquipment match = Util.GetPanelComponent<PageTutorialUnitEquipment>("UX11_Equipment");
                if(match != null)
                {
                    // 왼손무기 인벤이 열리기전에
                    match.OnSetEquipmentSword();
                }
            }
            else if(App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain )
            {
                // 무기 장비가 더 보자니 코치마크로
                // 사용자가 누르도록 유도 해당 장비에 대해서만 보여줌.
                PageTutorialUnitEquipment match = Util.GetPanelComponent<PageTutorialUnitEquipment>("UX11_Equipment");
                // EndUnitEquipmentMain is recorded by OnSetEquipment3 itself, so re-entering after
                // step 3 reopens step 5 and stores the same step again.
                if(match != null)
                {
                    // 왼손무기 인벤이 열리기전에
                    match.OnSetEquipment3();
                }
            }
           
		
    }



    #region Seq
    public void OnSetEquipmentSeqStart()
    {
        //튜토리얼 장비 보러가기를 헤제
        
        m_tutorialUnitEquipment_1.SetActive(false);
        
 		m_tutorialUnitEquipment_2.SetActive(false);

     	// StartDialog shows the skip button and step 1, and the check below then hides the skip
     	// button again, so the call ends with step 1 up and the skip button down.
     	OnSetEquipmentSeqStartDialog();

        // 전체 스킵 제거
        if (null != m_tutorialSkip)
        {
            m_tutorialSkip.SetActive(false);
        }
    }

    public void OnSetEquipmentSeqStartDialog()
    {
        if(null != m_tutorialSkip)
        {
        m_tutorialSkip.SetActive(true);
        }

    	m_tutorialUnitEquipment_1.SetActive(true);


    }
    
    public void OnSetEquipmentSeqOne()
    {
       
    	m_tutorialUnitEquipment_1.SetActive(false);
    	
        m_tutorialUnitEquipment_2.SetActive(true);
    	
    }

    public void OnSetEquipmentSword()
    {
       
        // Shows the sword marker alone among the sword, shield, 0 and 3 to 9 objects; steps 1 and
        // 2 are not touched. OnSetEquipment1 and OnSetEquipmentShield follow the same pattern for
        // step 3 and the shield.
        m_tutorialUnitEquipment_Sword.SetActive(true);
        m_tutorialUnitEquipment_Shield.SetActive(false);
		m_tutorialUnitEquipment_3.SetActive(false);
        m_tutorialUnitEquipment_4.SetActive(false);
        m_tutorialUnitEquipment_5.SetActive(false);
		m_tutorialUnitEquipment_6.SetActive(false);
		m_tutorialUnitEquipment_7.SetActive(false);
		m_tutorialUnitEquipment_8.SetActive(false);
        m_tutorialUnitEquipment_9.SetActive(false);
        m_tutorialUnitEquipment_0.SetActive(false);
	}
	
	public void OnSetEquipment1()
	{
	    m_tutorialUnitEquipment_Sword.SetActive(false);
        m_tutorialUnitEquipment_Shield.SetActive(false);
        m_tutorialUnitEquipment_3.SetActive(true);
	    m_tutorialUnitEquipment_4.SetActive(false);
        m_tutorialUnitEquipment_5.SetActive(false);
		m_tutorialUnitEquipment_6.SetActive(false);
		m_tutorialUnitEquipment_7.SetActive(false);
		m_tutorialUnitEquipment_8.SetActive(false);
        m_tutorialUnitEquipment_9.SetActive(false);
        m_tutorialUnitEquipment_0.SetActive(false);

	    
	}

	public void OnSetEquipment2()
	{
		m_tutorialUnitEquipment_3.SetActive(false);
        m_tutorialUnitEquipment_4.SetActive(true);
	    	        
	}

    public void OnSetEquipment2_1()
    {
        m_tutorialUnitEquipment_4.SetActive(false);
        // Hands off from step 4 to step 0; OnSetEquipment5_1 does the same from step 7.
        m_tutorialUnitEquipment_0.SetActive(true);
    }

	public void OnSetEquipment3()
	{
        // 튜토리얼 진행 정보 저장
        App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain;
		
        m_tutorialUnitEquipment_3.SetActive(false);
        m_tutorialUnitEquipment_4.SetActive(false);
        m_tutorialUnitEquipment_5.SetActive(true);
		m_tutorialUnitEquipment_6.SetActive(false);
		m_tutorialUnitEquipment_7.SetActive(false);
		m_tutorialUnitEquipment_8.SetActive(false);
        m_tutorialUnitEquipment_9.SetActive(false);
        m_tutorialUnitEquipment_0.SetActive(false);
        
    }

	public void OnSetEquipmentShield()
	{
        m_tutorialUnitEquipment_Sword.SetActive(false);
        m_tutorialUnitEquipment_Shield.SetActive(true);
		m_tutorialUnitEquipment_3.SetActive(false);
        m_tutorialUnitEquipment_4.SetActive(false);
        m_tutorialUnitEquipment_5.SetActive(false);
		m_tutorialUnitEquipment_6.SetActive(false);
		m_tutorialUnitEquipment_7.SetActive(false);
		m_tutorialUnitEquipment_8.SetActive(false);
        m_tutorialUnitEquipment_9.SetActive(false);
        m_tutorialUnitEquipment_0.SetActive(false);

		
	}


	public void OnSetEquipment4()
	{

        // Shows step 6 alone, like the other show-one methods, except that step 0 is left as it
        // is.
        m_tutorialUnitEquipment_Sword.SetActive(false);
        m_tutorialUnitEquipment_Shield.SetActive(false);
		m_tutorialUnitEquipment_3.SetActive(false);
        m_tutorialUnitEquipment_4.SetActive(false);
        m_tutorialUnitEquipment_5.SetActive(false);
		m_tutorialUnitEquipment_6.SetActive(true);
		m_tutorialUnitEquipment_7.SetActive(false);
		m_tutorialUnitEquipment_8.SetActive(false);
        m_tutorialUnitEquipment_9.SetActive(false);
        

	}
	public void OnSetEquipment5()
	{
		m_tutorialUnitEquipment_6.SetActive(false);
		m_tutorialUnitEquipment_7.SetActive(true);
	}

    public void OnSetEquipment5_1()
    {
        m_tutorialUnitEquipment_7.SetActive(false);
        m_tutorialUnitEquipment_0.SetActive(true);
    }

	public void OnSetEquipment6()
	{
        // 튜토리얼 진행 정보 저장
        App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndUnitEquipmentSecond;
		
		m_tutorialUnitEquipment_7.SetActive(false);
		m_tutorialUnitEquipment_8.SetActive(true);
        m_tutorialUnitEquipment_0.SetActive(false);
	}

	public void OnSetEquipment7()
	{
        m_tutorialUnitEquipment_8.SetActive(false);

        // The skip button stays hidden while the dialog is up; OnSetEquipment7Dialog, passed as
        // the dialog's action, shows it again together with step 9.
        if (null != m_tutorialSkip)
        {
            m_tutorialSkip.SetActive(false);
        }
        

        System.Action action = new System.Action(OnSetEquipment7Dialog);
        Util.ShowPageNormalDialogMode("tutorial_203", null, action);  	
	}

    public void OnSetEquipment7Dialog()
    {
        if (null != m_tutorialSkip)
        {
            m_tutorialSkip.SetActive(true);
        }

        m_tutorialUnitEquipment_9.SetActive(true);
    }

    

	
    public void OnClickTutorialEquipmentBack()
    {

        // 장비 창 닫기
        
        m_tutorialUnitEquipment_9.SetActive(false);

        sgs_PanelManager.HideScreen("UX11_Equipment", "all");
        
        // 보유 영웅 메인, 왼쪽 장비
        sgs_PanelManager.ShowParentScreen();
        // ShowParentScreen runs twice in a row here, where the other pages in this document call
        // it once.
        sgs_PanelManager.ShowParentScreen();

    }

    #endregion
}
