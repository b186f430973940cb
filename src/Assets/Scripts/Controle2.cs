/*
 * Moves a 2D character sideways from the keyboard axis plus on-screen buttons, plays footsteps,
 * picks an animator state each frame and publishes an interaction flag. Update reads the input and
 * static values from other scripts (progression, baby flag, scene number). It then runs one
 * animation routine, which sets both animacaoAtual and the speed multiplier TravadeMovimentação.
 * FixedUpdate turns that multiplier into velocity, so a routine that writes 0 freezes the
 * character. The static PassarAInteração is true only on a frame where an accepted E press
 * happened.
 */
using System.Collections;
using UnityEngine;

public class Controle2 : MonoBehaviour
{
    [Header("Variáveis de componentes")]
    public Animator animPlayer2, animSombra;
    public SpriteRenderer sprite;
    public SpriteRenderer spriteSombra;
    public Rigidbody2D rigid;

    [Header("Variáveis de movimentação")]   
    public float velocidade = 3.0f;
    [Header("Variáveis de animação")] 
    public int animacaoAtual;
    public bool podeAndar;
    public int ControledeAnimação;
   
    [Header("Variáveis de som")]
    public AudioSource somPasso;
    public bool tocandoPassos;
    public bool pararSomPassos;

    public float mov, mov2,mov3;
    public bool BotãoE;
    public bool TravaBotãoE;
    public static bool PassarAInteração;
    public bool teste;
    public bool PersonagemParado;
    public bool NãoPodeAndar;
    public int Ncena;
    public int TravadeMovimentação;
    public float Somatotalteste;

    public bool travabebe;

    [Header("receber os dados de progreção")]
    public int Progreção;
    public bool DadosDoBebe;
    [Header("Enviar Progreção")]
    public GameObject ObjetoDeProgreção;
    private GravaProgreção gravaprogreção;
    [Header("Variaveis teste")]
    public bool TestandoAnimação;
   

    void Awake()
    {
    // Static fields outlive scene loads, so the shared interaction flag is cleared when this
    // object wakes.
    PassarAInteração = false;    
    }
    void Start()
    {
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        // E stays locked until TempoParaAtivarOE clears the lock 0.5 s later, so a press at scene
        // start is not passed on.
        TravaBotãoE = true;
        StartCoroutine(TempoParaAtivarOE());
        somPasso = GetComponent<AudioSource>();
        rigid = GetComponent<Rigidbody2D>();
        podeAndar = true;
        PersonagemParado = false;
        Ncena = 0;
        travabebe = false;
    }

    void FixedUpdate(){
        if(NãoPodeAndar == false){
        // Example: mov 0, mov2 -1, velocidade 3, multiplier 1 gives x = -3. The y velocity is
        // kept, so vertical motion is left to physics.
        rigid.velocity = new Vector2(Mathf.Clamp(mov + mov2, -1f, 1f) * velocidade * TravadeMovimentação, rigid.velocity.y);
        }
        if(NãoPodeAndar){
        // Only x is zeroed, whatever the input or multiplier.
        rigid.velocity = new Vector2(rigid.velocity.x * 0, rigid.velocity.y);
        }
    }
    void Update(){
       
        EfeitosSonoros();
        // Same formula FixedUpdate uses. It runs before mov2 is read below, so it reflects the
        // previous frame's keyboard value.
        Somatotalteste = Mathf.Clamp(mov + mov2, -1f, 1f) * velocidade * TravadeMovimentação;
        RecebendoVariaveis();
        // Both animators get animacaoAtual before ControleDeAnimação recomputes it, so they show
        // the state chosen on the previous frame.
        animSombra.SetInteger("Condição", animacaoAtual);
        animPlayer2.SetInteger("Condição", animacaoAtual);
        mov2 = Input.GetAxisRaw("Horizontal");
        // Button and keyboard inputs add and are clamped. mov 1 with mov2 -1 gives 0 (idle), and 1
        // with 1 gives 1, so the animation checks only see -1, 0 or 1.
        mov3 = Mathf.Clamp(mov + mov2, -1f, 1f);
        Progreção = GravaProgreção.PassarProgreção;
        DadosDoBebe = QuartoDoBebeScript.DandoMamadeira;
        ControleGeralAnimação();
        ControleDeAnimação();
        // BotãoE is consumed even while E is locked, so a press during the lock is dropped. When
        // accepted, the early return keeps the flag true for this frame only; every other path
        // clears it below.
        if(Input.GetKeyDown(KeyCode.E) || BotãoE == true){
            BotãoE = false;
            if(TravaBotãoE == false){
            PassarAInteração = true;
            return;
            }
        }
        PassarAInteração = false;
    }
    public void BotaoDir(){
        // While podeAndar is false the buttons cannot start movement, but SoltarBotao still stops
        // it.
        if(podeAndar){
        mov = 1.0f;
        }
    }    
    public void BotaoEsq(){
        if(podeAndar){
        mov = -1.0f;
        }
    }
    public void SoltarBotao(){
        mov = 0.0f;
    }
    public void interagir(){
        BotãoE = true;
    }
    public void RecebendoVariaveis(){
        Ncena = NumeroDaCena.ParaPassarNumerodaCena;
    }
    /// <summary>
    /// Called before mov3 is updated, so it reacts to last frame's input. pararSomPassos only
    /// prevents starting the sound; NãoPodeAndar also stops one already playing.
    /// </summary>
    public void EfeitosSonoros(){
       if(NãoPodeAndar == false){ 
            if(mov3 != 0 && !tocandoPassos && !pararSomPassos){
                tocandoPassos = true;
                somPasso.Play();
            }else if(mov3 == 0 && tocandoPassos)
            {
                tocandoPassos = false;
                somPasso.Stop();
            }
        }
        if(NãoPodeAndar){
            tocandoPassos = false;
            somPasso.Stop();
        }
    }
    private IEnumerator TempoParaAtivarOE(){
        yield return new WaitForSeconds(0.5f);
        TravaBotãoE = false;
    }
    public void Animação1(){
        if(NãoPodeAndar == false){
        // PersonagemParado wins over input: multiplier 0, state 2 and footsteps stopped.
        // NãoPodeAndar then forces state 0 after either branch.
        if(!PersonagemParado){
            TravadeMovimentação = 1;
            if(mov3 == 0){
                animacaoAtual = 0;
            }else if(mov3 == 1){
                 animacaoAtual = 1;
                 sprite.flipX = false;
                 spriteSombra.flipX = false;
                 }else if(mov3 == -1){
                     sprite.flipX = true;
                     spriteSombra.flipX = true;
                     animacaoAtual = 1;
                }
        }else if(PersonagemParado){
             TravadeMovimentação = 0;
             animacaoAtual = 2;
             somPasso.Stop();
        }
        }
        if(NãoPodeAndar){
            animacaoAtual = 0;
        }
    }
    public void Animação2(){
         // Once DadosDoBebe is seen, travabebe latches and state 5 is kept. Afterwards neither
         // branch runs, even when DadosDoBebe goes false again, so the multiplier keeps its last
         // value.
         if(!DadosDoBebe && !travabebe){
        if(NãoPodeAndar == false){
            TravadeMovimentação = 1;
                if(mov3 == 0){
                    animacaoAtual = 4;
                }else if(mov3 == 1){
                     animacaoAtual = 3;
                     sprite.flipX = false;
                     spriteSombra.flipX = false;
                     }else if(mov3 == -1){
                        animacaoAtual = 3;
                        sprite.flipX = true;
                        spriteSombra.flipX = true;
                 }
        }else if(NãoPodeAndar){
                         TravadeMovimentação = 0;
                    animacaoAtual = 4;
                     }
        }else if(DadosDoBebe){
            {
                teste = true;
                travabebe = true;
                animacaoAtual = 5;
            }
        }
    }

    void animação3(){
        TravadeMovimentação = 0;
        animacaoAtual = 6;
    }
    public void Animação4(){
        animacaoAtual = 7;
        TravadeMovimentação = 0;
        sprite.flipX = true;
        spriteSombra.flipX = true;
    }
     public void Animação5(){
        animacaoAtual = 7;
        TravadeMovimentação = 0;
    }
    public void Animação6(){
         // When animacaoAtual is 10 this leaves it at 10: the character is held still and the
         // shadow flipped vertically until something else changes the state.
         if(animacaoAtual != 10){
            TestandoAnimação = true;
        if(NãoPodeAndar == false){
            
            TravadeMovimentação = 1;
                if(mov3 == 0){
                    animacaoAtual = 8;
                }else if(mov3 == 1){
                     animacaoAtual = 9;
                     sprite.flipX = false;
                     spriteSombra.flipX = false;
                     }else if(mov3 == -1){
                        sprite.flipX = true;
                        spriteSombra.flipX = true;
                        animacaoAtual = 9;
                    }
        }else if(NãoPodeAndar){
                TravadeMovimentação = 0;
                    animacaoAtual = 8;
                }
            }else if(animacaoAtual == 10){
                
                TravadeMovimentação = 0;
                sprite.flipX = false;
                spriteSombra.flipX = false;
                spriteSombra.flipY = true;
            }
     }

     public void ControleGeralAnimação(){
        // Progression 18 or more selects Animação6 and 0 resets to the default set. Other values
        // keep whatever mode was set before.
        if(Progreção >= 18){
            ControledeAnimação = 3;
        }
        if(Progreção == 0){
            ControledeAnimação = 0;
        }
     }
     public void ControleDeAnimação(){
        if(ControledeAnimação == 0){
         // In mode 0, 3 goes to Animação2. The second test covers every value except 7 (3 is
         // already taken), so only 7 reaches animação3.
         if(Progreção == 3){
            Animação2();
        }else if(Progreção >= 3 && Progreção <= 6 || Progreção < 3 || Progreção >= 8){
            Animação1();
        }else if(Progreção == 7){
            animação3();
        }
        }else if(ControledeAnimação == 1){
     // A new coroutine starts on each frame the mode stays 1 or 2, and each one sets the mode back
     // to 0 after 0.5 s.
     StartCoroutine(AtivarAnimação4());
    } else if(ControledeAnimação == 2){
        StartCoroutine(AtivarAnimação5());
     }
     else if(ControledeAnimação == 3){
        Animação6();
     }

     
    }
      /// <summary>
      /// Applies the pose at once, then returns control to mode 0 half a second later.
      /// </summary>
      private IEnumerator AtivarAnimação4(){
        Animação4();
        yield return new WaitForSeconds(0.5f);
        ControledeAnimação = 0;
     }
     private IEnumerator AtivarAnimação5(){
        Animação5();
        yield return new WaitForSeconds(0.5f);
        ControledeAnimação = 0;
     }
}
