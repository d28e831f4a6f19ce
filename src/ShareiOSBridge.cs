using UnityEngine;
using System.Runtime.InteropServices;
using NorviLia;

public class ShareiOSBridge

{
    [DllImport ("__Internal")]
   static extern void _TAG_ShareTextWithImage(string iosPath, string message);
   [DllImport ("__Internal")]
   static extern void _TAG_ShareSimpleText(string message);
   public static void ShareSimpleText(string message)
{

#if UNITY_IOS && !UNITY_EDITOR
        if(SocialSystem.Instance.reportScore != null)
        SocialSystem.Instance.reportScore();



        _TAG_ShareSimpleText (message);
#endif
}
public static void ShareTextWithImage(string imagePath, string message)
{
#if UNITY_IOS && !UNITY_EDITOR
        if (SocialSystem.Instance.reportScore != null)
            SocialSystem.Instance.reportScore();


        _TAG_ShareTextWithImage(imagePath, message);

#endif
}
}
