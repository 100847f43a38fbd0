/*
 * Scales the GUITexture on this object so that its texture keeps its own aspect ratio while
 * covering the whole screen, recalculated on every GUI pass, in edit mode too. Each branch fills
 * one screen axis at scale 1 and stretches the other past the screen edge, as the worked examples
 * below show.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FullScreenGUITexture : MonoBehaviour {

	void OnGUI () {
		if (!this.enabled) {
			return;	
		}
		
		float nativeScreenRatio = Screen.width*1.0f/Screen.height;                                          //Screen aspect ratio (width / height)
		float textureRatio = GetComponent<GUITexture>().texture.width*1.0f/GetComponent<GUITexture>().texture.height;   //Aspect ratio of the texture used by the GUITexture

		if (nativeScreenRatio > 1) {                                                                            //Landscape mode
			if (textureRatio > 1) {                                                                             //Landscape texture
				// For a 1920x1080 screen (about 1.78) and a 2048x1024 texture (2.0), x becomes
				// 2.0/1.78, about 1.125. The height fills the screen and the width spills over.
				transform.localScale = new Vector3(textureRatio/nativeScreenRatio, 1, transform.localScale.z);
			} else {                                                                                            //Portrait texture
				// For a 1024x2048 texture (0.5) on the same screen, y becomes 2.0*1.78, about
				// 3.56. The width fills the screen and the height spills over.
				transform.localScale = new Vector3(1, (1.0f/textureRatio)*nativeScreenRatio, transform.localScale.z);
			}
		} else {
			Debug.LogWarning("Screen resolution suggests Portrait mode is used, texture won't match the screen");
		}

	}
}
