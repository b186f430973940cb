/*
 * Plays the intro video as the object wakes and sets the static movement multiplier to 0 for 21
 * seconds. It then stops the video, sets the multiplier to 1 and raises the static flag that
 * starts the intro walk in the player, the shadow and Movimentar_Personagem.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class Video_Inicial : MonoBehaviour
{
    public VideoPlayer Video_play_celular;
    public bool Video_inicial_play_teste;
    public static int não_deixar_personagem_andar_videoincial;
    public static bool Animação_andando_inicial;
    public bool teste_VI;



    /// <summary>
    /// Starting from Awake sets the statics before the other scripts' Start and Update read them.
    /// </summary>
    void Awake()
    {
        Video_play_celular = GetComponent<VideoPlayer>();
        StartCoroutine(Tempo_inicial());
    }

    IEnumerator Tempo_inicial()
    {
        Video_play_celular.Play();
        Video_inicial_play_teste = true;
        não_deixar_personagem_andar_videoincial = 0;
        yield return new WaitForSeconds(21f);

        Video_inicial_play_teste = false;
        Video_play_celular.Stop();
        não_deixar_personagem_andar_videoincial = 1;
        teste_VI = true;
        // Never set back to false here, and as a static it stays true for as long as the program
        // runs.
        Animação_andando_inicial = true;
        yield return new WaitForSeconds(5f);

        

        

        


    }
}
