/*
 * Distinguishes no message from a text message or an emoticon; None is the zero default.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public enum MessageKind
{
    None, Message, Emoticon
}
