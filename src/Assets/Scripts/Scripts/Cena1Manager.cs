/*
 * Runs a scripted scene from opening to exit. Start launches Iniciar, which fades in, plays the
 * opening video and then sets playerLink.andando; Update reads that flag to walk the player
 * automatically to the start point. Update also polls trigger areas and the E key. Holding E
 * inside the crouch area starts Fim, which plays the closing video, reframes the camera and sets
 * finalizou; Update then walks the player past fimPos and starts NextLevel to load proxFase.
 * Public flags carry state between Update and the coroutines, and the chapter title is shown in
 * the language chosen in GravaProgreção.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Cena1Manager : MonoBehaviour
{
    [Header("Objetos de interface")]
    public GameObject fade;
    public GameObject logo, corpoMorto;
    public GameObject TelaPreta, CapituloPt, CapituloEn, TelaInicial;

    [Header("Videos")]
    public VideoPlayer abertura;
    public VideoPlayer encerramento;
    
    [Header("Posições gatilho")]
    public Transform inicialPos;
    public Transform fimPos, agacharPos, cairCelPos;

    [Header("Variáveis de controle")]
    public bool podeCair;
    public bool podeAgachar;
    public bool interagiu, iniciou, finalizou;
    [Header("Variáveis Tetes")]
    public int botão_e_apertado;


    [Header("Referência ao objeto player")]
    public Controls playerLink;

    [Header("Controladores de Animações")]
    public Animator celAnim;
    public Animator fadeAnim;

    [Header("Nome da proxima cena")]
    public string proxFase;
    
    [Header("Layers")]
    public LayerMask layerPlayer;


    [Header("Progreção")]
    public GameObject ObjetoDeProgreção;
    private GravaProgreção gravaprogreção;

    [Header("Trava")]
    public bool TravaCapitulo;
    public bool trava1;


    void Start()
    {
        
        TravaCapitulo = false;
        // Update reads Idioma from gravaprogreção on every frame, so ObjetoDeProgreção must carry
        // a GravaProgreção.
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        logo.SetActive(false);
        corpoMorto.SetActive(false);
        // These lookups replace anything set in the inspector, so the scene needs objects named
        // "Celular" and "Fade" and an object with a Controls component.
        celAnim = GameObject.Find("Celular").GetComponent<Animator>();
        fadeAnim = GameObject.Find("Fade").GetComponent<Animator>();
        playerLink = FindObjectOfType<Controls>();

        fade.SetActive(true);

        StartCoroutine(Iniciar());
        
    }

    // Update is called once per frame
    void Update()
    {
        if(interagiu == false)//Novo, interagiu virou uma variavel para ser igual a cena2
        {
            if(trava1 == false)
            {
                // Checks for the player in a circle of radius 0.3 centred 2 units right of
                // agacharPos. It runs only while E is not held, because pressing E sets interagiu.
                // Once trava1 is set, podeAgachar keeps its last value, so the false written by
                // Fim stays in place.
                podeAgachar = Physics2D.OverlapCircle(new Vector2(agacharPos.position.x + 2, agacharPos.position.y), 0.3f, layerPlayer);
            }
        }

        // Casts a 2-unit ray to the right from cairCelPos. While the ray hits the player, the
        // phone animator is set to 1 on every frame.
        podeCair = Physics2D.Raycast(cairCelPos.position, Vector2.right, 2f, layerPlayer);

        if (playerLink.andando == true && iniciou == false)
        {
            // The automatic walk runs until the player passes 3 units left of inicialPos. For
            // example, with inicialPos.x = 5 the player moves right at 3 units per second until x
            // passes 2. tocandoPassos makes the footstep sound start once rather than restart on
            // every frame.
            if (playerLink.transform.position.x <= inicialPos.position.x - 3f)
            {
                playerLink.rigid.velocity = Vector2.right * 3f;

                if (playerLink.tocandoPassos == false)
                {
                    playerLink.tocandoPassos = true;
                    playerLink.somPasso.Play();
                }
            }
            else
            {
                if (playerLink.tocandoPassos == true)
                {
                    playerLink.tocandoPassos = false;
                    playerLink.somPasso.Stop();
                }

                // Ends the intro walk by returning control and setting iniciou, so this block
                // never runs again.
                playerLink.andando = false;
                playerLink.rigid.velocity = Vector2.zero;
                playerLink.podeAndar = true;
                iniciou = true;
            }
        }

        if (finalizou == true)
        {
            // After Fim, moves the player right at 1.8 units per second until they pass fimPos.
            // finalizou is cleared before NextLevel starts, so only one scene load is queued.
            if (playerLink.transform.position.x <= fimPos.position.x)
            {
                
                playerLink.rigid.velocity = Vector2.right * 1.8f;
            }
            else
            {
                
                finalizou = false;
                StartCoroutine(NextLevel());
            }
        }

        // Both flags must be true on the same frame: the player is in the crouch area and E is
        // being held.
        if (podeAgachar == true && interagiu == true)
        {
            trava1 = true;
            StartCoroutine(Fim());
        }

        if (podeCair == true)
        {
            celAnim.SetInteger("Celular", 1);
        }

        // interagiu is true only between E going down and E coming up.
        if (Input.GetKeyDown(KeyCode.E))
        {
            ApertarInteragir();
        }

        if (Input.GetKeyUp(KeyCode.E))
        {
            Botao_e_down();
        }

        // Idioma 0 shows the Portuguese title and 1 shows the English one. A DesativarLetra
        // coroutine is started on every frame until the first one sets TravaCapitulo 7 seconds
        // later.
        if(gravaprogreção.Idioma == 0 && TravaCapitulo == false)
        {
            CapituloPt.SetActive(true);
            CapituloEn.SetActive(false);
            StartCoroutine(DesativarLetra());
        }
        if(gravaprogreção.Idioma == 1 && TravaCapitulo == false)
        {
            CapituloPt.SetActive(false);
            CapituloEn.SetActive(true);
            StartCoroutine(DesativarLetra());
        }

        
    }

    public void ApertarInteragir()
    {
        interagiu = true;
        
    }
    public void Botao_e_down()
    {
        interagiu = false;
    }

    /// <summary>
    /// Timeline: at 0 s the player is frozen; at 2 s the opening video starts; at 3 s the fade is
    /// set to state 2; at 22.5 s the start screen and black screen are hidden and the video stops;
    /// at 23.5 s andando triggers the automatic walk in Update.
    /// </summary>
    IEnumerator Iniciar()
    {
        fade.SetActive(true);
        TelaInicial.SetActive(true);
        fadeAnim.SetInteger("estado", 0);
        playerLink.podeAndar = false;
        yield return new WaitForSeconds(2f);
        abertura.Play();

        yield return new WaitForSeconds(1f);
        fadeAnim.SetInteger("estado", 2);//Virar o fade na ordenação atrás

        yield return new WaitForSeconds(19.5f);
        TelaInicial.SetActive(false);
        abertura.Stop();
        TelaPreta.SetActive(false);
        yield return new WaitForSeconds(1f);
        
        playerLink.andando = true;
    }

    /// <summary>
    /// Timeline: the player stops at once. At 0.1 s podeAgachar is cleared and the phone animation
    /// (4) plays. At 2.6 s the closing video plays for 12 s. The camera then zooms to size 4.2 at x
    /// 10.34, the body appears and animation 5 plays. One second later finalizou starts the exit
    /// walk.
    /// </summary>
    IEnumerator Fim()
    {

        playerLink.podeAndar = false;
        playerLink.rigid.velocity = Vector2.zero;
        yield return new WaitForSeconds(0.1f);
        podeAgachar = false;
        playerLink.animPlayer.SetInteger("Condição", 4);//Animação do personagem parar e olhar o telefone
        playerLink.animSombra.SetInteger("Condição", 4);
        playerLink.somPasso.Stop();
        yield return new WaitForSeconds(2.5f);
        encerramento.Play();
        yield return new WaitForSeconds(12f);
        encerramento.Stop();
        
        //Diminuir a câmera
        Camera.main.orthographicSize = 4.2f;
        Camera.main.gameObject.transform.position = new Vector3(10.34f, Camera.main.gameObject.transform.position.y, Camera.main.gameObject.transform.position.z);


        corpoMorto.SetActive(true);
        playerLink.animPlayer.SetInteger("Condição", 5);//Animação do personagem beber o remédio
        playerLink.animSombra.SetInteger("Condição", 5);
        
        yield return new WaitForSeconds(1f);
        finalizou = true;
    }

    /// <summary>
    /// Waits 2.68 s, runs fade state 1, then loads proxFase by name after 1 more second.
    /// </summary>
    IEnumerator NextLevel()
    {
        yield return new WaitForSeconds(2.68f);

        fade.SetActive(true);
        fadeAnim.SetInteger("estado", 1);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(proxFase);
    }

    /// <summary>
    /// Hides both titles after 7 s and sets TravaCapitulo so Update stops showing them.
    /// </summary>
    IEnumerator DesativarLetra()
    {
        yield return new WaitForSeconds(7f);
        
        CapituloPt.SetActive(false);
        CapituloEn.SetActive(false);
        TravaCapitulo = true;
    }
}
