// Left out of the build: members moved here from DogSound.cs. They call SoundMgr members declared
// nowhere (GetPlayer1 to GetPlayer3, AudioOn, SetAudio, SetSound), numbered with no pattern; nothing
// calls them. The number suffix picks GetPlayer1 to GetPlayer3, while suffix 4 and unnumbered
// methods go to SoundMgr.Instance.
using UnityEngine;

public partial class DogSound : MonoBehaviour {
	public void SoundOff(){
		SoundMgr.Instance.AudioOn (false);
	}

	public void AudioStart1(){
		SoundMgr.GetPlayer1().AudioOn(true);
	}

	public void AudioStart2(){
		SoundMgr.GetPlayer2().SetAudio(true);
	}

	public void AudioStart3(){
		SoundMgr.GetPlayer3().SetAudio(true);
	}

	public void AudioEnd1(){
		SoundMgr.GetPlayer1().SetAudio(false);
	}

	public void AudioEnd2(){
		SoundMgr.GetPlayer2().SetAudio(false);
	}

	public void AudioEnd3(){
		SoundMgr.GetPlayer3().SetAudio(false);
	}

	public void SoundEnd1(){
		SoundMgr.GetPlayer1().SetSound(false);
	}

	public void SoundEnd3(){
		SoundMgr.GetPlayer3().SetSound(false);
	}

	public void SoundEnd4(){
		SoundMgr.Instance.SetSound(false);
	}

	public void SoundStart1(){
		SoundMgr.GetPlayer1().SetSound (true);
	}

	public void SoundStart2(){
		SoundMgr.GetPlayer2().SetSound (true);
	}

	public void SoundStart4(){
		SoundMgr.Instance.SetSound (true);
	}

	public void SoundPlay3(){
		SoundMgr.GetPlayer3().DogPlay (true);
	}

	public void SoundPlay1(){
		SoundMgr.GetPlayer1().DogPlay (true);
	}

	public void SoundOff3(){
		SoundMgr.GetPlayer3().DogPlay (false);
	}

	public void SoundOff2(){
		SoundMgr.GetPlayer2().DogPlay (false);
	}

	public void SoundOff1(){
		SoundMgr.GetPlayer1().DogPlay (false);
	}

	public void AudioEnd4(){
		SoundMgr.Instance.SetAudio(false);
	}

	public void AudioOn2(){
		SoundMgr.GetPlayer2().AudioOn(true);
	}

	public void AudioOff2(){
		SoundMgr.GetPlayer2().AudioOn(false);
	}
}
