/*
 * Drives the player from the keyboard axis and the on-screen arrows, sets the Animator "Condição"
 * state and facing in Update, and moves the Rigidbody2D in FixedUpdate. Velocity is multiplied by
 * para_personagem and by Video_Inicial's static 0/1 flag, so the player stays still during the
 * crouch and the intro video. Pressing E while still, where Celular_caindo's linecast allows, runs
 * a timed sequence whose static flags Video_Celular reads to play and then stop its clip. Input
 * and facing are copied into statics for the shadow script.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jogador_scrip : MonoBehaviour
{
    private int mover_celular;

    private SpriteRenderer sprite;
    private Rigidbody2D body;
    private Animator animacao;
    /// <summary>
    /// Velocity multiplier: 1 normally and 0 while the crouch coroutine runs, so movement stops
    /// without touching input.
    /// </summary>
    private int para_personagem = 1;
    public float speed_player = 3f;
    public bool parado_xpositivo = true;
    public bool pode_acessar_condiçoes_paraandar = true;
    public float move ;
    public static bool parado_xpositivo_Sombra = true;
    public static bool Video_clip_celular = false;
    public static bool destruir_clip_celular = false;
    public float Time_personagem_aguachando;
    public static float move_sombra;
    public int não_movimentar;
    public bool teste1;
    public bool variavel_d_ativação = true;
    public bool teste2;
    public bool pode_agachar2;
    AudioSource passos_som;
    public AudioClip musicAudioClip;
    bool variavel_condição_musica = true;
    public bool aperta_E_celular;

    public bool Animação_andando_inicial_2;

    

     
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        animacao = GetComponent<Animator>();
        passos_som = GetComponent<AudioSource>();       
    }

    // Update is called once per frame
    void Update()
    {



        pode_agachar2 = Celular_caindo.personagem_pode_agacha;
        // Set to 0 during the intro video and to 1 after it; FixedUpdate uses it as a velocity
        // multiplier.
        não_movimentar = Video_Inicial.não_deixar_personagem_andar_videoincial;

        Animação_andando_inicial_2 = Video_Inicial.Animação_andando_inicial;



        mover_celular = Inputs.setas_direção;

        aperta_E_celular = Inputs.E_apertado;

        // Movimentação 
        float move = Input.GetAxis("Horizontal");
        move_sombra = move;

        // Once the intro flag turns on, this plays the forced walk; variavel_d_ativação is cleared
        // only when that coroutine ends.
        if(Animação_andando_inicial_2 == true && variavel_d_ativação == true)
        {
            StartCoroutine(animação_movimentoinicial());
        }


        

        // Turned off during the forced intro walk, so input cannot replace the walking animation.
        if (pode_acessar_condiçoes_paraandar == true)
        {
            

            if (move > 0 || mover_celular > 0)
            {
                animacao.SetInteger("Condição", 2);
                parado_xpositivo = true;
                parado_xpositivo_Sombra = true;
            }
            else if(move < 0 || mover_celular < 0)
            {
                animacao.SetInteger("Condição", 3);
                parado_xpositivo = false;
                parado_xpositivo_Sombra = false;
            }
            else if(move == 0 && parado_xpositivo == true || mover_celular == 0 && parado_xpositivo == true)
            {
                // With no input, idle state 0 or 1 follows the last facing, so the character rests
                // facing right or left.
                animacao.SetInteger("Condição", 0);
            }
            else if(move == 0 && parado_xpositivo == false || mover_celular == 0 && parado_xpositivo == false)
            {
                animacao.SetInteger("Condição", 1);
            }



           
            // Crouch needs no horizontal input, E from the keyboard or the on-screen button, and
            // Celular_caindo's hit; clearing Inputs.E_apertado makes the button count once per
            // press.
            if (move == 0 && Input.GetKeyDown(KeyCode.E) && pode_agachar2 == true || mover_celular == 0 && aperta_E_celular == true && pode_agachar2 == true)
            {
                StartCoroutine(Tempoaguachando());
                Inputs.E_apertado = false;
                teste2 = true;
            }
        }

        // The flag keeps Play and Stop from running every frame: footsteps start on the first
        // frame an on-screen arrow is held and stop on the first frame with none.
        if (mover_celular != 0 && variavel_condição_musica == true)
        {
            passos_som.Play();
            variavel_condição_musica = false;
        }

        if (mover_celular == 0 && variavel_condição_musica == false)
        {
            passos_som.Stop();
            variavel_condição_musica = true;
        }
    }

    private void FixedUpdate()
    {
        float move = Input.GetAxis("Horizontal");
        // Keyboard speed, for example move 1 × speed 3 × 1 × 1 = 3 units per second; either
        // multiplier at 0 gives 0, and vertical velocity is kept.
        body.velocity = new Vector2(move * speed_player * para_personagem * não_movimentar, body.velocity.y);

        mover_celular = Inputs.setas_direção;
        // An on-screen arrow replaces the keyboard velocity set just above.
        if (mover_celular != 0) body.velocity = new Vector2(mover_celular * speed_player * para_personagem * não_movimentar, body.velocity.y);

        

        
    }

    


    /// <summary>
    /// After 2.5 s, raises Video_clip_celular for Time_personagem_aguachando seconds, then sets
    /// destruir_clip_celular, which stays true, and restores movement.
    /// </summary>
    IEnumerator Tempoaguachando()
    {
        animacao.SetInteger("Condição", 4);
        para_personagem = 0;
        yield return new WaitForSeconds(2.5f);
        Video_clip_celular = true;
        yield return new WaitForSeconds(Time_personagem_aguachando);
        Video_clip_celular = false;
        destruir_clip_celular = true;
        para_personagem = 1;        
    }

    /// <summary>
    /// Forces the walk-right state for 3 s with the normal input animation logic turned off.
    /// </summary>
    IEnumerator animação_movimentoinicial()
    {
        animacao.SetInteger("Condição", 2);
        pode_acessar_condiçoes_paraandar = false;
        teste1 = true;
        yield return new WaitForSeconds(3f);
        pode_acessar_condiçoes_paraandar = true;
        teste1 = false;
        variavel_d_ativação = false;
    }


}
