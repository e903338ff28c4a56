/*
 * Collects every loaded UIButton and UIPlaySound object, inactive ones included, when Start runs,
 * and logs a warning naming each sound component.
 */
using UnityEngine;
public class GameSound : MonoBehaviour {
    
	 UIButton[] button; 
	 UIPlaySound[] sound;

	void Awake(){		
	}

	// Use this for initialization
	void Start () {
		 button = Resources.FindObjectsOfTypeAll<UIButton>();
		 sound = Resources.FindObjectsOfTypeAll<UIPlaySound>();
        
        int length = sound.Length;

        for (int i = 0; i < length; i++)
        {
            Debug.LogWarning("SOUNT_________" + sound[i].name + "   SOUNDNAME________");
        }
	}
}
