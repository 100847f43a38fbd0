/*
 * Holds layout rects, a base force and a LevelScript reference; it defines no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class VelocityBar : MonoBehaviour
{
    private RectTransform localRect;
    private RectTransform parentRect;

    private float basicForce;
    
    private LevelScript levelScript;
}
