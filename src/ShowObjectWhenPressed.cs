/*
 * Activates every object in activateThese while the object is pressed and deactivates them on
 * release. It responds both to select/deselect messages and to mouse down/up on the object's
 * collider.
 */
using UnityEngine;

/// <summary>
/// Script for toggling objects. 
/// </summary>

public class ShowObjectWhenPressed : MonoBehaviour 
{
	public GameObject[] activateThese;
	
	void OnSelect() 
	{
		Debug.Log("Click");
        this.Tap();
	}
	
	void OnDeselect() 
	{
		Debug.Log("Unclick");
        this.UnTap();
	}

    void OnMouseDown()
    {
        Debug.Log("M Click");
        this.Tap();
    }

    void OnMouseUp()
    {
        Debug.Log("M UnClick");
        this.UnTap();
    }

	private void Tap()
	{		
		foreach (GameObject go in activateThese) 
        {
            go.SetActive(true);	
		}
	}

    /// <summary>
    /// Turns the same objects off again, so they show only while the press lasts.
    /// </summary>
    private void UnTap()
    {
        foreach (GameObject go in activateThese)
        {
            go.SetActive(false);
        }
    }
}
