using System.Collections.Generic;
using UnityEngine;

namespace NorviLia
{
    public class LanguageManagerSocial : MonoBehaviour
    {
        public static LanguageManagerSocial instance
        {
            get; private set;
        }

        public bool UseCustomFont;
        public Font font;
        /// <summary>
        /// The language in use, as "key=value" lines.
        /// </summary>
        public TextAsset language;

        private Dictionary<string, string> texts = new Dictionary<string, string>();

        private void Awake()
        {
            instance = this;
            foreach (string line in language.text.Split('\n'))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        public Font GetFont()
        {
            return font;
        }

        /// <summary>
        /// Returns the key itself where the language has no text for it.
        /// </summary>
        public string Get(string key)
        {
            string value;
            return texts.TryGetValue(key, out value) ? value : key;
        }
    }
}
