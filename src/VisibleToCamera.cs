using UnityEngine;

/// <summary>
/// A script that toggles a mesh renderer only visible to a certain camera.
/// </summary>

public class VisibleToCamera : MonoBehaviour
{		
    public Camera visibleFor; //whose screens this is made visible
	
	void Update()
	{		
		// The renderer follows visibleFor.enabled every frame and needs a Renderer on this object.
		if(visibleFor.enabled)
		{
			gameObject.GetComponent<Renderer>().enabled = true;			
		}
		else
		{
			gameObject.GetComponent<Renderer>().enabled = false;
		}
	}
}
