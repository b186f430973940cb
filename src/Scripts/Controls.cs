using UnityEngine;

/// <summary>
/// Horizontal player movement from the keyboard axis or the on-screen buttons. It drives the player
/// and shadow animators with the same state number.
/// </summary>
public class Controls : MonoBehaviour
{

    [Header("Variáveis de componentes")]
    public Animator animPlayer;
    public Animator animSombra;
    public Rigidbody2D rigid;


    [Header("Variáveis de animação")]
    public int animacaoAtual;    // 0 parado pra direita, 1 parado pra esquerda, 2 andando pra direita, 3 andando pra esquerda
    public bool virou;
    public bool andando;
    public bool podeAndar;

    [Header("Variáveis de som")]
    public AudioSource somPasso;
    public bool tocandoPassos;

    [Header("Variáveis de movimentação")]
    public float velocidade = 3f;
    public float mov;
    private float movX;
    public bool zerou;

    public float maxX;
    public float minX;
    public float maxY;
    public float minY;

   
    [Header("Variáveis de interação")]    
    public bool BotaoInteracao;
   

    void Start()
    {
        //Pegar o rigid e o som
        rigid = GetComponent<Rigidbody2D>();
        somPasso = GetComponent<AudioSource>();
    }


    /// <summary>
    /// When podeAndar is false, velocity and the step sound are left as they were, but facing and
    /// animation still update from mov.
    /// </summary>
    void FixedUpdate()
    {

        //Verificar input(s)
        if (  podeAndar == true  )
        {
            MovimentacaoTeclado();

            // Verificar se esta andando
            if (mov != 0f)
            {
                andando = true;
            }
            else
            {
                andando = false;
            }

            // Andar o personagem
            rigid.velocity = new Vector2(mov * velocidade, rigid.velocity.y);

            // Limitar movimento dentro do cenario
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, minX, maxX), Mathf.Clamp(transform.position.y, minY, maxY), transform.position.z);

         
            // Verificar se esta andando; tocar e desligar o som de passos 
            if (mov != 0f && tocandoPassos == false)
            {
                tocandoPassos = true;
                somPasso.Play();
            }

            else if (mov == 0f && tocandoPassos == true)
            {
                tocandoPassos = false;
                somPasso.Stop();
            }
        }

            // Verificar se andou pra direita ou esquerda
            if (mov > 0.0f && virou == true)
            {
                virou = false;
            }

            else if (mov < 0.0f    )
            {
                virou = true;
            }
        ControleAnimacoes();
    }

    /// <summary>
    /// zerou zeroes mov once when the key is released. After that, values set by BotaoDir or
    /// BotaoEsq are not overwritten on every step.
    /// </summary>
    public void MovimentacaoTeclado()
    {

        // Verificar se andou pra direita ou esquerda

        movX = Input.GetAxisRaw("Horizontal");

        if (movX != 0)
        {
            zerou = false;

            mov = movX;
        }

        else if (zerou == false)
        {
            mov = 0f;
            zerou = true;
        }
    }

    public void BotaoDir()
    {
        if (podeAndar == true)
        {
            mov = 1f;
        }

    }

    public void BotaoEsq()
    {
        if (podeAndar == true)
        {
            mov = -1f;
        }
    }

    /// <summary>
    /// Clears mov even when podeAndar is false.
    /// </summary>
    public void SoltarBotao()
    {
            mov = 0f;
    }
    public void ControleAnimacoes()
    {
       
        // Virando para Direita e Parado
        if (virou == false && andando == false)
        {
            animacaoAtual = 0;
        }

        // Virando para Esquerda e Parado
        else if (virou == true && andando == false)
        {
            animacaoAtual = 1;
        }

        // Virando para Direita e Andando 
        else if (virou == false && andando == true)
        {
            animacaoAtual = 2;
        }

        // Virando para Esquerda e Andando
        else if (virou == true && andando == true)
        {
            animacaoAtual = 3;
        }

        //  Animacoes que funcionam ao pé da letra dos controladores, no editor do unity os controladores utilizam exatamente esta ordem para transição de animação
        //******   Nao tratar bug ou nao recomenda-se alterar a ordem das ifs, pois irá desestabilizar as bases dos  controladores, para alterar o visual use as sprites   *******
        animPlayer.SetInteger("Condição", animacaoAtual);
        animSombra.SetInteger("Condição", animacaoAtual);

    }

}
