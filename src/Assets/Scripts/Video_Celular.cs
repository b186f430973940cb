/*
 * Plays the phone VideoPlayer while Jogador_scrip's Video_clip_celular flag is true. It stops the
 * player when destruir_clip_celular is set or B is pressed.
 */
using UnityEngine;
using UnityEngine.Video;

public class Video_Celular : MonoBehaviour
{
    public VideoPlayer Video_play_celular;
    public bool ativador = true;
    public bool teste_play;
    public bool ativar_video;

    public bool Video_clip_celular2;
    public bool destruir_clip_celular2;


    void Start()
    {
        Video_play_celular = GetComponent<VideoPlayer>();
    }

    
    void Update()
    {

        Video_clip_celular2 = Jogador_scrip.Video_clip_celular;
        destruir_clip_celular2 = Jogador_scrip.destruir_clip_celular;


        if(Video_clip_celular2 == true)
        {
            Video_play_celular.Play();
            teste_play = true;
        }

        // Checked after the play branch, so in a frame where both flags are true the clip ends up
        // stopped.
        if(destruir_clip_celular2 == true || Input.GetKeyDown(KeyCode.B))
        {
            Video_play_celular.Stop();
            teste_play = false;
        }

      
      
    }


}
