/*
 * Plays three scenes end to end: the looping corridor with its door, key and exit; the woman's
 * room with the gun film and the shots; and the final scene that ends in a request for scene 0.
 * Each test builds its objects with Cena, advances time with Engine.Frame or Engine.Run, and
 * asserts on animator conditions, active flags, positions and the stored progress. Each assert
 * relies on the state that the earlier walks, presses and waits left behind, so steps can't be
 * reordered or their waits shortened alone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FimTestes
{
    [Fact]
    public void Quarto_loop_travessias_porta_fases_chave_e_saida()
    {
        // Progress starts at 10 and each stage below adds one: teddy 11, door 12, two post-door
        // round trips 13 and 14, a third 15, and the key 16.
        var dados = Cena.Nova(10);
        var jogador = Cena.Jogador(dados, 0f);
        // MinimoX is the camera's left limit. It is checked after the first frame and again after
        // the loop moves the scenery.
        var camera = Cena.Script<Camera2>(c => c.alvo = jogador.transform);
        // The points sit at GismoUrsinho -2, GismoChave 2, GismoLoop2 4, GismoPortaLoop 6 and
        // GismoLoop1 8. Cena.AndarAte walks the player between them.
        var loop = Cena.Script<ScriptLoop>(l =>
        {
            (l.ObjetoDeProgreção, l.ObjetoControle, l.ObjetoCamera, l.Personagem) = (dados, jogador.gameObject, camera.gameObject, Cena.Personagem);
            (l.GismoUrsinho, l.GismoChave, l.GismoLoop2, l.GismoPortaLoop, l.GismoLoop1) = (Cena.Ponto(-2f), Cena.Ponto(2f), Cena.Ponto(4f), Cena.Ponto(6f), Cena.Ponto(8f));
        });
        // One frame runs before any assert, so the starting light of 0.7 and the camera limit of
        // -1.18 are in place.
        Engine.Frame();
        Assert.Equal((0.7f, -1.18f), (loop.LuzGlobal.intensity, camera.MinimoX));
        Assert.True(loop.Feto0.activeSelf && loop.Quadros.activeSelf && !loop.Portaimagem.activeSelf);
        // Reaching GismoUrsinho raises progress to 11, sets the UrsinhoAnimação condition to 1 and
        // dims the light from 0.7 to 0.65.
        Cena.AndarAte(jogador.transform, -2f);
        Assert.Equal(11, Cena.Progresso);
        Assert.Equal(1, Cena.Condição(loop.UrsinhoAnimação));
        Assert.Equal(0.65f, loop.LuzGlobal.intensity);

        // The first visit to GismoLoop2 counts loop 1, moves Cenarioloop1 to x 69.82 and the door
        // to 34.91.
        Cena.AndarAte(jogador.transform, 4f);
        Assert.Equal((1, 69.82f, 34.91f), (loop.Contador, loop.Cenarioloop1.position.x, loop.Porta.position.x));
        // The camera limit grows by the door's new x plus 13.07: -1.18 + 34.91 + 13.07 = 46.80,
        // compared to 3 decimals.
        Assert.Equal(-1.18f + 34.91f + 13.07f, camera.MinimoX, 3);
        Assert.True(loop.Portaimagem.activeSelf);
        Cena.AndarAte(jogador.transform, 6f);
        // Pressing at the door plays player condition 7 and the lock sound within 0.06 s, and
        // progress becomes 12. The sound has stopped 0.7 s later.
        Cena.Apertar();
        Engine.Run(0.06f);
        Assert.Equal(7, Cena.Condição(jogador.animPlayer2));
        Assert.True(loop.EfeitoLockSom.isPlaying);
        Assert.Equal(12, Cena.Progresso);
        Engine.Run(0.7f);
        Assert.False(loop.EfeitoLockSom.isPlaying);
        Assert.Equal((0.6f, true), (loop.LuzGlobal.intensity, loop.Feto1.activeSelf));

        // Each crossing after the door adds one to ContadorDepoisDaPorta. Progress and light step
        // only on the returns to x 4, at counts 2, 4 and 6.
        Cena.AndarAte(jogador.transform, 8f);
        Assert.Equal((2, 1, 69.82f), (loop.Contador, loop.ContadorDepoisDaPorta, loop.Cenarioloop2.position.x));
        Assert.True(!loop.Quadros.activeSelf && loop.Mancha2.activeSelf);
        Cena.AndarAte(jogador.transform, 4f);
        Assert.Equal(13, Cena.Progresso);
        Assert.Equal((0.5f, true), (loop.LuzGlobal.intensity, loop.Feto2.activeSelf));
        Cena.AndarAte(jogador.transform, 8f);
        Cena.AndarAte(jogador.transform, 4f);
        Engine.Run(0.1f);
        Assert.Equal((4, 14), (loop.ContadorDepoisDaPorta, Cena.Progresso));
        Assert.Equal((0.4f, true), (loop.LuzGlobal.intensity, loop.Feto3.activeSelf));
        Cena.AndarAte(jogador.transform, 8f);
        Cena.AndarAte(jogador.transform, 4f);
        Engine.Run(0.1f);
        Assert.Equal((6, 15), (loop.ContadorDepoisDaPorta, Cena.Progresso));
        // The light falls 0.7, 0.65, 0.6, 0.5, 0.4, then 0.25. At count 6 FetoFinal and the key
        // appear together.
        Assert.Equal(0.25f, loop.LuzGlobal.intensity);
        Assert.True(loop.FetoFinal.activeSelf && loop.Chave.activeSelf);

        // The key is taken by a press at GismoChave (x 2), which gives progress 16 and the same
        // condition 7 as the door.
        Cena.AndarAte(jogador.transform, 2f);
        Cena.Apertar();
        Engine.Run(0.06f);
        Assert.Equal(16, Cena.Progresso);
        Assert.Equal(7, Cena.Condição(jogador.animPlayer2));
        Cena.AndarAte(jogador.transform, 6f);
        // Standing at the door requests no scene, since CenaPedida stays -1. Only the press
        // changes it to 6.
        Assert.Equal(-1, Cena.CenaPedida);
        Cena.Apertar();
        Assert.Equal(6, Cena.CenaPedida);
    }

    /// <summary>
    /// Builds the woman's room at a given progress. The dead-body script's ObjetoDesativa is the
    /// woman object. TelaPretaFilme starts inactive, so a later active check shows the script
    /// turned it on.
    /// </summary>
    static (ScriptMorto, MulherScript) QuartoMulher(int progresso)
    {
        var dados = Cena.Nova(progresso);
        var mulher = Cena.Script<MulherScript>(m => (m.ObjetoDeProgreção, m.TelaPretaFilme) = (dados, new GameObject("TelaPreta")));
        mulher.TelaPretaFilme.SetActive(false);
        var morto = Cena.Script<ScriptMorto>(m => (m.ObjetoDesativa, m.ObjetoSom) = (mulher.gameObject, new GameObject("Som")));
        morto.ObjetoSom.AddComponent<AudioSource>();
        return (morto, mulher);
    }

    [Fact]
    public void Quarto_da_mulher_filme_da_arma_tiros_e_quarto_aceso()
    {
        // Progress 18 starts the gun film. After 1 s the gun condition is 0 and the film object
        // sits at scale 5, x 41.84.
        var (morto, mulher) = QuartoMulher(18);
        var arma = morto.AnimaçãoMortoArma;
        Engine.Run(1f);
        Assert.Equal((0, 5f, 41.84f), (Cena.Condição(arma), morto.ObjetoMortoFilme.transform.localScale.x, morto.ObjetoMortoFilme.transform.position.x));
        // After a press, 5.1 s bring the film object to scale 1 at (12.52, 0.5). The gun condition
        // then steps to 1 after 3 s and to 2 after 4 s more.
        Cena.Apertar();
        Engine.Run(5.1f);
        Assert.Equal((1f, 12.52f, 0.5f), (morto.ObjetoMortoFilme.transform.localScale.x, morto.ObjetoMortoFilme.transform.position.x, morto.ObjetoMortoFilme.transform.position.y));
        Engine.Run(3f);
        Assert.Equal(1, Cena.Condição(arma));
        Engine.Run(4f);
        Assert.Equal((2, 0), (Cena.Condição(arma), morto.ContadorMorto));

        // A second press sets condition 5 at once. Condition 6 and the shot sound follow 0.2 s
        // later.
        Cena.Apertar();
        Assert.Equal(5, Cena.Condição(arma));
        Engine.Run(0.2f);
        Assert.Equal(6, Cena.Condição(arma));
        Assert.True(morto.AudioSourceSom.isPlaying);
        // After 6.24 s the black screen covers the switch to the lit room. 0.1 s later it is gone
        // and progress is 19.
        Engine.Run(6.24f);
        Assert.True(mulher.TelaPretaFilme.activeSelf && mulher.ObjectCenario.activeSelf && mulher.ObjectPessoa.activeSelf && mulher.ObjectLuz.activeSelf);
        Assert.False(mulher.ObjectPessoaMorto.activeSelf);
        Engine.Run(0.1f);
        Assert.False(mulher.TelaPretaFilme.activeSelf);
        Assert.Equal(19, Cena.Progresso);
        // Five more presses leave the gun at condition 3 and turn on AtivarContador.
        for (int i = 0; i < 5; i++) Cena.Apertar();
        Engine.Run(0.3f);
        Assert.Equal(3, Cena.Condição(arma));
        Assert.True(mulher.AtivarContador);

        (_, mulher) = QuartoMulher(19);
        // A room built at progress 19 skips the film and shows the lit room after one frame.
        Engine.Frame();
        Assert.True(mulher.ObjectCenario.activeSelf && mulher.ObjectLuz.activeSelf && !mulher.ObjectPessoaMorto.activeSelf);
    }

    [Fact]
    public void Cena_final_porta_camera_segundo_personagem_e_telefone_ate_o_menu()
    {
        // Language 1 selects the English line that is checked after the phone interaction.
        var dados = Cena.Nova(19, idioma: 1);
        var jogador = Cena.Jogador(dados, 0f);
        var corpo2 = Cena.Corpo("Personagem2", -5f);
        var jogador2 = corpo2.AddComponent<Contole3>();
        (jogador2.animPlayer, jogador2.sprite) = (corpo2.AddComponent<Animator>(), corpo2.AddComponent<SpriteRenderer>());
        var fim = Cena.Script<CenaFinalScript>(f =>
        {
            (f.ObjetoDeProgreção, f.Personagem, f.Gismo1, f.Gismo2, f.GismoCelular) = (dados, Cena.Personagem, Cena.Ponto(3f), Cena.Ponto(4f), Cena.Ponto(0f, 3f));
            (f.ObjetoInput, f.Controle2Personagem, f.ObjetoPersonagem1) = (jogador.gameObject, jogador.gameObject, jogador.gameObject);
            (f.ObjetoInputContorle3, f.ObjetoPersonagem2, f.Textoobjeto, f.ObjetoSomFinal) = (corpo2, corpo2, new GameObject("Texto"), new GameObject("SomFinal"));
            f.Textoobjeto.AddComponent<Text>();
            f.ObjetoSomFinal.AddComponent<AudioSource>();
        });
        // GismoCelular moves from (0, 3) onto the player at x 0, so Cena.Interagir reaches the
        // phone. Neither the timer nor the second character starts yet.
        fim.GismoCelular.position = new Vector3(0f, 0f);
        Cena.Interagir();
        Assert.Equal(" Protect our daughter from this demon", fim.Texto.text);
        Assert.False(fim.AtivaTime || corpo2.activeSelf);

        // x 3.5 lies between Gismo1 (3) and Gismo2 (4). A press there locks the player in
        // condition 10 and flips the shadow to (-0.28, -0.75).
        Cena.AndarAte(jogador.transform, 3.5f);
        Cena.Apertar();
        Engine.Run(0.06f);
        Assert.Equal(10, Cena.Condição(jogador.animPlayer2));
        Assert.True(jogador.NãoPodeAndar && jogador.spriteSombra.flipY);
        Assert.Equal((-0.28f, -0.75f), (fim.SombraTransform.position.x, fim.SombraTransform.position.y));
        // The camera pans left: below 0 after 1.5 s and below -7 after 4.8 s. After 0.2 s more,
        // the camera, the first player and Portão switch off, and the second character and
        // ObjetoFilto2 switch on.
        Engine.Run(1.5f);
        Assert.True(fim.CameraTransform.position.x < 0f);
        Engine.Run(3.3f);
        Assert.True(fim.CameraTransform.position.x < -7f && jogador.gameObject.activeSelf && fim.Portão.activeSelf);
        Engine.Run(0.2f);
        Assert.False(fim.ObjetoCamera.activeSelf || jogador.gameObject.activeSelf || fim.Portão.activeSelf);
        Assert.True(corpo2.activeSelf && fim.ObjetoFilto2.activeSelf);

        Input.SetAxis("Horizontal", 1f);
        // Right is held for up to 200 frames until TravaAnimação locks. The character then stops
        // near x -0.5 and stays there through condition 6, even with input still held.
        for (int i = 0; i < 200 && !jogador2.TravaAnimação; i++) Engine.Frame();
        Assert.Equal((0, 0), (jogador2.podeAndar, jogador2.animacaoAtual));
        float parado = corpo2.transform.position.x;
        Assert.InRange(parado, -0.6f, -0.4f);
        Engine.Run(1.04f);
        Assert.Equal((6, parado), (Cena.Condição(jogador2.animPlayer), corpo2.transform.position.x));
        // The phone text shows 2 s later and is hidden 5 s after that, when Celular_caindo's
        // Celular parameter is 1.
        Engine.Run(2f);
        Assert.True(fim.ObjetoTelefoneTexto.activeSelf);
        Engine.Run(5f);
        Assert.False(fim.ObjetoTelefoneTexto.activeSelf);
        Assert.Equal(1, fim.Celular_caindo.GetInteger("Celular"));
        Engine.Run(0.6f);
        Assert.Equal(7, Cena.Condição(jogador2.animPlayer));
        Engine.Run(1f);
        Assert.True(fim.TelaPreta.activeSelf);
        Engine.Run(2f);
        Assert.True(fim.SomFinal.isPlaying);
        Engine.Run(6.9f);
        // CenaPedida stays -1 through 6.9 s of the final sound and becomes 0 within the next 0.1
        // s.
        Assert.Equal(-1, Cena.CenaPedida);
        Engine.Run(0.1f);
        Assert.Equal(0, Cena.CenaPedida);
    }
}
