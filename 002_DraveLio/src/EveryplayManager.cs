/*
 * Runs a draggable HUD widget that sits on a camera, snaps to the nearest screen edge when closed,
 * slides inward when opened, and starts recording, editing and sharing through the controller. One
 * instance is kept in a static field and survives scene loads. Load parents it to a HUD camera,
 * and Save detaches it and stores its viewport position on App so the next Load can restore it.
 * While the menu is closed, a one-finger touch drags the widget via a coroutine; a click toggles
 * the menu, and a second coroutine closes it when a touch begins outside the "Everyplay" layer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EveryplayManager : MonoBehaviour 
{	
	private enum MagneticDirection
	{
		NONE,
		TOP,
		BOTTOM,
		LEFT,
		RIGHT
	}

	/// <summary>
	/// Viewport-fraction offsets that OpenMenu uses to slide the widget inward from its edge; one
	/// height value serves both top and bottom.
	/// </summary>
	private const float OPEN_TERM_WIDTH_LEFT = 0.05f;
	private const float OPEN_TERM_WIDTH_RIGHT = 0.22f;
	private const float OPEN_TERM_HEIGHT = 0.07f;

	public UISprite m_record_sprite;
	public GameObject m_record_effect;

	public UIButton m_edit_btn;

	public UIButton m_open_btn;
	public UISprite m_open_sprite;

	public Animation m_animation;

	// 컨트롤러
	private EveryplayController m_controller;

	private Transform m_transform;
	private Camera m_hud_cam;

	/// <summary>
	/// Set in Awake; a newer instance destroys the older one's GameObject, so only the latest is
	/// kept.
	/// </summary>
	private static EveryplayManager m_this = null;

	private bool m_isShowing = false;

	/// <summary>
	/// True from a record click until Everyplay reports a start or stop; while set, further record
	/// clicks are ignored and the record sprite stays dimmed.
	/// </summary>
	private bool m_isWatingForRecroding = false;

	/// <summary>
	/// Edge the widget is attached to; CloseMenu recomputes it every time, while OpenMenu computes
	/// it only when it is still NONE.
	/// </summary>
	private MagneticDirection cur_mag_direction = MagneticDirection.NONE;


	public static EveryplayManager Instance {
		get {
			return m_this;
		}
	}

	/// <summary>
	/// Returns the existing instance, or else instantiates the "Everyplay" prefab, whose own Awake
	/// then sets Instance; returns null when the prefab cannot be created.
	/// </summary>
	public static EveryplayManager StaticInit()
	{
		if (m_this != null) {
			return m_this;
		}

		GameObject ep_mgr_origin = Util.InstPrefab("Everyplay", "ui/prefabs/Lobby/Common/", false);
		if (ep_mgr_origin == null) {
			return null;
		}
		
		EveryplayManager ep_mgr = ep_mgr_origin.GetComponent<EveryplayManager>();
		return ep_mgr;
	}

	void Awake()
	{
		if (m_this != null)
			DestroyObject (m_this.gameObject);
		m_this = this;

		m_transform = transform;

		// 매니저는 씬 옮길때 사라지지 않는다.
		GameObject.DontDestroyOnLoad (gameObject);

		// Without a controller the new object destroys itself; its OnDestroy then clears m_this,
		// because m_this already points to it.
		m_controller = EveryplayController.Instance;
		if (m_controller == null) {
			DestroyObject(gameObject);
			return;
		}

		Everyplay.RecordingStarted += OnRecordingStarted;
		Everyplay.RecordingStopped += OnRecordingStopped;
	}

	// Use this for initialization
	void Start () 
	{
		// CloseMenu reads m_hud_cam, which only Load assigns.
		CloseMenu ();
	}

	/// <summary>
	/// Does nothing when already inactive, so a repeated Save keeps the first stored position.
	/// Unparenting matters because a child is destroyed with its parent's scene even when
	/// DontDestroyOnLoad was called.
	/// </summary>
	public void Save()
	{
		if (!gameObject.activeSelf)
			return;

		gameObject.SetActive (false);

		// 위치정보 저장
		if (m_hud_cam != null) {
			App.Instance.m_epmgr_viewport_pos = m_hud_cam.WorldToViewportPoint(m_transform.position);
		}

		// 부모를 없앤다.
		m_transform.parent = null;
	}

	/// <summary>
	/// Parents the widget under the camera and resets its scale. If the camera has no Camera
	/// component, Save detaches and hides it again.
	/// </summary>
	public void Load(Transform cam_transform)
	{
		if (cam_transform == null) {
			Debug.LogError("# EP Camara is NULL");
			return;
		}

		Instance.transform.parent = cam_transform;
		Instance.transform.localScale = Vector3.one;

		Camera hud_cam = cam_transform.GetComponent<Camera>();
		if (hud_cam == null) {
			Debug.LogError("# EP Camara is NULL");
			Save();
			return;
		}
		m_hud_cam = hud_cam;

		if (m_hud_cam == null) {
			Debug.LogError("# 카메라 못찾음, 매니저 제거");
			GameObject.Destroy(gameObject);
			return;
		}

		// The stored viewport position is converted back to world space for this camera; for
		// example, (0, 0.8) puts the widget on the left edge, 80% of the way up.
		Instance.transform.position = m_hud_cam.ViewportToWorldPoint (App.Instance.m_epmgr_viewport_pos);
		Instance.gameObject.SetActive (true);
	}

	private void OnRecordingStarted ()
	{
		m_isWatingForRecroding = false;
		UpdateButtonState ();
	}

	/// <summary>
	/// Ending a recording opens the editing view at once, after App is told it lost focus.
	/// </summary>
	private void OnRecordingStopped ()
	{
		m_isWatingForRecroding = false;
		UpdateButtonState ();

		App.Instance.OnApplicationFocus (false);
		EveryplayController.Instance.ShowEditingView ();
	}

	/// <summary>
	/// The edit button is enabled only when recording is supported and a replay exists. When
	/// recording is unsupported, the record sprite is only dimmed; its name and effect are left as
	/// they are.
	/// </summary>
	public void UpdateButtonState()
	{
		// 녹화 가능
		bool canRecord = m_controller.CanRecord;
		// 녹화된게 존재함
		bool existReplay = canRecord && m_controller.HasReplay;

		// 녹화 버튼
		if (canRecord) {
			bool isRecording = m_controller.IsRecording;

			m_record_sprite.alpha = m_isWatingForRecroding ? 0.5f : 1f;
			m_record_sprite.spriteName = isRecording ? "icon_EveryPlay_2_1" : "icon_EveryPlay_2";
			m_record_effect.SetActive(isRecording);
		}
		else {
			m_record_sprite.alpha = 0.5f;
			
		}

		// 보기 버튼
		m_edit_btn.SetState(existReplay ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
		m_edit_btn.enabled = existReplay;
	}

	// 어디로 튕겨나가야 하는지 주변을 보고 방향 계산
	private MagneticDirection FindDirection()
	{
		MagneticDirection direction = MagneticDirection.NONE;
		Vector3 cur_viewport_pos = m_hud_cam.WorldToViewportPoint(m_transform.position);

		if (cur_viewport_pos.y > 0.5f) {
			if (cur_viewport_pos.x < 0.3f) {
				direction = MagneticDirection.LEFT;
			}
			else if (cur_viewport_pos.x > 0.7f) {
				direction = MagneticDirection.RIGHT;
			}
			else {
				direction = MagneticDirection.TOP;
			}
		}
		else {
			if (cur_viewport_pos.x < 0.5f) {
				direction = MagneticDirection.LEFT;
			}
			else {
				direction = MagneticDirection.RIGHT;
			}
		}

		return direction;
	}

	/// <summary>
	/// Tweens over 0.5 s with an ease-out; when Time.timeScale is 0 it sets the position directly
	/// instead.
	/// </summary>
	private void MoveTo(Vector3 target_pos)
	{
		if (Time.timeScale > 0) 
		{
			Hashtable table = new Hashtable();
			table.Add("position", target_pos);
			table.Add("easetype", iTween.EaseType.easeOutQuad);
			table.Add("time", 0.5f);
			iTween.MoveTo(gameObject, table);
		} else {
			m_transform.position = target_pos;
		}
	}

	/// <summary>
	/// Makes the open button opaque, refreshes the buttons and shifts the widget inward from its
	/// edge. For example, snapped RIGHT at x=1 it moves to x=0.78, LEFT at 0 it moves to 0.05, and
	/// TOP at y=1 it moves to 0.93.
	/// </summary>
	private void OpenMenu()
	{
		if (m_isShowing)
			return;

		m_isShowing = true;

		Color col = m_open_btn.defaultColor;
		col.a = 1f;
		m_open_btn.defaultColor = col;
		m_open_btn.UpdateColor (true);

		UpdateButtonState ();

		Vector3 target_viewport_pos = m_hud_cam.WorldToViewportPoint (m_transform.position);

		// Reusing the edge chosen at the last close makes the widget move away from the edge it is
		// actually on.
		if (cur_mag_direction == MagneticDirection.NONE) {
			cur_mag_direction = FindDirection();
		}
		
		switch (cur_mag_direction) {
		case MagneticDirection.TOP:
			target_viewport_pos.y -= OPEN_TERM_HEIGHT;
			break;
		case MagneticDirection.BOTTOM:
			target_viewport_pos.y += OPEN_TERM_HEIGHT;
			break;
		case MagneticDirection.LEFT:
			target_viewport_pos.x += OPEN_TERM_WIDTH_LEFT;
			break;
		case MagneticDirection.RIGHT:
			target_viewport_pos.x -= OPEN_TERM_WIDTH_RIGHT;
			break;
		}

		Vector3 target_pos = m_hud_cam.ViewportToWorldPoint (target_viewport_pos);
		MoveTo (target_pos);

		CheckTouchOutside ();
	}

	/// <summary>
	/// Makes the button half-transparent, recomputes the edge and pins that one coordinate to 0 or
	/// 1. For example, a drop at (0.2, 0.3) gives LEFT and moves the widget to (0, 0.3).
	/// </summary>
	private void CloseMenu()
	{
		m_isShowing = false;

		Color col = m_open_btn.defaultColor;
		col.a = 0.5f;
		m_open_btn.defaultColor = col;
		m_open_btn.UpdateColor (true);

		// 옆으로 붙는다.
		Vector3 target_viewport_pos = m_hud_cam.WorldToViewportPoint (m_transform.position);

		cur_mag_direction = FindDirection ();

		switch (cur_mag_direction) {
		case MagneticDirection.TOP:
			target_viewport_pos.y = 1f;
			break;
		case MagneticDirection.BOTTOM:
			target_viewport_pos.y = 0f;
			break;
		case MagneticDirection.LEFT:
			target_viewport_pos.x = 0f;
			break;
		case MagneticDirection.RIGHT:
			target_viewport_pos.x = 1f;
			break;
		}

		Vector3 target_pos = m_hud_cam.ViewportToWorldPoint (target_viewport_pos);
		MoveTo (target_pos);
		m_record_effect.SetActive (false);
	}

	/// <summary>
	/// Dragging is possible only with exactly one touch and a closed menu; OnReleased stops the
	/// drag and snaps the widget to an edge.
	/// </summary>
	public void OnPressed()
	{
		if (Input.touchCount != 1)
			return;

		if (m_isShowing)
			return;

		StartCoroutine ("CheckInput");
	}

	/// <summary>
	/// Reads only the first touch, so callers check touchCount before calling it.
	/// </summary>
	private Vector3 GetWorldInputPos()
	{
		Vector3 input_pos = Vector3.zero;

		Touch t = Input.GetTouch(0);
		input_pos = t.position;
		
		Vector3 world_mouse_position = m_hud_cam.ScreenToWorldPoint(input_pos);
		return world_mouse_position;
	}

	private IEnumerator CheckInput()
	{
		if (m_hud_cam == null) {
			yield break;
		}

		if (Input.touchCount != 1) {
			yield break;
		}

		// MultiplyVector drops translation, but only frame-to-frame differences are used, so the
		// finger's movement is applied to localPosition.
		Vector3 prev_pos = m_transform.worldToLocalMatrix.MultiplyVector (GetWorldInputPos ());
		while (true) 
		{
			yield return null;

			if (Input.touchCount != 1) {
				yield break;
			}

			Vector3 cur_local_pos = m_transform.worldToLocalMatrix.MultiplyVector(GetWorldInputPos());
			m_transform.localPosition += (cur_local_pos - prev_pos);

			Vector3 world_pos = m_transform.position;
			Vector3 viewport_pos = m_hud_cam.WorldToViewportPoint(world_pos);
			// Clamping to the 0..1 viewport range keeps the widget from being dragged off-screen.
			viewport_pos.x = Mathf.Min(1f, Mathf.Max(0f, viewport_pos.x));
			viewport_pos.y = Mathf.Min(1f, Mathf.Max(0f, viewport_pos.y));
			world_pos = m_hud_cam.ViewportToWorldPoint(viewport_pos);
			m_transform.position = world_pos;

			prev_pos = cur_local_pos;
		}
	}

	/// <summary>
	/// While the menu is open, a release is ignored and the widget stays in place.
	/// </summary>
	public void OnReleased()
	{
		if (m_isShowing)
			return;

		StopCoroutine ("CheckInput");
		CloseMenu ();
	}

	public void OnClicked()
	{
		if (m_isShowing)
			CloseMenu ();
		else
			OpenMenu ();
	}


	public void CheckTouchOutside()
	{
		StartCoroutine ("CheckTouchOutsideCR");
	}

	/// <summary>
	/// Each frame while the menu is open, it waits for a single touch that has just begun. Touches
	/// whose ray hits the "Everyplay" layer are ignored; any other toggles the animation and closes
	/// the menu. The loop ends once the menu is closed by other means.
	/// </summary>
	private IEnumerator CheckTouchOutsideCR()
	{
		while (true) {
			yield return null;
			
			if (!m_isShowing)
				yield break;
			
			if (Input.touchCount != 1)
				continue;

			Vector3 input_pos = Vector3.zero;
			
			Touch touch = Input.GetTouch(0);
			
			if (touch.phase != TouchPhase.Began)
				continue;
			
			input_pos = touch.position;
			
			Ray ray = m_hud_cam.ScreenPointToRay(input_pos);
			int target_layer = 1 << LayerMask.NameToLayer("Everyplay");
			if (Physics.Raycast(ray, float.PositiveInfinity, target_layer)) {
				continue;
			}

			ActiveAnimation.Play(m_animation, AnimationOrTween.Direction.Toggle);
			CloseMenu();
			yield break;
		}
	}

	/// <summary>
	/// The waiting flag is set before the call and is cleared only by the RecordingStarted or
	/// RecordingStopped events.
	/// </summary>
	public void OnRecordBtnClick()
	{
		// 지원이 가능하지 않으면..
		if (!m_controller.CanRecord)
		{
			return;
		}

		// 대기 중 클릭은 무시
		if (m_isWatingForRecroding)
		{
			return;
		}
		m_isWatingForRecroding = true;

		m_record_sprite.alpha = 0.5f;
		if (m_controller.IsRecording)
		{
			// 녹화 중지
			m_controller.StopRecording();
		}
		else {
			// 녹화 중
			m_controller.StartRecording(false, false);
		}
	}

	public void OnEditBtnClick()
	{
		if (!m_controller.HasReplay)
		{
			return;
		}

		// 편집 화면 진입 전(에디팅 화면에서 나오면 게임쓰레드로 다시 복원된다.)
		App.Instance.OnApplicationFocus (false);
		m_controller.ShowEditingView();
	}

	public void OnShareBtnClick()
	{
		// 편집 화면 진입 전(에디팅 화면에서 나오면 게임쓰레드로 다시 복원된다.)
		App.Instance.OnApplicationFocus (false);
		m_controller.ShowCommunity();
	}

	void OnEnable()
	{
		// 활성화 할 때 마다 에디팅 확인
		UpdateButtonState ();
	}

	/// <summary>
	/// The static field is cleared only when it still refers to this object, so destroying a
	/// replaced older instance keeps the newer reference.
	/// </summary>
	void OnDestroy()
	{
		if (m_this == this)
			m_this = null;

		Everyplay.RecordingStarted -= OnRecordingStarted;
		Everyplay.RecordingStopped -= OnRecordingStopped;
	}
}
