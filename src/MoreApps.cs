/*
 * Opens the developer's Google Play page when the button is clicked.
 */
using UnityEngine;

public class MoreApps : MonoBehaviour
{

    public void OnClick()
    {
        Application.OpenURL(GameLinks.GoooglePlayStoreDeveloper);
    }
}
