using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class VideosScrip : MonoBehaviour
{
    [Header("Videos")]
    public VideoPlayer aberturaCena2;

    public GameObject TelaPreta;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Iniciar2());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays the scene-2 opening for a fixed 7 s, then stops it and removes the black screen.
    /// </summary>
    IEnumerator Iniciar2()
    {
        aberturaCena2.Play();
        yield return new WaitForSeconds(7f);
        aberturaCena2.Stop();
        TelaPreta.SetActive(false);
    }
}
