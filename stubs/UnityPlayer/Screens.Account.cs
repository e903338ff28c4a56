// Stand-in for the account screens' prefabs: the new user's opening cut-scene and nickname screens, the dialogue screen
// the tutorial talks on, and the user info screen with its sub-pages (account, game info, settings, push, language).
using System;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterAccount()
		{
			// the opening's clip (two seconds), after which the page swaps to the nickname screen
			Screen("Opening03_Cutscene", Panel<PageTutorialNickname>("Opening03_Cutscene", page =>
				page.m_cutSceceEff.clip = new AnimationClip { name = "Opening03_Cutscene", length = 2f }));
			Screen("Opening04_NickName", Panel<PageTutorialNickname>("Opening04_NickName"));
			Screen("Dialogue2", Panel<PageDialogue>("Dialogue2", Talk));
			Screen("UserInfo", Panel<PageAccountInfo>("UserInfo", page =>
			{
				// one object per sub-page, in SubPageType's order
				page.m_subPages = Array.ConvertAll(Enum.GetNames(typeof(PageAccountInfo.SubPageType)), sub => Child(page.gameObject, sub));
				page.m_subPages[(int)PageAccountInfo.SubPageType.Setting].AddComponent<PageSetting>();
				// each push toggle is a button with its collider
				foreach (UIToggle toggle in page.m_subPages[(int)PageAccountInfo.SubPageType.PushNotification].AddComponent<PagePushNotification>().GetComponentsInChildren<UIToggle>(true))
					toggle.gameObject.AddComponent<BoxCollider>();
			}));
		}

		/// <summary>A talk's text box and the three places a speaker stands (the tutorial's dialogue screen and the battle talk).</summary>
		internal static void Talk(PageDialogue page)
		{
			page.m_dialogLabelObject = Add<DialogueLabelObject>(page.gameObject, "DialogueLabel");
			page.m_npcTransforms = new Transform[3];
			for (int i = 0; i < page.m_npcTransforms.Length; ++i)
				page.m_npcTransforms[i] = Child(page.gameObject, "npc" + i).transform;
		}
	}
}
