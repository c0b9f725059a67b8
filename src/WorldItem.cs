/*
 * Holds one world item's button, name label, star and lock images, and its World data.
 */
using UnityEngine;
using UnityEngine.UI;

public class WorldItem : MonoBehaviour {

	public Button button;
	public Text nameLabel;
	public Image[] listStarImage;
	public Image lockImage;
	public World data;
}
