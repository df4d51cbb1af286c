/*
 * Unity component that only holds a public, Inspector-editable array of prefab GameObjects.
 */
using UnityEngine;

public class SsahSprite : MonoBehaviour {

	public GameObject[] ObjectPrefabs;
}
