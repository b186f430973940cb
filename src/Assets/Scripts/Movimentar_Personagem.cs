/*
 * Plays an intro animation on this object's Animator when Video_Inicial raises its walk flag. It
 * sets the parameter to 1, then to 2 after 10 seconds, and clears variavel_d_ativação so the
 * sequence is not started again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Movimentar_Personagem : MonoBehaviour
{
    public bool Animação_andando_inicial_2;
    private Animator animacao;
    public bool variavel_d_ativação = true;


    void Start()
    {
        animacao = GetComponent<Animator>();
    }

    void Update()
    {

        Animação_andando_inicial_2 = Video_Inicial.Animação_andando_inicial;

        if(Animação_andando_inicial_2 == true && variavel_d_ativação == true)
        {
            StartCoroutine(animação_movimentoinicial());
        }


    }

    IEnumerator animação_movimentoinicial()
    {
        animacao.SetInteger("Movimetação_inicial_animator", 1);
        yield return new WaitForSeconds(10f);
        animacao.SetInteger("Movimetação_inicial_animator", 2);
        variavel_d_ativação = false;

    }
}
