/*
 * Runs the living room and its phone message from the shared progression. Each frame Update reads
 * input and progression and sets objects, light and shot sound by progression range. It then
 * advances the phone dialogue in the chosen language, writes it to the UI Text and handles the
 * radio. At step 6 the phone can be picked up, which asks for step 7 and opens the message three
 * seconds later. Stepping through the message asks for step 8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Experimental.Rendering.Universal;
public class SalaScript : MonoBehaviour
{

    [Header("Objetos Texto")]
    public Text Texto;
    public string dialogo;
    public int NumeroDialogo;
    public int OrdemDoTexto;


    [Header("Enviar e receber Progreção")]
	public GameObject ObjetoDeProgreção;
	private GravaProgreção gravaprogreção;
	public GameObject Controle2objeto;
	public Controle2 Controle2corredor;
	public int Progreção;

    [Header("Input")]
    public bool botãoE;
    public bool teste;

    [Header("Objetos")]
	public GameObject Celular;
	public GameObject LuzCelular;
	public GameObject ImagemCelular;
    public GameObject Mostro;
    public GameObject RadioSprite;
	public GameObject PortasAberta;
	public GameObject ObjetoColisorCenario;
    
    [Header("Colisor")]
	public Transform GismoCelular;
	public Transform GismoCelular2;
	public bool ColisorCelular;
	public LayerMask Personagem;

    [Header("Sons")]
    public GameObject ObjetoRádio;
    public AudioSource Rádio;
    public bool ParaRádio;
    public AudioSource SomTirros;
    public GameObject ObjetoTirros;
    /// <summary>
    /// Makes the shot sound start only once across steps 13 to 18; step 19 stops it.
    /// </summary>
    public bool TravaTiroSom;

    [Header("Luz")]
    public Light2D LuzGlobal;




    // Start is called before the first frame update
    void Start()
    {
        TravaTiroSom = false;
        LuzGlobal = LuzGlobal.GetComponent<Light2D>(); //Pega a variação do brilho das luzes.
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();

        ObjetoColisorCenario.SetActive(true);
        PortasAberta.SetActive(false);

        Rádio = ObjetoRádio.GetComponent<AudioSource>();

		Celular.SetActive(false);
		LuzCelular.SetActive(false);
		ImagemCelular.SetActive(false);
        OrdemDoTexto = 0;
        ParaRádio = false;
        Mostro.SetActive(false);
        RadioSprite.SetActive(false);
        

    }

    // Update is called once per frame
    void Update()
    {
        botãoE = Controle2.PassarAInteração; //Faz com que o Script seja igual a uma variavel dentro do Controle2
        Progreção = gravaprogreção.Progreção;
        RodarCenaSalar();
        ControleIdioma();
        // Written after ControleIdioma, so the label shows the line picked this frame.
        Texto.text = dialogo;
        RádioVoid();

    }

    /// <summary>
    /// Two separate chains. The first shows the phone before 6, runs the pickup at 6 and hides the
    /// phone after. The second sets radio, monster, light and shots by range; for example, 15 shows
    /// the monster, sets the light to 0.4 and starts the shots once.
    /// </summary>
    void RodarCenaSalar()
    {
        if(Progreção < 6)
        {
            AnteriorAosEventosNaSala();
        }
        else if(Progreção == 6)
        {
            SalaEvento1();
        }
        else if(Progreção > 6)
        {
            DepoisAosEventosNaSala();
        }

        if(Progreção <= 12)
        {
            RadioSprite.SetActive(true);
            Mostro.SetActive(false);
            LuzGlobal.intensity = 0.76f;
        }
        else if(Progreção >=13 && Progreção <= 17)
        {
            RadioSprite.SetActive(false);
            Mostro.SetActive(true);
            LuzGlobal.intensity = 0.4f;
            if(TravaTiroSom == false)
            {
                SomTirros.Play();
                TravaTiroSom = true;
            }
        }
        else if(Progreção == 18)
        {
            RadioSprite.SetActive(true);
            Mostro.SetActive(false);
            LuzGlobal.intensity = 0.6f;
            ObjetoColisorCenario.SetActive(false);
            PortasAberta.SetActive(true);

            // Reaching 18 through 13 to 17 leaves the latch set, so the shots are not restarted;
            // loading straight into 18 starts them here.
            if(TravaTiroSom == false)
            {
                SomTirros.Play();
                TravaTiroSom = true;
            }

        }
        else if(Progreção >= 19)
        {
            RadioSprite.SetActive(true);
            Mostro.SetActive(false);
            LuzGlobal.intensity = 0.6f;
            ObjetoColisorCenario.SetActive(false);
            PortasAberta.SetActive(true);
            SomTirros.Stop();
        }
        
    }
    void AnteriorAosEventosNaSala()
    {
        Celular.SetActive(true);
    }
    void DepoisAosEventosNaSala()
    {
        Celular.SetActive(false);

    }

    void SalaEvento1()
    {

        LuzCelular.SetActive(true);
        Celular.SetActive(true);
        botãoE = Controle2.PassarAInteração; //Faz com que o Script seja igual a uma variavel dentro do Controle2
        // Casts between two gizmos, so the player is found anywhere along the segment.
        ColisorCelular = Physics2D.Linecast(GismoCelular.position,GismoCelular2.position, Personagem);
        Debug.DrawLine(GismoCelular.position, GismoCelular2.position,Color.red);

        if(botãoE && ColisorCelular)
        {
             LuzCelular.SetActive(false);

            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 7;
            teste = true;
            // The coroutine opens the image and sets OrdemDoTexto to 1 after three seconds, so the
            // dialogue cannot start before then.
            StartCoroutine(TempoParaAtivarAImagemCelular());
            Controle2corredor.pararSomPassos = true;
			
        }

    }

    /// <summary>
    /// OrdemDoTexto 1 means the message is open, and NumeroDialogo picks the line. A press is
    /// counted before the checks, so the next line shows on the same frame. Trace: the coroutine
    /// sets 1, which gives the first line. Presses give 2 and 3, then 4, which hides the image,
    /// resets both counters and asks for step 8. With OrdemDoTexto now 0, the last check blanks the
    /// text.
    /// </summary>
    void MensagemCelularPortugues()
    {
        if(botãoE)
        {
            // Counted even while no message is open; the coroutine overwrites it with 1 when the
            // message opens.
            NumeroDialogo += 1;
        }

        if(NumeroDialogo == 0 && OrdemDoTexto == 1)
        {
            dialogo = "";
        }
        else if(NumeroDialogo == 1 && OrdemDoTexto == 1)
        {
            dialogo = " Meu Amor, o buraco que você fez no meu peito ...";
        }
        else if(NumeroDialogo == 2 && OrdemDoTexto == 1)
        {
            dialogo = " Doi,doi muito...";
        }
        else if(NumeroDialogo == 3 && OrdemDoTexto == 1)
        {
            dialogo = " Por favor, eu preciso dos remédio ";
        }
           else if(NumeroDialogo == 4 && OrdemDoTexto == 1)
        {
            NumeroDialogo = 0;
            OrdemDoTexto = 0;
            ImagemCelular.SetActive(false);

            Controle2corredor.pararSomPassos = false;

            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 8;
            Controle2corredor.pararSomPassos = false;
        }

        if(OrdemDoTexto == 0)
        {
            dialogo = "";
        }

    }
     /// <summary>
     /// Same counters and steps as the Portuguese version, with English lines.
     /// </summary>
     void MensagemCelularingles()
    {
        if(botãoE)
        {
            NumeroDialogo += 1;
        }

        if(NumeroDialogo == 0 && OrdemDoTexto == 1)
        {
            dialogo = "";
        }
        else if(NumeroDialogo == 1 && OrdemDoTexto == 1)
        {
            dialogo = " My love, the hole you made in my chest ...";
        }
        else if(NumeroDialogo == 2 && OrdemDoTexto == 1)
        {
            dialogo = "It hurts, it hurts a lot ...";
        }
        else if(NumeroDialogo == 3 && OrdemDoTexto == 1)
        {
            dialogo = " Please, I need the medicine";
        }
           else if(NumeroDialogo == 4 && OrdemDoTexto == 1)
        {
            NumeroDialogo = 0;
            OrdemDoTexto = 0;
            ImagemCelular.SetActive(false);

            Controle2corredor.pararSomPassos = false;

            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 8;
            Controle2corredor.pararSomPassos = false;
        }

        if(OrdemDoTexto == 0)
        {
            dialogo = "";
        }

    }
    void RádioVoid()
    {
        // ParaRádio makes Play run only once; from step 2 on, Stop is called every frame.
        if (Progreção <= 1 && ParaRádio == false)
        {
            Rádio.Play();
            ParaRádio = true;
        }
        else if(Progreção >=2)
        {
            Rádio.Stop();

        }
    }

    /// <summary>
    /// Any Idioma other than 0 or 1 runs neither method, so dialogo keeps its last text and the
    /// message cannot advance.
    /// </summary>
    void ControleIdioma()
    {
        if(gravaprogreção.Idioma == 0)
        {
            MensagemCelularPortugues();
        }
        if(gravaprogreção.Idioma == 1)
        {
            MensagemCelularingles();
        }
    }

    /// <summary>
    /// pararSomPassos set here stays true until the fourth dialogue step clears it.
    /// </summary>
    IEnumerator TempoParaAtivarAImagemCelular()
	{
        yield return new WaitForSeconds(3f);
        Controle2corredor.pararSomPassos = true;
        ImagemCelular.SetActive(true);
        OrdemDoTexto = 1;
        NumeroDialogo = 1;
        
   
	}
}
