/*
 * Tests the scripted first scene: Cenario1 builds the Controls player at x −10, a following
 * camera, the phone and fade animators and Cena1Manager, and each test advances time through the
 * opening, the walk-in, the crouch over the phone and the walk-out to the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Cena1Testes
{
    // Scene 1 as its data joins it: the player (Controls) at x -10, the camera that follows it, the phone, the fade and the manager.
    static Cena1Manager Cenario1(int idioma = 1)
    {
        var progresso = Cena.Nova(idioma: idioma);
        var jogador = ControlesTestes.Jogador(-10f, 20f);
        new GameObject("Celular").AddComponent<Animator>();
        new GameObject("Fade").AddComponent<Animator>();
        var camera = Cena.Script<CameraController>(c => (c.alvo, c.MinimoX, c.MaximoX, c.MaximoY) = (jogador.transform, -20f, 20f, 5f));
        camera.gameObject.tag = "MainCamera";
        camera.gameObject.AddComponent<Camera>();
        return Cena.Script<Cena1Manager>(m =>
        {
            (m.ObjetoDeProgreção, m.layerPlayer, m.proxFase) = (progresso, Cena.Personagem, "Cena2");
            (m.inicialPos, m.agacharPos, m.cairCelPos, m.fimPos) = (Cena.Ponto(0f), Cena.Ponto(0f), Cena.Ponto(-6f), Cena.Ponto(12f));
        });
    }

    [Fact]
    public void Cena1_abertura_entrada_do_jogador_celular_agachar_e_proxima_fase()
    {
        var cena = Cenario1();
        var jogador = Object.FindObjectOfType<Controls>();
        var celular = GameObject.Find("Celular").GetComponent<Animator>();
        Engine.Frame();
        // On the first frame fade and title are up, the player is locked, and language 1 shows the
        // English chapter card.
        Assert.True(cena.fade.activeSelf && cena.TelaInicial.activeSelf && !jogador.podeAndar);
        Assert.True(cena.CapituloEn.activeSelf && !cena.CapituloPt.activeSelf);
        Engine.Run(2f);
        Assert.True(cena.abertura.isPlaying);
        Engine.Run(5f);
        Assert.False(cena.CapituloEn.activeSelf);
        // By 22.5 s the opening video and both screens are gone and the player is still at x −10.
        Engine.Run(15.5f);
        Assert.True(!cena.abertura.isPlaying && !cena.TelaInicial.activeSelf && !cena.TelaPreta.activeSelf);
        Assert.Equal(-10f, jogador.transform.position.x);

        // The manager then walks it in at 3 units a second with footsteps, the phone animator
        // turns 1 on the way, and the player ends near x −3 with control and no footsteps.
        Engine.Run(1.1f);
        Assert.True(jogador.somPasso.isPlaying && jogador.rigid.velocity.x == 3f && !jogador.podeAndar);
        Assert.Equal(0, celular.GetInteger("Celular"));
        Engine.Run(1.5f);
        Assert.Equal(1, celular.GetInteger("Celular"));
        Engine.Run(1.5f);
        Assert.InRange(jogador.transform.position.x, -3f, -2.9f);
        Assert.True(jogador.podeAndar && !jogador.somPasso.isPlaying);

        // E at x 2 shows crouch state 4 on body and shadow within 20 frames and stops the player;
        // the closing video follows, and when it ends the camera is at size 4.2 and x 10.34 and
        // the body shows.
        Cena.AndarAte(jogador.transform, 2f);
        Cena.Apertar();
        bool viu4 = false;
        for (int i = 0; i < 20; i++, Engine.Frame()) viu4 |= Cena.Condição(jogador.animPlayer) == 4 && Cena.Condição(jogador.animSombra) == 4;
        Assert.True(viu4 && !jogador.podeAndar && jogador.rigid.velocity.x == 0f);
        Engine.Run(2.3f);
        Assert.True(cena.encerramento.isPlaying);
        Engine.Run(12f);
        Assert.False(cena.encerramento.isPlaying);
        Assert.Equal((4.2f, 10.34f), (Camera.main.orthographicSize, Camera.main.transform.position.x));
        Assert.True(cena.corpoMorto.activeSelf);

        // The player then walks out at 1.8 units a second past x 12, and the fade's "estado" 1 and
        // the "Cena2" request follow.
        Engine.Run(1.1f);
        Assert.Equal(1.8f, jogador.rigid.velocity.x);
        Engine.Run(9f);
        Assert.True(jogador.transform.position.x > 12f);
        Engine.Run(4f);
        Assert.Equal(1, GameObject.Find("Fade").GetComponent<Animator>().GetInteger("estado"));
        Assert.Equal("Cena2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Cena1_E_longe_do_ponto_de_agachar_nao_faz_nada_e_o_capitulo_segue_o_idioma()
    {
        // Language 0 shows the Portuguese card; E where the walk-in leaves the player neither
        // crouches nor starts the closing video.
        var cena = Cenario1(idioma: 0);
        var jogador = Object.FindObjectOfType<Controls>();
        Engine.Frame();
        Assert.True(cena.CapituloPt.activeSelf && !cena.CapituloEn.activeSelf);
        Engine.Run(26f);
        Cena.Apertar();
        Engine.Run(3f);
        Assert.True(jogador.podeAndar && !cena.encerramento.isPlaying);
    }
}
