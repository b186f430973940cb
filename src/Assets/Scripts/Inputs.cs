/*
 * Turns the on-screen arrow and E button press and release calls into static values. setas_direção
 * is 1, -1 or 0, and E_apertado stays true until it is released or cleared by the player script.
 */
using UnityEngine;

public class Inputs : MonoBehaviour
{
    private int direita;
    private int esquerda;
    public static int setas_direção;
    public static bool E_apertado;

    public void seta_direita_apertada()
    {
        direita = 1;
    }

    public void seta_direita_desapertada()
    {
        direita = 0;
    }

    public void seta_esqueda_apertada()
    {
        esquerda = 1;
    }

    public void seta_esqueda_desapertada()
    {
        esquerda = 0;
    }

    public void seta_E_apertada()
    {
        E_apertado = true;
    }

    public void seta_E_desapertada()
    {
        E_apertado = false;
    }


    void Update()
    {
        
        // Right wins: with both arrows held the direction is 1, not -1 or 0.
        if(direita == 1)
        {
            setas_direção = 1;
        }
        else if (esquerda == 1)
        {
            setas_direção = -1;
        }
        else
        {
            setas_direção = 0;
        }
    }
}
