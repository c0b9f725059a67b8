/*
 * Shows the current and best move counts, tinting current yellow when it equals best, and hides
 * the premium and restore buttons once CUtils reports the item bought.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour
{
    public Text currentMove;
    public Text bestMove;

    public GameObject premiumBtn;
    public GameObject restoreBtn;

    public void SetNewMove(int current, int best)
    {
        currentMove.color = (current == best ? Color.yellow : new Color(1f, 1f, 0.8f, 1f));

        currentMove.text = current + "";

        bestMove.text = "Best Move: " + best;
    }

    public void OnEnable()
    {
        UpdateButtonsVisibility();
    }

    public void UpdateButtonsVisibility()
    {
        premiumBtn.SetActive(!CUtils.IsBuyItem());
        restoreBtn.SetActive(!CUtils.IsBuyItem());
    }
}
