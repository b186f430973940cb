/*
 * Tests the house scenes' scripts by building each room through Cena, pressing E or holding the
 * "Horizontal" axis while Engine.Frame and Engine.Run advance time, then asserting on positions,
 * flags, animator "Condição" numbers, the saved progress and the requested scene. Corredor,
 * Cozinha, QuartoDoBebe and Sala rebuild a room at a chosen saved progress, each starting from
 * Cena.Nova, so one test can walk several story phases in turn. MudarProgresso changes the phase
 * while a room is running.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CasaTestes
{
    /// <summary>
    /// Raises the progress trigger on the scene's GravaProgreção with the new value, then runs 0.06
    /// s so the change has been taken up before the caller asserts; later reads of Cena.Progresso
    /// show the new value.
    /// </summary>
    static void MudarProgresso(GameObject progresso, int valor)
    {
        var grava = progresso.GetComponent<GravaProgreção>();
        (grava.MudançaProgreção, grava.GatilhoProgreção) = (valor, true);
        Engine.Run(0.06f);
    }

    [Fact]
    public void Controle2_anda_interage_um_quadro_e_anima_pelo_progresso()
    {
        var progresso = Cena.Nova();
        var jogador = Cena.Jogador(progresso);
        // E pressed at time zero leaves PassarAInteração false; Cena.Interagir first waits past
        // 0.52 s, the delay before the player may interact.
        Cena.Apertar();
        Assert.False(Controle2.PassarAInteração);
        Cena.Interagir();
        // A direct call to interagir sets the flag on the next frame and the frame after clears
        // it, so it lasts exactly one frame.
        jogador.interagir();
        Engine.Frame();
        Assert.True(Controle2.PassarAInteração);
        Engine.Frame();
        Assert.False(Controle2.PassarAInteração);

        // One second at axis −1 should reach about x −3, i.e. 3 units a second, with body and
        // shadow flipped, footsteps playing and walk state 1 on both.
        Input.SetAxis("Horizontal", -1f);
        Engine.Run(1f);
        Assert.InRange(jogador.transform.position.x, -3.1f, -2.9f);
        Assert.True(jogador.sprite.flipX && jogador.spriteSombra.flipX && jogador.somPasso.isPlaying);
        Assert.Equal((1, 1), (Cena.Condição(jogador.animPlayer2), Cena.Condição(jogador.animSombra)));
        Input.SetAxis("Horizontal", 0f);
        Engine.Run(0.1f);
        Assert.Equal(0, Cena.Condição(jogador.animPlayer2));
        Assert.False(jogador.somPasso.isPlaying);
        // With pararSomPassos set, the on-screen right button walks back to x 0 unflipped and
        // silent.
        jogador.pararSomPassos = true;
        jogador.BotaoDir();
        Engine.Run(1f);
        Assert.InRange(jogador.transform.position.x, -0.1f, 0.1f);
        Assert.False(jogador.sprite.flipX || jogador.somPasso.isPlaying);
        // NãoPodeAndar alone blocks the held axis; the next step swaps it for PersonagemParado,
        // which also blocks and shows state 2.
        jogador.SoltarBotao();
        jogador.NãoPodeAndar = true;
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(0.5f);
        Assert.InRange(jogador.transform.position.x, -0.1f, 0.1f);
        (jogador.NãoPodeAndar, jogador.PersonagemParado) = (false, true);
        Engine.Run(0.5f);
        Assert.InRange(jogador.transform.position.x, -0.1f, 0.1f);
        Assert.Equal(2, Cena.Condição(jogador.animPlayer2));

        // From here the saved progress picks the state numbers: at 3 walking gives 3 (the axis is
        // still +1) and idle 4, at 7 idle gives 6, at 18 idle 8 and walking 9.
        jogador.PersonagemParado = false;
        MudarProgresso(progresso, 3);
        Assert.Equal(3, Cena.Condição(jogador.animPlayer2));
        Input.SetAxis("Horizontal", 0f);
        Engine.Run(0.06f);
        Assert.Equal(4, Cena.Condição(jogador.animPlayer2));
        MudarProgresso(progresso, 7);
        Assert.Equal(6, Cena.Condição(jogador.animPlayer2));
        MudarProgresso(progresso, 9);
        // At progress 9 with ControledeAnimação 2 the shadow shows 7 after 0.46 s and is back to 0
        // within another 0.1 s.
        jogador.ControledeAnimação = 2;
        Engine.Run(0.46f);
        Assert.Equal(7, Cena.Condição(jogador.animSombra));
        Engine.Run(0.1f);
        Assert.Equal(0, Cena.Condição(jogador.animSombra));
        MudarProgresso(progresso, 18);
        Assert.Equal(8, Cena.Condição(jogador.animPlayer2));
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(0.06f);
        Assert.Equal(9, Cena.Condição(jogador.animPlayer2));
    }

    // The corridor at the saved progress, the player at x 0 and the wife's door at x 5 to 6.
    static CorredorScropts Corredor(int progresso, int idioma = 0)
    {
        // Saved progress and language are in PlayerPrefs before the corridor script is created.
        var dados = Cena.Nova(progresso, idioma);
        var jogador = Cena.Jogador(dados).gameObject;
        var corredor = Cena.Script<CorredorScropts>(c =>
        {
            (c.ObjetoDeProgreção, c.Controle2objeto, c.ObjetoContorle2, c.Personagem) = (dados, jogador, jogador, Cena.Personagem);
            (c.Gismo1, c.Gismo2, c.HomemFonte, c.MulherFonte) = (Cena.Ponto(5f), Cena.Ponto(6f), new Font(), new Font());
            (c.Textoobjeto, c.ObjetoTirros) = (new GameObject("Texto"), new GameObject("Tiros"));
            // Set here already carrying a Text and an AudioSource, since Cena.Script fills
            // still-null GameObject fields only with bare objects.
            c.Textoobjeto.AddComponent<Text>();
            c.ObjetoTirros.AddComponent<AudioSource>();
        });
        Cena.AndarAte(jogador.transform, 5.5f);
        return corredor;
    }

    static string Falar(CorredorScropts corredor, int vezes)
    {
        // Each press goes through Cena.Interagir, so the first one waits out the opening 0.52 s
        // and every one adds 0.1 s of frames; the text shown after the last press is returned.
        for (int i = 0; i < vezes; i++) Cena.Interagir();
        return corredor.Texto.text;
    }

    [Fact]
    public void Corredor_mostra_as_falas_de_cada_fase_no_idioma_e_avanca_o_progresso()
    {
        // Phase 0: the first press shows the greeting and stops the player, camera animation at 1;
        // two presses later the last line shows, and one more clears the text, saves 1 and frees
        // both.
        var corredor = Corredor(0);
        Assert.Equal(" Meu Amor", Falar(corredor, 1));
        Assert.True(corredor.ScripControle2.PersonagemParado);
        Assert.Equal(1, Cena.Condição(corredor.CameraMovimento1));
        Assert.Equal("Por favor, não estou conseguindo sair da cama", Falar(corredor, 2));
        Assert.Equal("", Falar(corredor, 1));
        Assert.Equal(1, Cena.Progresso);
        Assert.False(corredor.ScripControle2.PersonagemParado);
        Assert.Equal(0, Cena.Condição(corredor.CameraMovimento1));

        // In English at phase 4 the fifth press shows "Please" and the sixth saves 5; phase 6 ends
        // its three lines without advancing.
        corredor = Corredor(4, idioma: 1);
        Assert.Equal("Glad you fed our daughter, baby", Falar(corredor, 1));
        Assert.Equal("Please", Falar(corredor, 4));
        Assert.Equal("", Falar(corredor, 1));
        Assert.Equal(5, Cena.Progresso);

        corredor = Corredor(6);
        Assert.Equal("Meus Remédios, cadê eles!", Falar(corredor, 3));
        Assert.Equal("", Falar(corredor, 1));
        Assert.Equal(6, Cena.Progresso);

        // Phase 10's dialogue ends at 11; at 11 the loop marker is on and the baby-room marker
        // off, and by 15 the loop marker is off.
        corredor = Corredor(10);
        Assert.Equal("Ela está dormindo muito tempo", Falar(corredor, 3));
        Falar(corredor, 1);
        Assert.Equal(11, Cena.Progresso);
        corredor = Corredor(11);
        Assert.True(corredor.GismoSalaLoop.activeSelf && !corredor.GismoSalaQaurtoDoBebe.activeSelf);
        Assert.False(Corredor(15).GismoSalaLoop.activeSelf);

        // Phase 16 switches speaker per line: the man's font with zero red, then the woman's font
        // in red.
        corredor = Corredor(16);
        Assert.False(corredor.GismoSalaQaurtoDoBebe.activeSelf);
        Assert.Equal("Vanessa, eu não acredito no que você fez", Falar(corredor, 1));
        Assert.True(corredor.Texto.font == corredor.HomemFonte && corredor.Texto.color.r == 0f);
        Falar(corredor, 1);
        Assert.True(corredor.Texto.font == corredor.MulherFonte && corredor.Texto.color.r > 0.8f);
        Falar(corredor, 2);
        Assert.Equal(16, Cena.Progresso);
        // The fifth press saves 17; four more show the last line, start the shots and save 18.
        Falar(corredor, 1);
        Assert.Equal(17, Cena.Progresso);
        Assert.Equal("NÃO! ...", Falar(corredor, 4));
        Assert.True(corredor.SomTirros.isPlaying);
        Assert.Equal(18, Cena.Progresso);
        // The request for scene 3 comes between 6.8 and 7.0 s later; CenaPedida is still −1 before
        // that.
        Engine.Run(6.8f);
        Assert.Equal(-1, Cena.CenaPedida);
        Engine.Run(0.2f);
        Assert.Equal(3, Cena.CenaPedida);
        corredor = Corredor(19);
        Assert.True(corredor.GismoMulher.activeSelf && corredor.FaixaPolicia.activeSelf);
    }

    [Fact]
    public void Corredor_nao_mostra_nada_longe_da_porta_nas_fases_2_e_3_e_depois_de_18()
    {
        var corredor = Corredor(0);
        // Walked back to x 0, away from the door, E shows nothing at phase 0.
        Cena.AndarAte(corredor.ScripControle2.transform, 0f);
        Assert.Equal("", Falar(corredor, 1));
        // Phases 2, 3 and 18 show nothing even at the door, and the dialogue counter stays 0.
        foreach (var progresso in new[] { 2, 3, 18 })
        {
            corredor = Corredor(progresso);
            Assert.True(string.IsNullOrEmpty(Falar(corredor, 1)));
            Assert.Equal(0, corredor.NumeroDialogo);
        }
        corredor = Corredor(3);
        // Raising phase 3 to 4 while the room runs is enough for the next press to start phase 4's
        // dialogue without rebuilding the corridor.
        MudarProgresso(corredor.ObjetoDeProgreção, 4);
        Assert.Equal(" Que bom que você alimentou nossa filha, meu bem", Falar(corredor, 1));
    }

    // The kitchen at the saved progress: the switch at x 2, the bottle at 4, the medicines at 6.
    static CosinhaScript Cozinha(int progresso, float x)
    {
        var dados = Cena.Nova(progresso);
        // The player starts at the given x, so a test can stand on the switch, bottle or medicines
        // without walking.
        Cena.Jogador(dados, x);
        return Cena.Script<CosinhaScript>(c =>
        {
            (c.ObjetoDeProgreção, c.Personagem, c.GismoInterropitor) = (dados, Cena.Personagem, Cena.Ponto(2f));
            (c.GismoLeite, c.GismoLeite2, c.GismoRemedio1, c.GismoRemedio2) = (Cena.Ponto(4f), Cena.Ponto(4f), Cena.Ponto(6f), Cena.Ponto(6f));
        });
    }

    [Fact]
    public void Cozinha_luz_objetos_e_progresso_em_cada_fase()
    {
        var cozinha = Cozinha(0, 0f);
        Engine.Frame();
        Assert.Equal(0.85f, cozinha.LuzGlobal.intensity);
        Assert.True(cozinha.Mamadeira.activeSelf && cozinha.Antidepressivo.activeSelf && cozinha.Remedios.activeSelf);

        cozinha = Cozinha(1, 0f);
        // At phase 1, E away from the switch darkens the light to 0.18; E on the switch at x 2
        // brings back 0.85 and saves 2.
        Cena.Interagir();
        Assert.Equal(0.18f, cozinha.LuzGlobal.intensity);
        Cena.AndarAte(Object.FindObjectOfType<Controle2>().transform, 2f);
        Cena.Interagir();
        Assert.Equal(0.85f, cozinha.LuzGlobal.intensity);
        Assert.Equal(2, Cena.Progresso);
        // Moving to phase 8 while running darkens the room and shows the body at once.
        MudarProgresso(cozinha.ObjetoDeProgreção, 8);
        Assert.True(cozinha.LuzGlobal.intensity == 0.18f && cozinha.CorpoMorto.activeSelf);
        Assert.Equal(8, Cena.Progresso);

        // At phase 2, E on the bottle saves 3, and at phase 3 the bottle is gone.
        Cozinha(2, 4f);
        Cena.Interagir();
        Assert.Equal(3, Cena.Progresso);
        cozinha = Cozinha(3, 0f);
        Engine.Frame();
        Assert.False(cozinha.Mamadeira.activeSelf);

        // At phase 5 on the medicines the light animator is in state 1 after 0.06 s, and E saves
        // 6.
        cozinha = Cozinha(5, 6f);
        Engine.Run(0.06f);
        Assert.Equal(1, Cena.Condição(cozinha.AnimaçãoLuz));
        Cena.Interagir();
        Assert.Equal(6, Cena.Progresso);

        // Phase 8 starts dark with the body; E at the switch restores the light, hides the body
        // and saves 9, and at 9 E on the medicines saves 10.
        cozinha = Cozinha(8, 2f);
        Engine.Frame();
        Assert.True(cozinha.LuzGlobal.intensity == 0.18f && cozinha.CorpoMorto.activeSelf);
        Cena.Interagir();
        Assert.True(cozinha.LuzGlobal.intensity == 0.85f && !cozinha.CorpoMorto.activeSelf);
        Assert.Equal(9, Cena.Progresso);
        Cozinha(9, 6f);
        Cena.Interagir();
        Assert.Equal(10, Cena.Progresso);

        cozinha = Cozinha(16, 0f);
        Engine.Frame();
        Assert.True(cozinha.PortaAbrindo.activeSelf && !cozinha.ColisorPorta.activeSelf);
    }

    static QuartoDoBebeScript QuartoDoBebe(int progresso)
    {
        var dados = Cena.Nova(progresso);
        // The player stands on the crib point at x 3.
        var jogador = Cena.Jogador(dados, 3f).gameObject;
        return Cena.Script<QuartoDoBebeScript>(q =>
        {
            (q.ObjetoDeProgreção, q.Controle2Objeto, q.Personagem, q.Gismobebe) = (dados, jogador, Cena.Personagem, Cena.Ponto(3f));
            q.ObjetoVozBebe = new GameObject("VozBebe");
            q.ObjetoVozBebe.AddComponent<AudioSource>();
        });
    }

    [Fact]
    public void Quarto_do_bebe_mamadeira_segura_o_jogador_6_s_e_a_fase_16_esvazia_o_berco()
    {
        var quarto = QuartoDoBebe(3);
        var jogador = Object.FindObjectOfType<Controle2>();
        // At phase 3 the baby cries by 0.52 s, the corridor exit is on and the kitchen exit off.
        Engine.Run(0.52f);
        Assert.True(quarto.Vozbebe.isPlaying && quarto.IrCorredorColissor.activeSelf && !quarto.IrCosinhaColissor.activeSelf);
        // E starts the feeding: for 5.9 s with the axis held right the player stays at x 3 in
        // state 5, locked by NãoPodeAndar with TravadeMovimentação 0, and progress is still 3.
        Cena.Apertar();
        Assert.True(QuartoDoBebeScript.DandoMamadeira);
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(5.9f);
        Assert.Equal(5, Cena.Condição(jogador.animPlayer2));
        Assert.True(jogador.NãoPodeAndar && jogador.TravadeMovimentação == 0);
        Assert.InRange(jogador.transform.position.x, 2.9f, 3.1f);
        Assert.Equal(3, Cena.Progresso);
        // Between 5.9 and 6.1 s after E the feeding ends and 4 is saved, and the held axis carries
        // the player past x 3.5 within 0.5 s.
        Engine.Run(0.2f);
        Assert.Equal(4, Cena.Progresso);
        Engine.Run(0.5f);
        Assert.True(jogador.transform.position.x > 3.5f);

        // At phase 16 the crying and the corridor exit are off, and the kitchen exit and the empty
        // crib are on.
        quarto = QuartoDoBebe(16);
        Engine.Frame();
        Assert.False(quarto.Vozbebe.isPlaying || quarto.IrCorredorColissor.activeSelf);
        Assert.True(quarto.IrCosinhaColissor.activeSelf && quarto.SemBebe.activeSelf);
    }

    static SalaScript Sala(int progresso, int idioma = 0)
    {
        var dados = Cena.Nova(progresso, idioma);
        var jogador = Cena.Jogador(dados, 2f);
        var sala = Cena.Script<SalaScript>(s =>
        {
            (s.ObjetoDeProgreção, s.Controle2objeto, s.Controle2corredor, s.Personagem) = (dados, jogador.gameObject, jogador, Cena.Personagem);
            (s.GismoCelular, s.GismoCelular2, s.ObjetoRádio) = (Cena.Ponto(2f), Cena.Ponto(2f), new GameObject("Rádio"));
            s.ObjetoRádio.AddComponent<AudioSource>();
        });
        // One frame runs before returning, so the checks see the room after its first update.
        Engine.Frame();
        return sala;
    }

    [Fact]
    public void Sala_radio_mensagem_do_celular_monstro_e_portas()
    {
        Assert.True(Sala(1).Rádio.isPlaying);
        Assert.False(Sala(2).Rádio.isPlaying);

        // In English at phase 6 the phone light is on; E saves 7, and the phone picture with its
        // first line appears between 2.8 and 3.0 s later.
        var sala = Sala(6, idioma: 1);
        Assert.True(sala.LuzCelular.activeSelf);
        Cena.Interagir();
        Assert.Equal(7, Cena.Progresso);
        Engine.Run(2.8f);
        Assert.False(sala.ImagemCelular.activeSelf);
        Engine.Run(0.2f);
        Assert.True(sala.ImagemCelular.activeSelf);
        Assert.Equal(" My love, the hole you made in my chest ...", sala.Texto.text);
        // Each E shows the next line; the third press after the picture appeared closes it and
        // saves 8.
        Cena.Interagir();
        Assert.Equal("It hurts, it hurts a lot ...", sala.Texto.text);
        Cena.Interagir();
        Cena.Interagir();
        Assert.False(sala.ImagemCelular.activeSelf);
        Assert.Equal(8, Cena.Progresso);

        // Phase 13 shows the monster, hides the radio, plays shots and dims the light to 0.4;
        // phase 18 opens the doors and turns off the scenery collider.
        sala = Sala(13);
        Assert.True(sala.Mostro.activeSelf && !sala.RadioSprite.activeSelf && sala.SomTirros.isPlaying);
        Assert.Equal(0.4f, sala.LuzGlobal.intensity);
        sala = Sala(18);
        Assert.True(sala.PortasAberta.activeSelf && !sala.ObjetoColisorCenario.activeSelf);
    }

    [Fact]
    public void Portas_com_E_e_de_gatilho_pedem_a_sua_cena()
    {
        var jogador = Cena.Jogador(Cena.Nova(), 0f);
        // A PortaComInput at x 3 leading to scene 6: E from x 0 asks for nothing, E at x 3 asks
        // for 6 and locks the player.
        var porta = Cena.Script<PortaComInput>(p => (p.Controle2Personagem, p.Gismo2, p.layerdochao_Personagem, p.NumeroDaCena2) = (jogador.gameObject, Cena.Ponto(3.5f), Cena.Personagem, 6));
        porta.transform.position = new Vector3(3f, 0f);
        Cena.Interagir();
        Assert.Equal(-1, Cena.CenaPedida);
        Cena.AndarAte(jogador.transform, 3f);
        Cena.Interagir();
        Assert.Equal(6, Cena.CenaPedida);
        Assert.True(jogador.NãoPodeAndar);

        jogador = Cena.Jogador(Cena.Nova(), 0f);
        // A trigger at x 3 leading to scene 5: an untagged body overlapping it asks for nothing,
        // while the player reaching x 2 asks for 5 and is locked.
        var gatilho = Cena.Script<scr_testeCozinha>(g => (g.Controle2Script, g.NumeroDaCena) = (jogador, 5));
        gatilho.transform.position = new Vector3(3f, 0f);
        gatilho.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        Cena.Corpo("Caixa", 3f).tag = "Untagged";
        Engine.Frame();
        Assert.Equal(-1, Cena.CenaPedida);
        Cena.AndarAte(jogador.transform, 2f);
        Assert.Equal(5, Cena.CenaPedida);
        Assert.True(jogador.NãoPodeAndar);
    }

    static Controle2 Chegar(int anterior, int nova)
    {
        var jogador = Cena.Jogador(Cena.Nova(), 1f);
        // The scene just left is stored before the arrival controller exists, so its first frame
        // can read it.
        PlayerPrefs.SetInt("NumeroDaCenaAtual", anterior);
        var controlador = Cena.Script<ControladorDaCena>(c => (c.NovoNumeroDaCena, c.Personagem, c.FlipaPersonagem, c.FlipaSombra) = (nova, jogador.transform, jogador.sprite, jogador.spriteSombra));
        // After one frame the loading screen is up, both numbers are held and the saved number is
        // already the new one; the next frame takes the screen down.
        Engine.Frame();
        Assert.True(controlador.TelaCarregamento.activeSelf);
        Assert.Equal((anterior, nova, nova), (controlador.NumeroDaCenaAnterior, controlador.NumeroDaCenaAtual, PlayerPrefs.GetInt("NumeroDaCenaAtual")));
        Engine.Frame();
        Assert.False(controlador.TelaCarregamento.activeSelf);
        return jogador;
    }

    [Fact]
    public void Chegada_na_cena_grava_o_numero_e_posiciona_o_jogador()
    {
        // From 5 into 2 the player goes to a fixed point facing left, body and shadow; from 2 into
        // 4 to another point facing right; from 3 into 5 it keeps x 1.
        var jogador = Chegar(5, 2);
        Assert.Equal(new Vector3(26.49f, -0.8732777f, 10f), jogador.transform.position);
        Assert.True(jogador.sprite.flipX && jogador.spriteSombra.flipX);
        jogador = Chegar(2, 4);
        Assert.Equal(new Vector3(-4.019f, -0.6022594f, 0f), jogador.transform.position);
        Assert.False(jogador.sprite.flipX);
        Assert.Equal(1f, Chegar(3, 5).transform.position.x);

        // Within 0.04 s the controller holds previous 2 and current 4; setting NumerodaCena to 6
        // reaches the static field, the controller (4, 6) and PlayerPrefs in one frame.
        Cena.Nova();
        PlayerPrefs.SetInt("NumeroDaCenaAtual", 2);
        var numero = Cena.Script<NumeroDaCena>(n => n.NumerodaCena = 4);
        var controle = Cena.Script<CenaControleTeste>();
        Engine.Run(0.04f);
        Assert.Equal((2, 4), (controle.NumeroDaCenaAnterior2, controle.NumeroDaCenaAtual2));
        numero.NumerodaCena = 6;
        Engine.Frame();
        Assert.Equal((6, 4, 6), (NumeroDaCena.ParaPassarNumerodaCena, controle.NumeroDaCenaAnterior2, controle.NumeroDaCenaAtual2));
        Assert.Equal(6, PlayerPrefs.GetInt("NumeroDaCenaAtual"));
    }

    [Fact]
    public void Sala_inicial_segura_o_jogador_7_s_e_o_video_de_abertura_dura_7_s()
    {
        // For 6.9 s the player stays at x 0 with the axis held while the opening video plays over
        // the black screen; by 7.5 s it walks and both are off.
        var jogador = Cena.Jogador(Cena.Nova(), 0f);
        Cena.Script<SalaInicial>(s => s.ObjetoControle2 = jogador.gameObject);
        var videos = Cena.Script<VideosScrip>();
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(6.9f);
        Assert.Equal(0f, jogador.transform.position.x);
        Assert.True(videos.aberturaCena2.isPlaying && videos.TelaPreta.activeSelf);
        Engine.Run(0.6f);
        Assert.True(jogador.transform.position.x > 0.5f);
        Assert.False(videos.aberturaCena2.isPlaying || videos.TelaPreta.activeSelf);
    }
}
