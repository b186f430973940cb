/*
 * Each frame, casts a line from this object to a marker transform against the chosen layers. The
 * hit is published as a static flag that starts the phone fall in Celular_caindo.
 */
using UnityEngine;

public class Objeto_Detector_Script : MonoBehaviour
{
    public LayerMask layerdochao_Personagem;
    public Transform Verificadcolisão_personagem;
    public bool personagem_colidiu_celular;
    public static bool Ativa_animação_celular;


    void Update()
    {
        personagem_colidiu_celular = Physics2D.Linecast(transform.position, Verificadcolisão_personagem.position, layerdochao_Personagem);
        Debug.DrawLine(transform.position, Verificadcolisão_personagem.position, Color.blue);
        Ativa_animação_celular = personagem_colidiu_celular;
    }


    
}
