using UnityEngine;
using System.Collections.Generic;

public class MapManager : MonoBehaviour {
    public static MapManager Instance;
    /// <summary>
    /// Objects being animated; AnimationUtil.Fade removes the ones it destroys.
    /// </summary>
    public List<GameObject> animObject = new List<GameObject>();

    void Awake() {
        Instance = this;
    }
}
