/*
 * Loads scene NumeroDaCena by build index when a collider tagged "Player" enters this trigger,
 * first setting NãoPodeAndar on the character.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scr_testeCozinha : MonoBehaviour
{
    public string nomeCena;
    public int NumeroDaCena;

    [Header("personagem")]
    public GameObject Controle2Personagem;
    public Controle2 Controle2Script;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log(collision.gameObject.tag);
        if(collision.gameObject.tag == "Player")
        {
            Controle2Script.NãoPodeAndar = true;
            SceneManager.LoadSceneAsync(NumeroDaCena);
        }
    }
}
