using UnityEngine;

[System.Serializable] //we'll allow instanciation of this class from the inspector
public class TownCard {

	/// <summary>
	/// This field must stay public, or Unity will not save it.
	/// </summary>
	public Sprite[] spriteArr; //array of sprites representing cards

}
