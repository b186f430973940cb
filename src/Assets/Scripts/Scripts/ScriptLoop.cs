/*
 * Runs a looping room. Two scenery copies leapfrog each other by 69.82 units, and the door moves
 * 34.91 units, whenever the player reaches one of two trigger points in turn. Contador counts
 * these jumps and sets the camera's minimum X. Each frame the progress value is copied from
 * GravaProgreção, and RodaFase uses it to choose which fetus, stains, lamp, key and light
 * intensity are shown. Loops completed after the door opens (ContadorDepoisDaPorta) request the
 * next progress step through MudançaProgreção and GatilhoProgreção. E, from the keyboard or from
 * Controle2.BotãoE, opens the door, picks up the key and, at progress 16, loads scene 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;
using UnityEngine.SceneManagement;

public class ScriptLoop : MonoBehaviour
{
    [Header("Detectores de colisão Quarto Loop")]
    public Transform GismoLoop1;
    public Transform GismoLoop2;

    public bool ColidiuGismoLoop1;
    public bool ColidiuGismoLoop2;

    public LayerMask Personagem;
    public Transform GismoUrsinho;
    public bool Ursinho;

    public Transform GismoPortaLoop;
    public bool ColidiuPortaLoop;

    public Transform GismoFeto3;
    public bool AtivarFeto3;

    public Transform GismoChave;
    public bool ColidiuChave;
    
    [Header("Trava")]
    public bool TravaGismo1;
    public bool TravaGismo2;
    public bool TravaChave;

    [Header("Movimentar Cenario")]
    public Transform Cenarioloop1;
    public Transform Cenarioloop2;
    public Transform Porta;
    public GameObject Portaimagem;
    public int Contador;
    public int ContadorDepoisDaPorta;
    public bool Ação1;
    public bool Ação2;


    [Header("Animação")]
    public Animator UrsinhoAnimação;

    [Header("Enviar Progreção")]
    public GameObject ObjetoDeProgreção;
    private GravaProgreção gravaprogreção;
    public int ProgreçãoLoop;

    [Header("Camera")]
    public GameObject ObjetoCamera;
    public Camera2 ScriptsCamera;
    
    [Header("Contorle")]
    public GameObject ObjetoControle;
    public Controle2 ScriptsControle;
    public bool InputBotãoE;

    public float Diferença;
    public float MinimoXVirtual;

    [Header("Objeto")]// para facilitar a leitura e o entendimento do algoritimo
    public GameObject Feto0;
    public GameObject Feto1;
    public GameObject Feto2;
    public GameObject Feto3;
    public GameObject FetoFinal;
    public GameObject Mancha1;
    public GameObject Mancha2;
    public GameObject Mancha3;
    public GameObject Quadros;
    public GameObject LuzAbaju;
    public GameObject Chave;

    [Header("Luz")]
    public Light2D LuzGlobal;


    [Header("Efeito Sonaoro")]
    public AudioSource EfeitoLockSom;
    public bool TravaEfeitoLock;
    public bool EfeitoLock;

    void Start()
    {
        TravaChave = false;
        LuzGlobal = LuzGlobal.GetComponent<Light2D>();


        Feto0.SetActive(false);
        Feto1.SetActive(false);
        Feto2.SetActive(false);
        Feto3.SetActive(false);
        FetoFinal.SetActive(false);
        Mancha1.SetActive(false);
        Mancha2.SetActive(false);
        Mancha3.SetActive(false);
        Quadros.SetActive(true);
        LuzAbaju.SetActive(false);
        Chave.SetActive(false);

        // The first trigger 1 is locked, so the player must reach trigger 2 before trigger 1 can
        // fire. After that, each trigger fires once and then waits for the other.
        TravaGismo1 = true;
        TravaGismo2 = false;
        Portaimagem.SetActive(false);

        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();

        ScriptsCamera = ObjetoCamera.GetComponent<Camera2>();

        ScriptsControle = ObjetoControle.GetComponent<Controle2>();

        ContadorDepoisDaPorta = 0;
    }

    void Update()
    {
        // Progress and the controller's E button are re-read every frame, so every step below sees
        // the current values.
        ProgreçãoLoop = gravaprogreção.Progreção;
        InputBotãoE = ScriptsControle.BotãoE;


        ApareceOuDesaparece();
        colisão();
        AnimaçãoVoid();
        MudarMaximoXCamera();
        ControleLoop();
        RodaFase();
        InteragirPorta();
        PassaDeFase();
    }

    void colisão()
    {
        // A linecast whose start and end are the same point acts as a point test for the
        // Personagem layer at the gizmo.
        ColidiuGismoLoop1 = Physics2D.Linecast(GismoLoop1.position, GismoLoop1.position, Personagem);
        Debug.DrawLine(GismoLoop1.position, GismoLoop1.position, Color.red);

        ColidiuGismoLoop2 = Physics2D.Linecast(GismoLoop2.position, GismoLoop2.position, Personagem);
        Debug.DrawLine(GismoLoop2.position, GismoLoop2.position, Color.red);

        Ursinho = Physics2D.Linecast(GismoUrsinho.position, GismoUrsinho.position, Personagem);
        Debug.DrawLine(GismoUrsinho.position, GismoUrsinho.position, Color.red);



        // The door is tested only after the first loop. Until then ColidiuPortaLoop keeps its last
        // value.
        if (Contador != 0)
        {
            ColidiuPortaLoop = Physics2D.Linecast(GismoPortaLoop.position, GismoPortaLoop.position, Personagem);
            Debug.DrawLine(GismoPortaLoop.position, GismoPortaLoop.position, Color.red);
        }

        // Touching either trigger unlocks the other one. This gives the alternation that stops a
        // trigger firing again while the player stands on it.
        if (ColidiuGismoLoop1 == true)
        {
            TravaGismo2 = false;
        }

        if (ColidiuGismoLoop2 == true)
        {
            TravaGismo1 = false;
        }
        
        // Moving the copy 69.82 units (two room lengths of 34.91) places it ahead of the copy the
        // player is in. The door advances by one length so it stays in the current room.
        if (ColidiuGismoLoop1 == true && TravaGismo1 == false)
        {
            Ação1 = true;
            Cenarioloop2.position = new Vector3(Cenarioloop2.position.x + 69.82f, Cenarioloop2.position.y, Cenarioloop2.position.z);
            Porta.position = new Vector3(Porta.position.x + 34.91f, Porta.position.y, Porta.position.z);
            TravaGismo1 = true;
            TravaGismo2 = false;
            Contador += 1;

            // Loops are counted separately once progress reaches 12. These counts drive the stage
            // changes in RodaFase.
            if (ProgreçãoLoop >= 12)
            {
                ContadorDepoisDaPorta += 1;
            }
        }

        if (ColidiuGismoLoop2 == true && TravaGismo2 == false)
        {
            Ação2 = true;
            Cenarioloop1.position = new Vector3(Cenarioloop1.position.x + 69.82f, Cenarioloop1.position.y, Cenarioloop1.position.z);
            Porta.position = new Vector3(Porta.position.x + 34.91f, Porta.position.y, Porta.position.z);
            TravaGismo2 = true;
            TravaGismo1 = false;
            Contador += 1;
            if(ProgreçãoLoop >= 12)
            {
                ContadorDepoisDaPorta += 1;
            }
        }
    }

    void ApareceOuDesaparece()
    {
        // The door image appears from the first loop on. The paintings are hidden when Contador
        // reaches 2, and nothing in this class shows them again.
        if (Contador == 0)
        {
            Portaimagem.SetActive(false);
        }
        else if(Contador != 0)
        {
            Portaimagem.SetActive(true);
        }
        
        if(Contador == 2)
        {
            Quadros.SetActive(false);
        }
    }

    void AnimaçãoVoid()
    {
        // While the player touches the bear, progress 11 is requested and the bear animation runs,
        // on every frame of contact.
        if(Ursinho == true)
        {
            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 11;
            UrsinhoAnimação.SetInteger("Condição" , 1);
        }
    }

    void MudarMaximoXCamera()
    {
        if(Contador != 0)
        {
            Diferença = 13.07f;
        }
        else if(Contador == 0)
        {
            Diferença = 0f;
        }
        // For example, with Contador 0 the minimum is -1.18. With Contador 2 it is -1.18 + 69.82 +
        // 13.07 = 81.71, which keeps the camera from scrolling back into rooms left behind.
        MinimoXVirtual = (-1.18f + ((Contador * 34.91f) + Diferença));
        ScriptsCamera.MinimoX = MinimoXVirtual;
    }

    public void ControleLoop()
    {
    }

    /// <summary>
    /// Each progress step dims the global light: 0.7, 0.65, 0.6, 0.5, 0.4, 0.25. Progress 16 keeps
    /// 0.25.
    /// </summary>
    public void RodaFase()
    {
        if(ProgreçãoLoop <= 10)
        {
            Feto0.SetActive(true);
            Feto1.SetActive(false);
            FetoFinal.SetActive(false);
            Chave.SetActive(false);
            LuzGlobal.intensity = 0.7f;
        }
        else if(ProgreçãoLoop == 11)
        {
            Feto0.SetActive(true);
            Feto1.SetActive(false);
            Feto2.SetActive(false);
            Feto3.SetActive(false);
            FetoFinal.SetActive(false);
            LuzGlobal.intensity = 0.65f;
            
            FetoFinal.SetActive(false);
            LuzAbaju.SetActive(false);
            Chave.SetActive(false);
        }
        else if(ProgreçãoLoop == 12)
        {
            LuzGlobal.intensity = 0.6f;
            Feto0.SetActive(false);
            Feto1.SetActive(true);
            Feto2.SetActive(false);
            FetoFinal.SetActive(false);
            
            AtivarFeto3 = Physics2D.Linecast(GismoFeto3.position, GismoFeto3.position, Personagem);
            Debug.DrawLine(GismoFeto3.position, GismoFeto3.position, Color.red);

            // Progress 12 to 15 moves up in steps every two loops after the door opens: counts 2,
            // 4 and 6 request 13, 14 and 15.
            if(ContadorDepoisDaPorta == 2)
            {
                gravaprogreção.GatilhoProgreção = true;
                gravaprogreção.MudançaProgreção = 13;
            }
            
            // The stains depend on which trigger was hit last. TravaGismo1 is false after trigger
            // 2, and TravaGismo2 is false after trigger 1. Nothing here hides them again.
            if(ContadorDepoisDaPorta >= 1)
            {
                if(TravaGismo1 == false)
                {
                    Mancha1.SetActive(true);
                }

                if(TravaGismo2 == false)
                {
                    Mancha2.SetActive(true);
                    Mancha3.SetActive(true);
                }
            }

        }
        else if(ProgreçãoLoop == 13)
        {
            LuzGlobal.intensity = 0.5f;
            Feto0.SetActive(false);
            Feto1.SetActive(false);
            Feto2.SetActive(true);
            if(ContadorDepoisDaPorta == 4)
            {
                gravaprogreção.GatilhoProgreção = true;
                gravaprogreção.MudançaProgreção = 14;
            }
        }
        else if(ProgreçãoLoop == 14)
        {
            LuzGlobal.intensity = 0.4f;
            Feto0.SetActive(false);
            Feto1.SetActive(false);
            Feto2.SetActive(false);
            Feto3.SetActive(true);
            if(ContadorDepoisDaPorta == 6)
            {
                gravaprogreção.GatilhoProgreção = true;
                gravaprogreção.MudançaProgreção = 15;
            }
        }
        else if(ProgreçãoLoop == 15)
        {
            LuzGlobal.intensity = 0.25f;
            Feto0.SetActive(false);
            Feto1.SetActive(false);
            Feto2.SetActive(false);
            Feto3.SetActive(false);
            FetoFinal.SetActive(true);
            LuzAbaju.SetActive(true);
            Chave.SetActive(true);

            // The key contact is updated only at progress 15. InteragirPorta and the branch below
            // read this value.
            ColidiuChave = Physics2D.Linecast(GismoChave.position, GismoChave.position, Personagem);
            Debug.DrawLine(GismoChave.position, GismoChave.position, Color.red);
            if ((InputBotãoE || Input.GetKeyDown(KeyCode.E)) && ColidiuChave == true)
            {
                // Requests progress 16 by writing MudançaProgreção.
                gravaprogreção.MudançaProgreção = 16;
            }
        }
        else if (ProgreçãoLoop == 16)
        {
            Feto0.SetActive(false);
            Feto1.SetActive(false);
            Feto2.SetActive(false);
            Feto3.SetActive(false);
            FetoFinal.SetActive(true);
            LuzAbaju.SetActive(true);
            Chave.SetActive(false);
        }
    }

    public void InteragirPorta()
    {
        // At the door, the controller plays animation 1. The lock sound plays unless it is already
        // running. Before progress 12, opening the door requests step 12.
        if (InputBotãoE || Input.GetKeyDown(KeyCode.E))
        {
            if (ColidiuPortaLoop == true)
            {
                ScriptsControle.ControledeAnimação = 1;
                if (TravaEfeitoLock == false)
                {
                    StartCoroutine(SomLock());
                }
                if(ProgreçãoLoop <= 11)
                {
                    gravaprogreção.MudançaProgreção = 12;
                    gravaprogreção.GatilhoProgreção = true;
                }
            }
        }

        if (InputBotãoE || Input.GetKeyDown(KeyCode.E))
        {
            // TravaChave makes the key pickup animation (2) start only once.
            if (ColidiuChave == true && TravaChave == false)
            {
                ScriptsControle.ControledeAnimação = 2;
                TravaChave = true;
            }
        }
    }

    void PassaDeFase()
    {
        if (InputBotãoE || Input.GetKeyDown(KeyCode.E))
        {
            // Loads build index 6 only at progress 16 while the player is at the door.
            if (ColidiuPortaLoop == true && ProgreçãoLoop == 16)
            {
                SceneManager.LoadSceneAsync(6);
            }
        }
    }

    /// <summary>
    /// TravaEfeitoLock blocks restarts while the 0.74-second lock sound plays.
    /// </summary>
    IEnumerator SomLock()
    {
        EfeitoLockSom.Play();
        TravaEfeitoLock = true;
        yield return new WaitForSeconds(0.74f);
        TravaEfeitoLock = false;
        EfeitoLockSom.Stop();
    }
}
