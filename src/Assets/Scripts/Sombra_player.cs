/*
 * Mirrors the player's animation states on the shadow's Animator, using the same Condição values.
 * It reads the horizontal input and facing from Jogador_scrip's statics, the arrows from Inputs
 * and the intro flag from Video_Inicial. It moves nothing itself and relies on those scripts
 * writing their statics each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sombra_player : MonoBehaviour
{

    private SpriteRenderer sprite;
    private Animator animacao;
    private bool parado_xpositivo;
    public bool pode_acessar_condiçoes_paraandar2 = true;
    public bool variavel_d_ativação = true;
    private float move;

    private int mover_celular;
    private bool aperta_E_celular;

    public bool pode_agachar3;

    public bool Animação_andando_inicial_2;


    // Start is called before the first frame update
    void Start()
    {
        
        animacao = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

       

        pode_agachar3 = Celular_caindo.personagem_pode_agacha;

        move = Jogador_scrip.move_sombra;
        // Facing is copied from the player each frame, so the assignments below last only until
        // the next frame.
        parado_xpositivo = Jogador_scrip.parado_xpositivo_Sombra;

       

        Animação_andando_inicial_2 = Video_Inicial.Animação_andando_inicial;


        mover_celular = Inputs.setas_direção;

        aperta_E_celular = Inputs.E_apertado;

        // The same 3-second forced walk as the player's, timed on its own, with the shadow's input
        // logic off meanwhile.
        if (Animação_andando_inicial_2 == true && variavel_d_ativação == true)
        {
            StartCoroutine(animação_movimentoinicial());
        }


        if (pode_acessar_condiçoes_paraandar2 == true)
        {

            if (move > 0 || mover_celular > 0)
            {
                animacao.SetInteger("Condição", 2);
                parado_xpositivo = true;
            }
            else if (move < 0 || mover_celular < 0)
            {
                animacao.SetInteger("Condição", 3);
                parado_xpositivo = false;
            }
            else if (move == 0 && parado_xpositivo == true || mover_celular == 0 && parado_xpositivo == true)
            {
                animacao.SetInteger("Condição", 0);
            }
            else if ((move == 0 && parado_xpositivo == false))
            {
                // Unlike the player, the left-facing idle here checks only the keyboard axis.
                animacao.SetInteger("Condição", 1);
            }



            // Only the keyboard E key starts the shadow's crouch here.
            if (move == 0 && Input.GetKeyDown(KeyCode.E) && pode_agachar3 == true)
            {
                StartCoroutine(Tempoaguachando());
            }
        }
    }

    /// <summary>
    /// Sets crouch state 4; the next frame's input branches above can replace it.
    /// </summary>
    IEnumerator Tempoaguachando()
    {
        animacao.SetInteger("Condição", 4);        
        yield return new WaitForSeconds(2.5f);
        yield return new WaitForSeconds(10f);
    }

    IEnumerator animação_movimentoinicial()
    {
        animacao.SetInteger("Condição", 2);
        pode_acessar_condiçoes_paraandar2 = false;            
        yield return new WaitForSeconds(3f);
        pode_acessar_condiçoes_paraandar2 = true;
        variavel_d_ativação = false;
    }
}
