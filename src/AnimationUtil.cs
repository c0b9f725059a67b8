using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimationUtil {
    

    public static IEnumerator Fade(GameObject go, float speed, float delayTime, Vector3 targetScale, bool destroyAfterAnim) {
        if (destroyAfterAnim) {
            Animator anim = go.GetComponent<Animator>();
            if (anim != null) {
                anim.enabled = false;
            }
        }
        Vector3 startScale = go.transform.localScale;
        var distance = Vector3.Distance(targetScale, startScale);

        float covered = 0f;

        yield return new WaitForSeconds(delayTime);
        // Only y is compared, so a target equal in y never animates.
        while (covered < distance && go.transform.localScale.y != targetScale.y) {
            covered += Time.deltaTime * speed;
            // covered / distance makes speed scale units per second: distance 1 at speed 2
            // finishes in 0.5 s. Lerp clamps at 1; the loop stops there, as rounding may miss the target.
            go.transform.localScale = Vector3.Lerp(startScale, targetScale, covered / distance);
            yield return null;
        }
        if (destroyAfterAnim) {
            MapManager.Instance.animObject.Remove(go);
            Animator anim = go.GetComponent<Animator>();
            if (anim != null) {
                anim.enabled = false;
            }
            GameObject.Destroy(go);
        }
    }
}
