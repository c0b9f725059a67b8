using UnityEngine;
using System;

public class CUtils {
    /// <summary>
    /// Whether the premium item is bought. No store code is here to save the flag, so it answers
    /// not bought.
    /// </summary>
    public static bool IsBuyItem() {
        return Convert.ToBoolean(PlayerPrefs.GetInt(Settings.BUY_ITEM, 0));
    }
}
