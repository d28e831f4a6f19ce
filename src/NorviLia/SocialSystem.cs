using UnityEngine;

namespace NorviLia
{
    public class SocialSystem : MonoBehaviour
    {
        public static SocialSystem Instance
        {
            get; private set;
        }

        public System.Action reportScore;

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Opens the game's store page, where the player rates it.
        /// </summary>
        public void PositiveFeedback()
        {
#if UNITY_IOS
            Application.OpenURL(GameLinks.AppleAppStore);
#else
            Application.OpenURL(GameLinks.GooglePlayStore);
#endif
        }
    }
}
