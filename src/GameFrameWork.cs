/*
 * Drives the game manager through Unity's lifecycle, initializing it on Awake and running it every
 * frame; on Android it also starts cheat detectors that log and quit when triggered.
 */
using UnityEngine;
using CodeStage.AntiCheat.Detectors;

public class GameFrameWork : MonoBehaviour
{
	private void Start()
	{
		switch(Application.platform)
		{
		case RuntimePlatform.IPhonePlayer:
			break;
		case RuntimePlatform.Android:
			SpeedHackDetector.StartDetection(HackDetected);
			ObscuredCheatingDetector.StartDetection(HackDetected);
			InjectionDetector.StartDetection(HackDetected);
			break;
        }
    }
	public GameFrameWork()
	{
	}
	private void Awake()
	{
		// Awake runs before Start and the first Update, so the manager is initialized before any
		// Execute call.
		GameMgr.Instance.Init();
	}
	private void Update()
	{
		GameMgr.Instance.Execute();
	}
	private void HackDetected()
	{
		Debug.Log("detected");
		Application.Quit();
	}
}
