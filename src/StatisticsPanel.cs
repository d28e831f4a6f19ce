/*
 * Fills the results panel on Start with the elapsed time from GameManager.Instance.timer, the
 * question reached, and the correct and wrong counts from Statistics.Instance, each shown against
 * the total. Both singletons must exist before Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatisticsPanel : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject timeStats, questionsStats, correctStats, wrongStats;

    private void Start()
    {
        UpdateStatistics();
    }

    public void UpdateStatistics()
    {
        
        // Under a minute, seconds are padded to two digits: 7.9 truncates to 7 and shows as 00:07,
        // and 42.3 shows as 00:42.
        if (GameManager.Instance.timer < 60)
        {
            if (GameManager.Instance.timer < 10)
            {
                timeStats.GetComponent<Text>().text = "00:0" + ((int)GameManager.Instance.timer).ToString();
            }
            else
            {
                timeStats.GetComponent<Text>().text = "00:" + ((int)GameManager.Instance.timer).ToString();
            }
        }
       
        else if (GameManager.Instance.timer >= 60)
        {
               // Minutes are not padded but seconds are: 125.6 gives 2 minutes and 5.6 seconds,
               // shown as 2:05.
               timeStats.GetComponent<Text>().text =((int)(GameManager.Instance.timer/60)).ToString()+":"+ ((int)(GameManager.Instance.timer%60)).ToString("00");
        }
      

        questionsStats.GetComponent<Text>().text = GameManager.Instance.currentIndex + "/" + GameManager.Instance.totalQuestions.ToString();
        correctStats.GetComponent<Text>().text =Statistics.Instance.correctAnswers.ToString()+"/"+ GameManager.Instance.totalQuestions.ToString();
        wrongStats.GetComponent<Text>().text =Statistics.Instance.wrongAnswers.ToString()+"/"+ GameManager.Instance.totalQuestions.ToString();
    }
}
