/*
 * Lets an animation event run a callback assigned by other code.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameName : MonoBehaviour
{	 
	public System.Action onAnimationComplete;
	public void CompleteAnimation() 
	{
		onAnimationComplete ();
	}
}
