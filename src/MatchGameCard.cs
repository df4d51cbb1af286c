/*
 * Holds a card's state, id, image and button as public fields.
 */
using UnityEngine;
using UnityEngine.UI;


public class MatchGameCard : MonoBehaviour {
  public Common.CardState state;
  public int id;
  public Image myImage;
  public Button myButton;
}
