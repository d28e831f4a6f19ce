/*
 * Sets the isSolution flag on this object's Animator, which is looked up once in Awake, whenever
 * PlayAnimation is called.
 */
using UnityEngine;

public class Animation : MonoBehaviour
{
    
    Animator buttonAnimator;
    public GameObject answer;

    void Awake() {
        buttonAnimator = GetComponent<Animator>();
    }

    public void getAnswer() {
    }

    public void PlayAnimation() {
        buttonAnimator.SetBool("isSolution", true);
        buttonAnimator.StopPlayback();
    }
    
}
