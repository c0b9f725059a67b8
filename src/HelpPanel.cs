/*
 * Runs a paged help panel: an Animator bool "isShow" opens or closes it, and the next and previous
 * buttons start coroutines that fire an animation trigger, wait 0.2 s, then move currentStep
 * within 0 to maxStep-1 and reload the text and sprite for that page. The next and previous
 * buttons are hidden on the last and first pages. On the first close, while the ShowHelp pref is
 * still 0, it stores 1 and invokes onClose, so later closes skip the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class HelpPanel : MonoBehaviour{
    public Animator helpPanel;
    public Image image;
    public Text content;
    public Sprite[] helpImageList;
    public Button nextButton;
    public Button previousButton;
    public int maxStep = 4;
    public Action onClose;

    private string[] contentList = {
        "Get the block to fall into the square hole at the end of each stage using your finger moves.\n\nBe careful not to fall of the edges or the level will be restarted",
        "Bridges and switches are located in many levels. The switches are activated when they are pressed down by the block.\n\nYou do not need to stay resting on the switch to keep bridges closed",
        "There are two types of switches: Soft and Hard.\nSoft switches are activated when any part of your block presses it.\nHard switches require much more pressure so your block must be standing on its end to active it",
        "Yellow tiles are more fragile than the rest of the land.\n\n If your block stands up vertically on an orange tile, the tile will give way and your block will fall"
    };

	/// <summary>
	/// Indexes both contentList and helpImageList, so each needs at least maxStep entries or
	/// SetNewData throws.
	/// </summary>
	private int currentStep = 0;

    public void SetShowHelpPanel(bool isShow)
    {
        helpPanel.SetBool("isShow", isShow);
        
        if(isShow)
        {
			currentStep = 0;
            SetNewData();

            nextButton.gameObject.SetActive(true);
            previousButton.gameObject.SetActive(false);
        }
        else if(!Convert.ToBoolean(PlayerPrefs.GetInt(Settings.SHOW_HELP, 0)))
        {
            // Reached only when closing with ShowHelp unset or 0; writing 1 stops onClose on later
            // closes.
            PlayerPrefs.SetInt(Settings.SHOW_HELP, 1);
            if(onClose != null)
            {
                onClose.Invoke();
            }
        }
    }

    public void ShowNext()
    {
        StartCoroutine(ShowNextCoroutine());
    }

    IEnumerator ShowNextCoroutine()
    {
        helpPanel.SetTrigger("showNext");

        // The page content changes 0.2 s after the trigger fires, not at the same moment.
        yield return new WaitForSeconds(0.2f);

		// Clamps at the last page: with maxStep 4, step 3 stays 3 on another press.
		if (currentStep < maxStep - 1) {
			currentStep++;
		}

        previousButton.gameObject.SetActive(true);

        SetNewData();

        // With maxStep 4, reaching step 3 hides next.
        if(currentStep == maxStep - 1)
        {
            nextButton.gameObject.SetActive(false);
        }
    }

    public void ShowPrevious()
    {
        StartCoroutine(ShowPreviousCoroutine());
    }

    IEnumerator ShowPreviousCoroutine()
    {
        helpPanel.SetTrigger("showPrevious");

        yield return new WaitForSeconds(0.2f);
		if (currentStep > 0) {
			currentStep--;
		}

        nextButton.gameObject.SetActive(true);

        SetNewData();

        if (currentStep == 0)
        {
            previousButton.gameObject.SetActive(false);
        }
    }

    public void SetNewData()
    {
		content.text = contentList [currentStep];
		image.sprite = helpImageList[currentStep];
		// Resizes the image to the new sprite's own pixel size, since pages may use sprites of
		// different sizes.
		image.SetNativeSize();
    }
}
