/*
 * An empty behaviour with no fields or methods for scripts to attach.
 */
using UnityEngine;

public class LevelScript : MonoBehaviour {
}
