using UnityEngine;
using System.Collections;

public partial class Dog : MonoBehaviour{
	enum DogState{
		Walk,
		Bark
	}
	IEnumerator BarkRoutine2(){
		while(true){
			// Float Range includes both ends, so a zero-length pause between barks can occur.
			yield return new WaitForSeconds (Random.Range(0f, 2f));
			bark ();
		}
	}
}
