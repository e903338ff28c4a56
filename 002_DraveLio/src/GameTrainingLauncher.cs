/*
 * Debug launcher that collects garbage, sets App's game mode (and, for the training ground, the
 * step) from inspector fields, and loads the matching scene by name. Any other mode loads the
 * battle test scene. All assets are unloaded afterward.
 */
using System;
using UnityEngine;


/*
 * launch game sub scene. for debug test 
 */
public class GameTrainingLauncher : MonoBehaviour
{
	public GAME_MODE 			m_game_mode;
	public TRAINING_GROUND_STEP m_steps;

	void Start()
	{
		System.GC.Collect();

		switch (m_game_mode)
		{
		case GAME_MODE.TRAINING_GROUND:
			App.Instance.GameMode = GAME_MODE.TRAINING_GROUND;
			App.Instance.TrainingGroundStep = m_steps;
			Application.LoadLevel("Game_TrainingGround");
			break;

		case GAME_MODE.TUTORIAL:
			App.Instance.GameMode = GAME_MODE.TUTORIAL;
			Application.LoadLevel("Game_Tutorial");
			break;

		default:
			App.Instance.GameMode = GAME_MODE.BATTLE_TEST;
			Application.LoadLevel("Game_BattleTest");
			break;
		}

		AssetManager.Instance.UnloadAll();
	}

}
