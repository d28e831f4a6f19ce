/*
 * Handles a click on an answer: the GameManager singleton resets the UI, selects this object and
 * updates the UI around it, and then this answer's panel switches to its selected sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class Answer : MonoBehaviour
{
    public GameObject button;
    public GameObject panel;
    public GameObject textObject;
    public Text answerText;
    public bool isSelected;
    public int isSolutuin = -1;

    public void onClick()
    {
        GameManager.Instance.ResetUI();
        GameManager.Instance.SelectAnswer(gameObject);
        GameManager.Instance.ManageUI(gameObject);
        // The panel object must carry a Panel component, or this lookup returns null and throws.
        panel.GetComponent<Panel>().UpdateGraphics();
        
    }
}
