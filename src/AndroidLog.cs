using UnityEngine;

public class AndroidLog {
    /// <summary>
    /// Shows the text to the player; this build has no Android toast, so it goes to the log.
    /// </summary>
    public static void showToast(string text)
    {
        Debug.Log(text);
    }
}
