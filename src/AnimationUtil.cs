using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class AnimationUtil {
    

    public static IEnumerator Fade(GameObject go, float speed, float delayTime, Vector3 targetScale, bool destroyAfterAnim) {
        if (destroyAfterAnim) {
            Animator anim = go.GetComponent<Animator>();
            if (anim != null) {
                anim.enabled = false;
            }
        }
        Vector3 startPos = go.transform.localScale;
        var distance = Vector3.Distance(targetScale, startPos);

        float discover = 0f;

        yield return new WaitForSeconds(delayTime);
        // Only y is compared, so a target equal in y never animates.
        while (discover < distance && go.transform.localScale.y != targetScale.y) {
            discover += Time.deltaTime * speed;
            // discover / distance makes speed scale units per second: distance 1 at speed 2
            // finishes in 0.5 s. Lerp clamps at 1; the loop stops there, as rounding may miss the target.
            Vector3 transScale = Vector3.Lerp(startPos, targetScale, discover / distance);
            go.transform.localScale = transScale;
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
