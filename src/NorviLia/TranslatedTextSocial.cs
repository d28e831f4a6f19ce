/*
 * Keeps a UI Text showing the LanguageManagerSocial translation of its key, refreshing on Start
 * and on each later enable. skipEnable stops the first OnEnable, which Unity runs before Start,
 * from using the text field before it is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace NorviLia
{
    [RequireComponent(typeof(Text))]
    public class TranslatedTextSocial : MonoBehaviour
    {
        public string key;
        private Text text;
        private bool skipEnable = true;
        public bool UseCustomFont;
        void Start()
        {
            text = GetComponent<Text>();

            UpdateText();

            skipEnable = false;
        }

        void OnEnable()
        {
            if (skipEnable)
                return;

            UpdateText();
        }


        public void UpdateText()
        {
            // The font is swapped only when neither the manager nor this object opts for a custom
            // font.
            if(!LanguageManagerSocial.instance.UseCustomFont && !UseCustomFont)
            {
                text.font= LanguageManagerSocial.instance.GetFont();
            }
            text.text = LanguageManagerSocial.instance.Get(key);
        }
    }
}
