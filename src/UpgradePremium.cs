/*
 * Shows a fixed upsell message at start and sets the animator's "isShow" bool to show or hide the
 * premium upgrade panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradePremium : MonoBehaviour {

	public Text upgradeDescriptText;
	public Animator upgradePremium;

	// Use this for initialization
	void Start () {
		upgradeDescriptText.text = "Get Premium to remove ads";
	}

	public void SetShowUpdragePremium(bool isShow){
		upgradePremium.SetBool ("isShow", isShow);
	}
}
