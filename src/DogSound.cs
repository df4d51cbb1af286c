using UnityEngine;
/// <summary>
/// Each public method takes no arguments and makes one call through SoundMgr.Instance.
/// </summary>
public class DogSound : MonoBehaviour {
	public void DogPlay(){
		SoundMgr.Instance.DogPlay (true);
	}

	/// <summary>
	/// This makes the same call as DogPlay, so either name gives the same result.
	/// </summary>
	public void SoundPlay(){
		SoundMgr.Instance.DogPlay (true);
	}

	/// <summary>
	/// This is the counterpart to DogPlay and SoundPlay, passing false where they pass true.
	/// </summary>
	public void DogStop(){
		SoundMgr.Instance.DogPlay (false);
	}
}
