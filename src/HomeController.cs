using UnityEngine;
public class HomeController: MonoBehaviour {
    private Animator anim;
    private void Start() {
        // Caches the Animator in Start, so calling ShowHole before Start runs throws a null
        // reference.
        anim = GetComponent<Animator>();
        
    }

    public void ShowHole() {
        anim.SetBool("showHole", true);
    }
    public void HideHole() {
        // Deactivates the whole object; the showHole animator flag stays set.
        gameObject.SetActive(false);
    }

}
