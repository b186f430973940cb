// The start: does Unity's part for the game's first scene, the main menu (build index 0), on the engine's stand-in,
// and prints what a player would see.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

Console.SetError(TextWriter.Null); // Debug.Log goes to Unity's console, not to the player's screen.

var progresso = new GameObject("ObjetoDeProgreção");
progresso.AddComponent<GravaProgreção>();
var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
menu.ObjetoDeProgreção = progresso;
var tela = typeof(MainMenu).GetFields().Where(c => c.FieldType == typeof(GameObject) && c.Name != "ObjetoDeProgreção").ToList();
tela.ForEach(c => c.SetValue(menu, new GameObject(c.Name)));

void Mostrar(string passo)
{
    var visto = menu.Apresentação.activeSelf ? "Apresentação"
        : string.Join(", ", tela.Select(c => (GameObject)c.GetValue(menu)).Where(g => g.activeSelf).Select(g => g.name));
    Console.WriteLine($"{Time.time,5:0.00} s  {passo,-13} {visto}  (idioma {PlayerPrefs.GetInt("IdiomoLoad")})");
}

Engine.Frame();
Mostrar("Início");
Engine.Run(4f);
Mostrar("Menu");
menu.BotãoOpção();
Mostrar("Opções");
menu.MudaParaPortugues();
Engine.Frame();
menu.BotãoOpção();
Mostrar("Português");
menu.BotãoAtribuiçoes();
Mostrar("Atribuições");
menu.BotãoVoltar();
Mostrar("Voltar");
menu.IniciarJogo();
Console.WriteLine($"{Time.time,5:0.00} s  Iniciar       cena pedida: {SceneManager.GetActiveScene().name}");
