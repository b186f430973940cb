/*
 * An empty MonoBehaviour: its Start and Update hold no code.
 */
using UnityEngine;

public class Musica : MonoBehaviour
{


    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
