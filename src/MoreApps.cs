using UnityEngine;

public class MoreApps : MonoBehaviour
{

    /// <summary>
    /// Same URL as GameLinks.GoooglePlayStoreDeveloper, so change both together.
    /// </summary>
    public void OnClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
}
