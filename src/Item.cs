/*
 * Serializable record of a level's name, step count and lock state.
 */
using UnityEngine;

[System.Serializable]
public class Item {
    public string level;
    public int step;
    public bool isLock;
}
