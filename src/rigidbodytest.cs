/*
 * Logs every frame whether the attached Rigidbody2D is sleeping, fetching the body in Start and so
 * replacing any serialized reference.
 */
using UnityEngine;

public class rigidbodytest : MonoBehaviour
{
    [SerializeField]
    private Rigidbody2D rigb;

    void Start()
    {
        rigb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        //キャラクターが寝ているかな
        if (rigb.IsSleeping())
        {
            Debug.Log("Sleep");
        }
        //キャラクターが寝ていないかな
        else
        {
            Debug.Log("Don't Sleep");
        }
    }
}
