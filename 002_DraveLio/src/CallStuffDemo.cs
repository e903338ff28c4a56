/*
 * Logs each of four hook methods with the seconds since startup, which shows the order and timing
 * in which they get called.
 */
using UnityEngine;

public class CallStuffDemo : MonoBehaviour
{
    public void OnShow()
    {
        Debug.Log("OnShow"+Time.realtimeSinceStartup);
    }
	
	
    private void OnHide()
    {
        Debug.Log("OnHide"+ Time.realtimeSinceStartup);
    }
	
	
    private void AfterHide()
    {
        Debug.Log("AfterHide"+Time.realtimeSinceStartup);
    }
	
	
    private void AfterShow()
    {
        Debug.Log("AfterShow"+Time.realtimeSinceStartup);
    }
}
