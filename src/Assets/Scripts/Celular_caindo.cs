/*
 * Each frame, starts the phone's fall animation once the detector script reports contact. It also
 * publishes, through a static flag, whether the character touches the line between two marker
 * transforms.
 */
using UnityEngine;

public class Celular_caindo : MonoBehaviour
{
    public bool pode_cair;
    private Animator animacao;
    public LayerMask layerdochao_Personagem_celular;
    public Transform Verificadcolisão_personagem_gismocelular;
    public Transform Verificadcolisão_personagem_gismocelular2;
    /// <summary>
    /// Static so the player and shadow scripts can read it; it is rewritten every frame, so it
    /// holds only the latest linecast result.
    /// </summary>
    public static bool personagem_pode_agacha;
    public bool personagem_pode_agacha_teste;


    void Start()
    {
        animacao = GetComponent<Animator>();
    }

    void Update()
    {
        pode_cair = Objeto_Detector_Script.Ativa_animação_celular;

        if (pode_cair == true)
        {
            // The parameter is set to 1 and never reset here, so the fall keeps playing after one
            // frame of contact.
            animacao.SetInteger("Celular", 1);
        }

        personagem_pode_agacha = Physics2D.Linecast(Verificadcolisão_personagem_gismocelular2.position, Verificadcolisão_personagem_gismocelular.position, layerdochao_Personagem_celular);
        Debug.DrawLine(Verificadcolisão_personagem_gismocelular2.position, Verificadcolisão_personagem_gismocelular.position, Color.blue);
        personagem_pode_agacha_teste = personagem_pode_agacha;

        


    }
}
