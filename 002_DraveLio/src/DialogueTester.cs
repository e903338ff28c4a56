/*
 * Looks up a typed dialogue file name under Xml_Data and plays it in a PageDialogue panel that
 * stays hidden until a match is found. A start (button or Enter/Return) runs StartDialogue, which
 * probes four folders, activates the panel, waits a frame and starts the dialogue.
 * OnFinishDialogue or Escape hides the panel again.
 */
using UnityEngine;
using System.Collections;

public class DialogueTester : MonoBehaviour {
	public UIInput m_inputXMLFileName;

	public UIButton m_btnStart;

	public PageDialogue m_dialogue;

	/// <summary>
	/// DB.Init runs before anything else here. The panel starts hidden and is placed at the world
	/// origin.
	/// </summary>
	void Awake(){
		DB.Init();
		m_dialogue.gameObject.SetActive(false);
		m_dialogue.transform.position = Vector3.zero;
		
		SetLanguageKorean();
	}

	public void SetLanguageKorean(){
		LocalizationManager.Instance.SetLanguage ( SystemLanguage.Korean);
	}

	public void SetLanguageEnglish(){
		LocalizationManager.Instance.SetLanguage ( SystemLanguage.English) ;
	}

	public void OnClickStart()
	{
		StartCoroutine( StartDialogue());	
	}
	
	IEnumerator StartDialogue() {
		if(m_inputXMLFileName.value == string.Empty) {
			Debug.LogError("파일이름을 입력하세요");
		}
		
		string basePath = "Xml_Data/";
		string path = string.Empty;
		
		// Folders are tried in this order and the first one where Resources.Load finds the name
		// wins. A name present in both BattleTalk and NormalDialogues therefore plays from
		// BattleTalk.
		if(Resources.Load(basePath + "BattleTalk/" + m_inputXMLFileName.value)) {
			path = "BattleTalk/";
		}
		else if(Resources.Load(basePath + "NormalDialogues/" + m_inputXMLFileName.value)) {
			path = "NormalDialogues/";
		}
		else if(Resources.Load(basePath + "QuestDialogues/heroquest/" + m_inputXMLFileName.value)) {
			path = "QuestDialogues/heroquest/";
		}
		else if(Resources.Load(basePath + "QuestDialogues/mainquest/" + m_inputXMLFileName.value)) {
			path = "QuestDialogues/mainquest/";
		}
		
		if(path != string.Empty) {
			m_dialogue.gameObject.SetActive(true);
			
			yield return new WaitForEndOfFrame();
			
			m_dialogue.StartCustomDialogMode(path, m_inputXMLFileName.value, null, OnFinishDialogue);
		}
		else {
			Debug.LogError("해당 파일이 없습니다.");
		}
		
		yield return new WaitForEndOfFrame();
		m_btnStart.collider.enabled = true;
	}

	void OnFinishDialogue() {
		m_dialogue.gameObject.SendMessage("OnHide");
		m_dialogue.gameObject.SetActive(false);
	}
	
	void Update()
	{
		foreach(Transform t in FindObjectsOfType(typeof(Transform))) {
			if(t.collider != null) {
				t.collider.enabled = true;	
			}
		}
		
		if(Input.GetKeyUp(KeyCode.Escape)) {
			m_dialogue.gameObject.SetActive(false);
			
			m_btnStart.collider.enabled = true;
		}
		
		if(Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(KeyCode.Return)) {
			OnClickStart();		
		}
	}
}
