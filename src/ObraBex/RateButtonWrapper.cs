/*
 * Wires its Button so each click sends positive feedback to the SocialSystem singleton. Clicks do
 * nothing while no instance exists.
 */
using UnityEngine;
using UnityEngine.UI;
using NorviLia;

namespace ObraBex
{
    public class RateButtonWrapper : MonoBehaviour
    {

        private Button btn;
        // Use this for initialization
        public void Start()
        {
            // Needs a Button on the same object, or the listener line throws.
            btn = GetComponent<Button>();

            btn.onClick.AddListener(() => {
                if (SocialSystem.Instance != null)
                    SocialSystem.Instance.PositiveFeedback();
                });
        }



    }
}
