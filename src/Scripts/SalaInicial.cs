/*
 * At load, Awake marks the character as standing still, and a coroutine blocks walking for seven
 * seconds before lifting the block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SalaInicial : MonoBehaviour
{
    [Header("Objetos")]
	public GameObject ObjetoControle2;
	public Controle2 ScriptControle2;
	
	
    void Awake()
    {
		ScriptControle2 = ObjetoControle2.GetComponent<Controle2>();
		ScriptControle2.PersonagemParado = true;
        StartCoroutine(TravaDaSalaInicial());
        
    }


	IEnumerator TravaDaSalaInicial()
	{
    ScriptControle2.NãoPodeAndar = true;
       yield return new WaitForSeconds(7f);
      ScriptControle2.NãoPodeAndar = false;

	}
	

}
