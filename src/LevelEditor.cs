/*
 * Holds a level button's lock and star objects, whose active flags show that button's state.
 */
using UnityEngine;

public class LevelEditor : MonoBehaviour
{
    public GameObject levelLock;
    public GameObject[] stars;
}
