/*
 * Runs a corridor scene as dialogue driven by a shared progression number. Each frame it reads
 * progression from a GravaProgreção component and the static interaction flag from Controle2. It
 * maps progression to a dialogue block (OrdemDoTexto) and advances a line counter on E presses
 * while the player crosses a line between two transforms. The chosen line, in Portuguese or
 * English by Idioma, goes to a UI Text. Finished blocks write a new value to MudançaProgreção and
 * set GatilhoProgreção. The same counter freezes the player, mutes footsteps and switches the
 * camera animation, while progression toggles room trigger objects. The final block plays a sound
 * and loads scene index 3 after 7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CorredorScropts : MonoBehaviour
{
    [Header("Objetos Texto")]
   public Text Texto;
    public GameObject Textoobjeto;
    public GameObject TelaPretaDeDialago;
    public string dialogo;
    public int NumeroDialogo;
    public int OrdemDoTexto;
    public GameObject TelaPretaAnimator;
    [Header("Input")]
    public bool botãoE;
    [Header("receber os dados de progreção")]
    public int Progreção;
    public bool travadefase;
    [Header("Enviar os Dados")]
    public GameObject ObjetoDeProgreção;
    public GameObject Controle2objeto;
    public Controle2 Controle2corredor;
    private GravaProgreção gravaprogreção;
    public static int EviarProgreção;
    public static int NumeroDialogoParaPassa;
    public static bool GatilhoParaAlteraçãoCorredor;
    [Header("Detectores de colisão Quarto da Mãe")]
    public Transform Gismo1;
    public Transform Gismo2;
    public bool EleEstarNaPorta;
    public LayerMask Personagem;
    [Header("Começando a cena")]
    public static bool ComeçaCena2;
    [Header("Movimento de camera")]
    public Animator CameraMovimento1;
    public int NumeroDaAnimação;
    public int ReceberDadosParaCamera;
    public bool testando;
    [Header("Salas que o Personagem Vai")]
    public GameObject GismoSalaQaurtoDoBebe;
    public GameObject  GismoSalaLoop;
    [Header("Fontes ")]
public Font MulherFonte;
public Font HomemFonte;
    [Header("Musica")]
    public AudioSource SomTirros;
    public GameObject ObjetoTirros;
    public bool TravaTiroSom;
    [Header("Objetos")]
    public GameObject TelaCarregamento;
    public GameObject ObjetoContorle2;
    public Controle2 ScripControle2;
    public GameObject GismoMulher;
    public GameObject FaixaPolicia;
    public GameObject CenarioDaFilha;
   
   

    void Awake()
    {
        // The loading screen is shown only between Awake and Start, which hides it again.
        TelaCarregamento.SetActive(true);
    }
    void Start()
    {
        TelaCarregamento.SetActive(false);
        CenarioDaFilha.SetActive(false);
        FaixaPolicia.SetActive(false); 
        TravaTiroSom = false;
        SomTirros = ObjetoTirros.GetComponent<AudioSource>(); 
        ScripControle2 = ObjetoContorle2.GetComponent<Controle2>();
       Texto = Textoobjeto.GetComponent<Text>();
       NumeroDialogo = 0;
       GatilhoParaAlteraçãoCorredor = false;
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        Controle2corredor = Controle2objeto.GetComponent<Controle2>();
        travadefase = false;
        TelaPretaAnimator.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copied before the dialogue can advance this frame, so MovimentoDeCamera reads the
        // previous frame's counter.
        NumeroDialogoParaPassa = NumeroDialogo;
        botãoE = Controle2.PassarAInteração;
        Progreção = gravaprogreção.Progreção;

        // Order matters: Progreço picks the block and travas sets the lock before ControleDeIdioma
        // advances the counter. Texto.text is written last, so it shows the line chosen this
        // frame.
        Progreço();
        travas();
        DetectorDeColisão();
        Começandocena2();
        MovimentoDeCamera();
        ParaSomPassosCorredor();
        ControleDeSalas();
         ControleDeIdioma();
        Texto.text = dialogo;
        
    }
    private void Progreço(){
        // Example: progression 7 gives block 3 and 12 gives block 4. Values 2 and 3, 17, and 18 or
        // more leave the block unchanged, so 17 keeps block 5 running.
        if(Progreção == 0 || Progreção == 1){
            OrdemDoTexto = 1;
            }else if(Progreção == 4 || Progreção == 5){
                OrdemDoTexto = 2;
                }else if(Progreção >= 6 && Progreção <= 9){
                    OrdemDoTexto = 3;
                }else if(Progreção >= 10 && Progreção <= 15){
                    OrdemDoTexto = 4;
                }else if(Progreção == 16){
                    OrdemDoTexto = 5;
                }else if(Progreção == 17){
                    TelaPretaAnimator.SetActive(true);
                }
    }
    void DialagoEmPortugues2(){
        // The counter moves only on a frame with an accepted E press, while the player is on the
        // door line and the lock is off.
        if(botãoE && EleEstarNaPorta && travadefase == false ){
            NumeroDialogo = NumeroDialogo + 1;
        }
        // Block 1: presses 1 to 3 show lines. The fourth press resets the counter and requests
        // progression 1. The last line stays shown until the next frame sets the empty text for
        // counter 0.
        if(NumeroDialogo == 0 && OrdemDoTexto == 1){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 1){
            dialogo = " Meu Amor";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 1){
            dialogo = " Leve a mamadeira da nossa filha, esta na cozinha";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 1){
            dialogo = "Por favor, não estou conseguindo sair da cama";
        }else if( NumeroDialogo == 4 && OrdemDoTexto == 1){
            NumeroDialogo = 0;
            gravaprogreção.MudançaProgreção = 1;
            gravaprogreção.GatilhoProgreção = true;
        }
        if(NumeroDialogo == 0 && OrdemDoTexto == 2){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 2){
            dialogo = " Que bom que você alimentou nossa filha, meu bem";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 2){
            dialogo = "Não estou podendo amamenta-la, meu leite secou ";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 2){
            dialogo = "Agora, por favor, traz meus antidepressivos";
        }else if(NumeroDialogo == 4 && OrdemDoTexto == 2){
            dialogo = "Não estou aguentando mais ... ";
        }else if(NumeroDialogo == 5 && OrdemDoTexto == 2){
            dialogo = "Por favor";
        }else if( NumeroDialogo == 6 && OrdemDoTexto == 2){
            NumeroDialogo = 0;
            gravaprogreção.MudançaProgreção = 5;
            gravaprogreção.GatilhoProgreção = true;
        }
         // Block 3 loops back to 0 without changing progression, so it can be replayed
         // indefinitely.
         if(NumeroDialogo == 0 && OrdemDoTexto == 3){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 3){
            dialogo = " Por favor, não!";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 3){
            dialogo = "Isso dói, não aguento mais, não!";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 3){
            dialogo = "Meus Remédios, cadê eles!";
        }else if(NumeroDialogo == 4 && OrdemDoTexto == 3){
            NumeroDialogo = 0;
        }
         if(NumeroDialogo == 0 && OrdemDoTexto == 4){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 4){
            dialogo = "Muito obrigada, ainda bem que você esta aqui meu amor";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 4){
            dialogo = "Nosso bebê não está muito bem, acho que ela está doente";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 4){
            dialogo = "Ela está dormindo muito tempo";
        }else if( NumeroDialogo == 4 && OrdemDoTexto == 4){
            NumeroDialogo = 0;
            gravaprogreção.MudançaProgreção = 11;
            gravaprogreção.GatilhoProgreção = true;
        }

        // Block 5 alternates two speakers. Each speaker line sets its own colour and font: black
        // with the man's font, light grey with the woman's. The next line without its own setting
        // inherits them.
        if(NumeroDialogo == 0 && OrdemDoTexto == 5){
            dialogo = "";

        }else if(NumeroDialogo == 1 && OrdemDoTexto == 5){
            dialogo = "Vanessa, eu não acredito no que você fez";
            Texto.color = new Color(0f,0f,0f,0.8078431f);
       Texto.font = HomemFonte;
        }else if(NumeroDialogo == 2 && OrdemDoTexto == 5){
            Texto.color = new Color(0.8301887f,0.8301887f,0.8301887f,0.8078431f);
            dialogo = "Tudo bem, meu amor";
             Texto.font = MulherFonte;
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 5){
            dialogo = "Ela só tá dormindo agora";
        }else if(NumeroDialogo == 4 && OrdemDoTexto == 5){
            dialogo = "Abre a porta !";
            Texto.color = new Color(0f,0f,0f,0.8078431f);
       Texto.font = HomemFonte;

        }else if(NumeroDialogo == 5 && OrdemDoTexto == 5){
       Texto.font = MulherFonte;
       gravaprogreção.MudançaProgreção = 17;
       gravaprogreção.GatilhoProgreção = true;
       Texto.color = new Color(0.8301887f,0.8301887f,0.8301887f,0.8078431f);
            dialogo = "Tudo bem";
        }else if(NumeroDialogo == 6 && OrdemDoTexto == 5){
            dialogo = "O que você está procurando na gaveta?";
        }
        else if(NumeroDialogo == 7 && OrdemDoTexto == 5){
            dialogo = "Não,não, não !!";
        }
        else if(NumeroDialogo == 8 && OrdemDoTexto == 5){
            dialogo = "Por favor, largue essa Arma!";
        }
        else if(NumeroDialogo == 9 && OrdemDoTexto == 5){
            dialogo = "NÃO! ...";
            // TravaTiroSom makes this run once. Requesting 18 makes travas lock the counter, so it
            // stays on 9 while the 7-second coroutine waits to load the next scene.
            if(TravaTiroSom == false){
                SomTirros.Play();
                TravaTiroSom = true;
                StartCoroutine(TempoParaProximaFase());
                gravaprogreção.GatilhoProgreção = true;
                gravaprogreção.MudançaProgreção = 18;
            }
        }
    }
     /// <summary>
     /// Mirror of the Portuguese routine, with the same counter values, colours and progression
     /// requests. Changes to one must be made in the other, or the languages diverge.
     /// </summary>
     void DialagoIngles2(){
        if(botãoE && EleEstarNaPorta && travadefase == false ){
            NumeroDialogo = NumeroDialogo + 1;
        }
        if(NumeroDialogo == 0 && OrdemDoTexto == 1){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 1){
            dialogo = " My love";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 1){
            dialogo = "Take our baby's bottle, it's in the kitchen";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 1){
            dialogo = "Please, I'm not able to get out of the bed";
        }else if( NumeroDialogo == 4 && OrdemDoTexto == 1){
            NumeroDialogo = 0;
            gravaprogreção.MudançaProgreção = 1;
            gravaprogreção.GatilhoProgreção = true;
        }
        if(NumeroDialogo == 0 && OrdemDoTexto == 2){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 2){
            dialogo = "Glad you fed our daughter, baby";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 2){
            dialogo = "I can't breastfeed her, my milk has dried";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 2){
            dialogo = "Now, please bring my antidepressants";
        }else if(NumeroDialogo == 4 && OrdemDoTexto == 2){
            dialogo = "I can't take it anymore ... ";
        }else if(NumeroDialogo == 5 && OrdemDoTexto == 2){
            dialogo = "Please";
        }else if( NumeroDialogo == 6 && OrdemDoTexto == 2){
            NumeroDialogo = 0;
            gravaprogreção.MudançaProgreção = 5;
            gravaprogreção.GatilhoProgreção = true;
        }
         if(NumeroDialogo == 0 && OrdemDoTexto == 3){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 3){
            dialogo = " Please do not!";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 3){
            dialogo = "It hurts, I can't take it anymore, no!";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 3){
            dialogo = "My meds, where are they!";
        }else if(NumeroDialogo == 4 && OrdemDoTexto == 3){
            NumeroDialogo = 0;
        }
         if(NumeroDialogo == 0 && OrdemDoTexto == 4){
            dialogo = "";
        }else if(NumeroDialogo == 1 && OrdemDoTexto == 4){
            dialogo = "Thank you so much, I'm glad you're here my love";
        }else if (NumeroDialogo == 2 && OrdemDoTexto == 4){
            dialogo = "Our baby is not very well no, I think he is sick";
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 4){
            dialogo = "She's been sleeping for a long time";
        }else if( NumeroDialogo == 4 && OrdemDoTexto == 4){
            NumeroDialogo = 0;
            gravaprogreção.MudançaProgreção = 11;
            gravaprogreção.GatilhoProgreção = true;
        }

        if(NumeroDialogo == 0 && OrdemDoTexto == 5){
            dialogo = "";

        }else if(NumeroDialogo == 1 && OrdemDoTexto == 5){
            dialogo = "Vanessa, I can't believe what you did";
            Texto.color = new Color(0f,0f,0f,0.8078431f);
       Texto.font = HomemFonte;
        }else if(NumeroDialogo == 2 && OrdemDoTexto == 5){
            Texto.color = new Color(0.8301887f,0.8301887f,0.8301887f,0.8078431f);
            dialogo = "All right, my love ";
             Texto.font = MulherFonte;
        }else if(NumeroDialogo == 3 && OrdemDoTexto == 5){
            dialogo = "She's just sleeping now";
        }else if(NumeroDialogo == 4 && OrdemDoTexto == 5){
            dialogo = "Open the door !";
            Texto.color = new Color(0f,0f,0f,0.8078431f);
       Texto.font = HomemFonte;

        }else if(NumeroDialogo == 5 && OrdemDoTexto == 5){
       Texto.font = MulherFonte;
       gravaprogreção.MudançaProgreção = 17;
       gravaprogreção.GatilhoProgreção = true;
       Texto.color = new Color(0.8301887f,0.8301887f,0.8301887f,0.8078431f);
            dialogo = "it's all right";
        }else if(NumeroDialogo == 6 && OrdemDoTexto == 5){
            dialogo = "What are you looking for in the drawer?";
        }
        else if(NumeroDialogo == 7 && OrdemDoTexto == 5){
            dialogo = "No, no, no !!";
        }
        else if(NumeroDialogo == 8 && OrdemDoTexto == 5){
            dialogo = "Please, drop that weapon!";
        }
        else if(NumeroDialogo == 9 && OrdemDoTexto == 5){
            dialogo = "NOOO!.....";
            if(TravaTiroSom == false){
                SomTirros.Play();
                TravaTiroSom = true;
                StartCoroutine(TempoParaProximaFase());
                gravaprogreção.GatilhoProgreção = true;
                gravaprogreção.MudançaProgreção = 18;
            }
        }
    }
    private void Começandocena2(){
        // Any dialogue in progress sets PersonagemParado. Controle2.Animação1 reads that flag to
        // zero speed and show the standing pose, so the player is held until the counter returns
        // to 0.
        if(NumeroDialogo != 0){
            ComeçaCena2 = true;
        ScripControle2.PersonagemParado = true; 
        }else if( NumeroDialogo == 0){
            ComeçaCena2 = false;
            ScripControle2.PersonagemParado = false;
        }
    }
    private void DetectorDeColisão(){
        // True when any collider on the Personagem layers crosses the segment between the two
        // transforms. DrawLine is visible only in the Scene view.
        EleEstarNaPorta = Physics2D.Linecast(Gismo1.position, Gismo2.position, Personagem);
        Debug.DrawLine(Gismo1.position, Gismo2.position, Color.red);
    }
    private void MovimentoDeCamera(){
        // The animator receives last frame's value before it is recomputed: camera state 1 while
        // any dialogue line is active, 0 otherwise.
        CameraMovimento1.SetInteger("Condição", NumeroDaAnimação);
        ReceberDadosParaCamera = NumeroDialogoParaPassa;

        if(ReceberDadosParaCamera == 0){
            NumeroDaAnimação = 0;
        }else if (ReceberDadosParaCamera != 0){
            NumeroDaAnimação = 1;
        }
    }
    private void travas(){
        // Progression 2 and 3 lock dialogue. Other values below 18, including negatives, unlock
        // it, and 18 or more locks it for good.
        if(Progreção == 3 || Progreção == 2){
            travadefase = true;
        }else if(Progreção < 18){
            travadefase = false;
        }else if(Progreção >= 18){
            travadefase = true;
        }
    }
    private void ParaSomPassosCorredor(){
        // The counter only ever increments or resets to 0, so the first test always holds. The net
        // effect is footsteps muted exactly while the counter is nonzero.
        if(NumeroDialogo >= 0){
            Controle2corredor.pararSomPassos = true;
            testando = true;
        }
        if(NumeroDialogo == 0){
            Controle2corredor.pararSomPassos = false;
            testando = false; 
        }
    }
    private void ControleDeSalas(){
        // Trace: up to 9, the baby-room trigger is on and the loop trigger off. 10 reaches neither
        // of the first branches but gets the baby room from the check below. 11 to 14 switch to
        // the loop, and 15 and 17 return to the baby room.
        if(Progreção <= 9){
            GismoSalaQaurtoDoBebe.SetActive(true);
            GismoSalaLoop.SetActive(false);
        }else if(Progreção >= 11 && Progreção <= 14){
            GismoSalaQaurtoDoBebe.SetActive(false);
            GismoSalaLoop.SetActive(true);
        }
        if(Progreção >= 15 && Progreção <= 17 ){
            GismoSalaQaurtoDoBebe.SetActive(true);
            GismoSalaLoop.SetActive(false);
        }if(Progreção  == 16){
            CenarioDaFilha.SetActive(true);
            GismoSalaQaurtoDoBebe.SetActive(false);
            GismoSalaLoop.SetActive(false); 
        }

        // The woman's trigger stays hidden through 17. Value 18 matches no branch, so every object
        // keeps its previous state.
        if(Progreção <= 17){
            GismoMulher.SetActive(false);
            if(Progreção <= 10) GismoSalaQaurtoDoBebe.SetActive(true);
        }

        if(Progreção == 19){
            GismoMulher.SetActive(true);
            GismoSalaQaurtoDoBebe.SetActive(false);
            FaixaPolicia.SetActive(true);
        }
    }
    private void ControleDeIdioma(){
        // Separate ifs: an Idioma other than 0 or 1 runs neither routine, so the counter never
        // advances and the text stays unchanged.
        if(gravaprogreção.Idioma == 0){
            DialagoEmPortugues2();
        }
        if(gravaprogreção.Idioma == 1){
            DialagoIngles2();
        }
    }
     private IEnumerator TempoParaProximaFase(){
     // Waits 7 seconds, then loads build index 3 asynchronously without waiting for it.
     yield return new WaitForSeconds(7);
        SceneManager.LoadSceneAsync(3);
    }
}
