/*
 * Walks a 2D body on the raw "Horizontal" axis: Update stores the axis and picks the animator's
 * "Condição" value, FixedUpdate turns it into velocity, and podeAndar (1 from Start) multiplies
 * both, so 0 halts walking and picks idle.
 */
using UnityEngine;

public class Contole3 : MonoBehaviour
{
    [Header("Variáveis de componentes")]
    public Animator animPlayer;
    public SpriteRenderer sprite;
    public Rigidbody2D rigid;

    [Header("Variáveis de movimentação")]
    public float velocidade = 3.0f;
    public int podeAndar;
    public float mov;

    [Header("Variáveis de animação")]
    public int animacaoAtual;
    public bool TravaAnimação;

    void Start(){
        rigid = GetComponent<Rigidbody2D>();
        podeAndar = 1;
    }

    void FixedUpdate(){
        rigid.velocity = new Vector2(mov * velocidade * podeAndar, rigid.velocity.y);
    }
    void Update(){
        // Sends the value chosen in the previous Update, so the animator trails the input by one
        // frame.
        animPlayer.SetInteger("Condição", animacaoAtual);
        mov = Input.GetAxisRaw("Horizontal");
        if(!TravaAnimação){
            Animação1();
        }
    }
    public void Animação1(){
        if(mov * podeAndar == 0){
            animacaoAtual = 0;
        }else if(mov == 1){
            animacaoAtual = 1;
            sprite.flipX = false;
        }else if(mov == -1){
            animacaoAtual = 1;
            sprite.flipX = true;
        }
    }
}
