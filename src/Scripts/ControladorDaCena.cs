using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// On each scene load, stores this scene's number in PlayerPrefs and places and flips the character
/// by the pair (current scene, previous scene).
/// </summary>
public class ControladorDaCena : MonoBehaviour
{
    [Header("Controle da Cenas")]
    public int NumeroDaCenaAnterior;
    public int NumeroDaCenaAtual;
    public int NovoNumeroDaCena;
    public int leitura;

    [Header("Controle de Personagem")]
    public Transform Personagem;
    public SpriteRenderer FlipaPersonagem;
    public SpriteRenderer FlipaSombra;

    [Header("Objetos")]
    public GameObject TelaCarregamento;

    [Header("Travas ")]
    public bool trava1;
    public bool TravaDeCodigo = false;
    public int TravarCodigoContador = 0;
    public int ContadorAwake = 0;
    public int ContadorStart = 0;
    public int ContadorCodigo = 0;


    private void Awake()
    {
        // The loading screen starts visible and the lock is cleared, so FixedUpdate runs its
        // one-time block once per scene load.
        TelaCarregamento.SetActive(true);
        TravarCodigoContador = 0;
        TravaDeCodigo = false ;
        ContadorAwake++;
    }

    void Start()
    {
       ContadorStart++;
      // WaitForSeconds(0.001f) still waits at least one frame, so the loading screen covers the
      // frame where the character is moved.
      StartCoroutine(TempoDeCarregamento());

    }

    void FixedUpdate()
    {
        // Runs once only, because TravaDeCodigo is set at the end of this block and cleared only
        // in Awake.
        if (TravaDeCodigo == false)
        {
            // Da um Get na informação
            LerInformação();

            // a variavel = a becada
            NumeroDaCenaAtual = NovoNumeroDaCena;

            // da um Set na variavel
            Gravarinformação();

            // a variavel pegar a variavel anterior
            NumeroDaCenaAnterior = leitura;

            //debug para verificar se esta dando get nas variaves
            Debug.Log(" Dados da cena alterados : Anterior:"+NumeroDaCenaAnterior+ " Atual:"+NumeroDaCenaAtual);

            InstaciaDePersonagem();

            TravaDeCodigo = true;

            ContadorCodigo++;
        }

        

    }

    void Gravarinformação()
    {
        PlayerPrefs.SetInt("NumeroDaCenaAtual", NumeroDaCenaAtual);
    }

    void LerInformação()
    {
        leitura = PlayerPrefs.GetInt("NumeroDaCenaAtual");
    }

    /// <summary>
    /// Each branch is keyed on (NumeroDaCenaAtual, NumeroDaCenaAnterior). A pair with no branch
    /// leaves the character where the scene placed it, with its flip unchanged. The sprite and the
    /// shadow are always flipped together.
    /// </summary>
    void InstaciaDePersonagem()
    {
        //Posição da porta baixo até o ponto de encontro
        if (NumeroDaCenaAtual == 2 && NumeroDaCenaAnterior == 5)
        {
            FlipaPersonagem.flipX = true;
            FlipaSombra.flipX = true;

            Debug.Log("Consinha -> Sala");


            Personagem.transform.position = new Vector3(26.49f, -0.8732777f, 10f);
        }

        //Posição do ponto de enconto até a porta baixo
        else if (NumeroDaCenaAtual == 5 && NumeroDaCenaAnterior == 2)
        {
            // Only the facing is set here. The position stays as placed in the scene.
            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Debug.Log("Sala-> Consinha");
        }
        

        //Posição da porta direita até o ponto de encontro 
        else if (NumeroDaCenaAtual == 4 && NumeroDaCenaAnterior == 2)
        {
            Debug.Log("Sala  ->   Corredor ");

            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Personagem.transform.position = new Vector3(-4.019f, -0.6022594f, 0f);
        }

        //Posição do ponto da encontro após a porta esquerda 
        else if (NumeroDaCenaAtual == 2 && NumeroDaCenaAnterior == 4)
        {
            Debug.Log(" TCorredor -> Sala ");

            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Personagem.transform.position = new Vector3(5.241484f, -1.321892f, -4.26f);
        }

        //Posição da porta Esquerda até o ponto de encontro 
        else if (NumeroDaCenaAtual == 6 && NumeroDaCenaAnterior == 4)
        {
            Debug.Log(" Corredor -> Quarto do bebe");


            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Personagem.transform.position = new Vector3(-5.637722f, -0.7445723f, 0.3f);
        }


        //Posição da porta Direita até o ponto de encontro 
        else if (NumeroDaCenaAtual == 4 && NumeroDaCenaAnterior == 6)
        {
            Debug.Log("Quarto do bebe -> Corredor ");

            FlipaPersonagem.flipX = true;
            FlipaSombra.flipX = true;

            Personagem.transform.position = new Vector3(26.07256f, -0.6022592f, 0f);
        }

        //Posição da porta Direita até o ponto de encontro 
        else if (NumeroDaCenaAtual == 4 && NumeroDaCenaAnterior == 7)
        {
            Debug.Log("Sala Inicial  ->   Corredor ");


            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Personagem.transform.position = new Vector3(-5.202701f, -0.6022594f, 0f);
        }

        //Posição da porta Direita até o ponto de encontro 
        else if (NumeroDaCenaAtual == 7 && NumeroDaCenaAnterior == 5)
        {
            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Debug.Log("Consinha -> Sala Inicial");

            Personagem.transform.position = new Vector3(-6.272007f, -1.564994f, -4.26f);
        }

        // Posição da porta esquerda para o quarto do bebê

        else if (NumeroDaCenaAtual == 6 && NumeroDaCenaAnterior == 6)
        {
            // Reloading scene 6 from itself uses the same spot and facing as arriving from scene
            // 4.
            Debug.Log("Bug Corredor -> Quarto do bebe");


            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Personagem.transform.position = new Vector3(-5.637722f, -0.7445723f, 0.3f);
        }

        // Posição da porta Direita para o quarto do bebê

        else if (NumeroDaCenaAtual == 6 && NumeroDaCenaAnterior == 8)
        {
            Debug.Log("Quanto loop -> Quarto bebe");

            FlipaPersonagem.flipX = true;
            FlipaSombra.flipX = true;

            Personagem.transform.position = new Vector3(9.89f, -1.055442f, 0.3f);
        }

        // Posição do corredor da porta Esquerda para o corredor
        else if (NumeroDaCenaAtual == 4 && NumeroDaCenaAnterior == 8)
        {
            Debug.Log("Quarto Loop -> Corredor ");

            FlipaPersonagem.flipX = true;
            FlipaSombra.flipX = true;

            Personagem.transform.position = new Vector3(26.07256f, -0.6022592f, 0f);
        }

        // Posição do corredor da porta do Quarto Mulher para o corredor
        else if (NumeroDaCenaAtual == 4 && NumeroDaCenaAnterior == 3)
        {
            Debug.Log("Quarto Mulher -> Corredor ");

            FlipaPersonagem.flipX = true;
            FlipaSombra.flipX = true;

            Personagem.transform.position = new Vector3(11.31f, -0.6022094f, 0.3f);
        }

        // Posição da cozinha vindo do quarto do bebê
        else if (NumeroDaCenaAtual == 5 && NumeroDaCenaAnterior == 6)
        {
            Debug.Log("Quarto do bebe -> Cosinha ");

            FlipaPersonagem.flipX = false;
            FlipaSombra.flipX = false;

            Personagem.transform.position = new Vector3(22.67848f, -3.5955594f, 0.3f);
        }
    }

    IEnumerator TempoDeCarregamento()
    {
        yield return new WaitForSeconds(0.001f);

        TelaCarregamento.SetActive(false);

    }

}
