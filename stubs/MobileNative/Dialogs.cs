// Stand-in for the mobile-services plug-in's native Android dialog: it prints its text and, on the
// next frame, answers as AndroidDialog.Answer says (the setting GAME_DIALOG_ANSWER, YES by default).
using System;
using StandIn;
using UnityEngine;

public enum AndroidDialogResult { YES, NO }

public class AndroidDialog : MonoBehaviour
{
    /// <summary>The button the player presses on every dialog: GAME_DIALOG_ANSWER (YES or NO), YES when unset; a test may set it.</summary>
    public static AndroidDialogResult Answer { get; set; } =
        Enum.TryParse(Environment.GetEnvironmentVariable("GAME_DIALOG_ANSWER"), true, out AndroidDialogResult a) ? a : AndroidDialogResult.YES;

    public event Action<AndroidDialogResult> ActionComplete;

    public static AndroidDialog Create(string title, string message, string yes, string no)
    {
        var dialog = new GameObject("AndroidDialog").AddComponent<AndroidDialog>();
        Engine.Write("dialog: " + title + " / " + message + " [" + yes + "] [" + no + "]");
        PluginCallbacks.Later(() =>
        {
            AndroidDialogResult answer = Answer;
            Engine.Write("dialog: answered " + (answer == AndroidDialogResult.YES ? yes : no));
            Destroy(dialog.gameObject);
            dialog.ActionComplete?.Invoke(answer);
        });
        return dialog;
    }
}
