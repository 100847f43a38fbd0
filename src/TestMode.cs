/*
 * Holds a single inspector-set testStrength value and defines no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestMode : MonoBehaviour
{
	public float testStrength;
}
