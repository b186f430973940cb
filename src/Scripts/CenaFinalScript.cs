/*
 * Runs the final scene. When the player stands on the door line and presses E, it freezes that
 * player, places the shadow and starts a timer; the timer pans the camera and, from 5 seconds on,
 * swaps to the second character and enables the phone check. Touching the phone starts a cutscene
 * that ends by loading scene 0. Update runs detection, action, timer, cutscene and language in
 * that order, and the text shows the dialogue for the saved language.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class CenaFinalScript : MonoBehaviour
{
    [Header("Detector de colisão")]
    public Transform Gismo1;
    public Transform Gismo2;
    public bool EleEstarNaPorta;
    public LayerMask Personagem;
    public Transform GismoCelular;
    public bool ColidiuCelular;
    [Header("Input")]
    public GameObject ObjetoInput;
    public Controle2 ScriptControle2;
    public GameObject ObjetoInputContorle3;
    public Contole3 ScriptControle3;
    private bool BotãoE2;
    [Header("Output")]
    public bool testeOutput;
    [Header("Personagem")]
    public Transform SombraTransform;
    public GameObject ObjetoSombra;
    public GameObject ObjetoPersonagem1;
    public GameObject ObjetoPersonagem2;
    [Header("Objetos")]
    public GameObject Portão;
    public GameObject ObjetoTelefoneTexto;
    public GameObject TelaPreta;
    [Header("Câmera")]
    public Camera[] Camera;
    public Transform CameraTransform;
    public GameObject ObjetoCamera;
    public GameObject ObjetoCamera2;
    public GameObject ObjetoFilto2;
    public bool AtivaTime;
    public float timer;
    [Header("Personagem animação")]
    public Animator animPlayer;
    public Animator animSombra;
    public  Animator Celular_caindo;
    public bool TravaColisor;
    [Header("Trava")]
    public bool TravaInumerator;
    public bool TesteInumerator;
    [Header("Variáveis de som")]
    public AudioSource SomFinal;
    public GameObject ObjetoSomFinal;
    public bool Trava;
    [Header("personagem")]
    public GameObject Controle2Personagem;
    public Controle2 Controle2Script;
    [Header("Objetos Texto")]
    public Text Texto;
    public GameObject Textoobjeto;
    public string dialogo;
    [Header("Progreção")]
    public GameObject ObjetoDeProgreção;
    GravaProgreção gravaprogreção;

    void Start()
    {
        // Read every frame for the language, so ObjetoDeProgreção must carry a GravaProgreção.
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        Controle2Script = Controle2Personagem.GetComponent<Controle2>();
        SomFinal =ObjetoSomFinal.GetComponent<AudioSource>();
        Texto = Textoobjeto.GetComponent<Text>();

        //Objetos Ativos.
        ObjetoCamera2.SetActive(true);
        // The scene starts with both cameras and the first character on, the second character and
        // second filter off, and the gate shown.
        ObjetoCamera.SetActive(true);
        ObjetoPersonagem1.SetActive(true);
        ObjetoPersonagem2.SetActive(false);
        ObjetoFilto2.SetActive(false);
        Portão.SetActive(true);

        //Objetos Desativos.
        ObjetoTelefoneTexto.SetActive(false);
        TelaPreta.SetActive(false);
        // The phone check stays off until the timer swaps characters; a false TravaInumerator lets
        // the cutscene start once.
        TravaColisor = true;
        TravaInumerator = false;
}

// Update is called once per frame
void Update()
    {
        SombraTransform = ObjetoSombra.GetComponent<Transform>();
        ScriptControle2 = ObjetoInput.GetComponent<Controle2>();
        ScriptControle3 = ObjetoInputContorle3.GetComponent<Contole3>();
        // Order matters: detection fills EleEstarNaPorta and BotãoE2 before AçãoDePersonagem reads
        // them in the same frame.
        DetectorDeColisão();
        AçãoDePersonagem();
        AtivarTime();
        ControleAnimaçãoCenafinal();
        ControleDeIdioma();
        Texto.text = dialogo;
    }

    void DetectorDeColisão()
    {
        EleEstarNaPorta = Physics2D.Linecast(Gismo1.position, Gismo2.position, Personagem);
        Debug.DrawLine(Gismo1.position, Gismo2.position, Color.red);

        BotãoE2 = ScriptControle2.BotãoE;

        // Turned on only once the timer reaches 5 seconds.
        if (TravaColisor == false)
        {
            ColidiuCelular = Physics2D.Linecast(GismoCelular.position, GismoCelular.position, Personagem);
            Debug.DrawLine(GismoCelular.position, GismoCelular.position, Color.red);
        }
    }

    void AçãoDePersonagem()
    {
        if (EleEstarNaPorta)
        {
            // Either Controle2's on-screen E or the keyboard E starts the exit, and both need the
            // player on the door line.
            if (BotãoE2 || Input.GetKeyDown(KeyCode.E))
            {
                testeOutput = true;
                Controle2Script.NãoPodeAndar = true;
                ScriptControle2.animacaoAtual = 10;
                // Fixed local values for the shadow; the negative y scale flips it vertically.
                SombraTransform.localPosition = new Vector3(-.28f, -.75f, 0f);
                SombraTransform.localScale = new Vector3(1.054711f, -0.4941661f, 1.054711f);
                // Nothing here clears AtivaTime, so the timer keeps growing from then on.
                AtivaTime = true;
            }
        }
    }

    void Audio()
    {
    }

    void AtivarTime()
    {
        if (AtivaTime)
        {
            timer = timer + Time.deltaTime;
        }
        // Pans left while the camera's x is at least -7, by timer/24 each frame: about 0.042 at 1
        // s and 0.083 at 2 s, growing over time, with y and z pinned.
        if(timer >= 1 && CameraTransform.position.x >= -7)
        {
            CameraTransform.localPosition = new Vector3(CameraTransform.localPosition.x - timer/24, 0.9761449f, -5.349609f);
        }
        // From 5 seconds on this runs every frame and applies the same states again; clearing
        // TravaColisor turns on the phone linecast.
        if(timer >= 5)
        {
            ObjetoCamera.SetActive(false);
            ObjetoPersonagem1.SetActive(false);
            ObjetoPersonagem2.SetActive(true);
            Portão.SetActive(false);
            ObjetoFilto2.SetActive(true);
            TravaColisor = false;
        }
    }

    void DialogoemPortugues()
    {
        dialogo = " Proteja nossa filha desse demónio";
    }

    void DialogoemIngles()
    {
        dialogo = " Protect our daughter from this demon";
    }

    void ControleAnimaçãoCenafinal()
    {
        // TravaInumerator lets the cutscene start only once, even while ColidiuCelular stays true.
        if(ColidiuCelular && TravaInumerator == false)
        {
            StartCoroutine(InicialFinal());
            TravaInumerator = true;
        }
    }

    /// <summary>
    /// Idioma 0 selects Portuguese and 1 English; any other value keeps the current dialogue
    /// string.
    /// </summary>
    void ControleDeIdioma()
    {
        if (gravaprogreção.Idioma == 0)
        {
            DialogoemPortugues();
        }

        if (gravaprogreção.Idioma == 1)
        {
            DialogoemIngles();
        }
    }

    /// <summary>
    /// Timeline: freeze Controle3 with state 0, state 6 after 1 s, phone text shown 2 s later for 5
    /// s, then the phone fall, state 7 after 0.6 s, black screen after 1 s, final sound after 2 s,
    /// and scene 0 loads 7 s later, 18.6 s in all.
    /// </summary>
    IEnumerator InicialFinal()
    {
        ScriptControle3.podeAndar = 0;
        ScriptControle3.animacaoAtual = 0;
        ScriptControle3.TravaAnimação = true;
        yield return new WaitForSeconds(1);
        ScriptControle3.animacaoAtual = 6;
        yield return new WaitForSeconds(2);
        ObjetoTelefoneTexto.SetActive(true);
        TesteInumerator = true;
        yield return new WaitForSeconds(5);
        ObjetoTelefoneTexto.SetActive(false);
        Celular_caindo.SetInteger("Celular", 1);
        yield return new WaitForSeconds(.6f);
        ScriptControle3.animacaoAtual = 7;
        yield return new WaitForSeconds(1);
        TelaPreta.SetActive(true);
        yield return new WaitForSeconds(2);
        SomFinal.Play();
        yield return new WaitForSeconds(7);
        SceneManager.LoadSceneAsync(0);
    }
}
