/*
 * Shows a panel's state by swapping the sprite on panelMid's Image among four assigned sprites:
 * selected, unselected, correct and wrong.
 */
using UnityEngine;
using UnityEngine.UI;
public class Panel : MonoBehaviour
{
    public Sprite midSelected;
    public Sprite midUnselected;
    public Sprite midCorrect;
    public Sprite midWrong;
    public GameObject panelMid;
    /// <summary>
    /// panelMid needs an Image component, or each of these setters throws.
    /// </summary>
    public void UpdateGraphics()
    {
        panelMid.GetComponent<Image>().sprite = midSelected;
        
    }
    public void WrongAnswer()
    {
        panelMid.GetComponent<Image>().sprite = midWrong;
    }
    public void CorrectAnswer()
    {
        panelMid.GetComponent<Image>().sprite = midCorrect;
    }
    public void ResetGraphics()
    {
        panelMid.GetComponent<Image>().sprite = midUnselected;
    }





}
