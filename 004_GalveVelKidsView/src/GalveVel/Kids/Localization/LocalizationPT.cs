/*
 * Registers the Portuguese text and resource identifiers for the game in a shared GameDictionary.
 * The constructor only passes the dictionary to LocalizationStore, and all entries are added when
 * the LoadResources override is called, so nothing is registered before that call. The entries are
 * built as one fluent chain. It selects the Portuguese culture first, adds culture-wide keys, and
 * then switches through named contexts. Within those contexts the same key is registered once per
 * context with different content.
 */
using GalveVel.Core.Localization;
using System;

namespace GalveVel.Kids.Localization
{
    /// <summary>
    /// Holds no state of its own; everything it writes goes into the Dictionary inherited from
    /// LocalizationStore, so the dictionary instance given at construction is the one that ends up
    /// filled.
    /// </summary>
    public class LocalizationPT:LocalizationStore
    {
        #region Constructors

        /// <summary>
        /// Keeps nothing locally; the dictionary is only handed to the base constructor, and
        /// LoadResources must still be called before any Portuguese entry exists in it.
        /// </summary>
        public LocalizationPT(GameDictionary dictionary) : base(dictionary)
        {
        }

        #endregion

        #region LocalizationStore Implementation

        /// <summary>
        /// Builds all entries in a single expression with no branches or loops, so every call adds
        /// the same fixed set. Calling it twice repeats every AddResource call on the same
        /// dictionary.
        /// </summary>
        public override void LoadResources()
        {
            // The chain's order matters. InCulture comes first so every later entry is placed
            // under GameLanguage.Portuguese. Each InContext call then governs the AddResource
            // calls that follow it until the next InContext. For example, "203_Message" is added
            // five times, once after each of SEQUENCES.21 through SEQUENCES.25, with a different
            // sentence each time. The LK.Numeri entries 0 to 20 receive values in a running
            // sequence from 88_POR to 108_POR, and LK.Lettere 0 to 25 receive 177A_POR to
            // 177Z_POR. In the APE contexts, each context adds one letter image and six button
            // strings. Some button strings hold only an image reference, while others add a word
            // and an identifier after commas. In WRDSRCH.11, the 64 comma-separated matrix letters
            // form an 8 by 8 grid. Its first row is PRAIAOMU, which holds PRAIA. In the CRUCI
            // contexts, '0' marks empty cells in twelve 12-character rows. In CRUCI.11, column one
            // read down from the second row spells CABELOS.
            this.Dictionary
            .InCulture(GameLanguage.Portuguese)
                .AddResource("GameLoadingMessage1", "A carregar, aguarde por favor")
                .AddResource("GameLoadingMessage2", "A carregar...")
                .AddResource("MuteButtonText", "Sem som")
                .AddResource("RepeatButtonText", "Repetir")
                .AddResource("HelloMessage", "Ciao!")
                .AddResource("DivideChar", "÷")
                .AddResource("MultyplyChar", "×")
                .AddResource("CarouselDescription_ABC", "Wee Kids ABC Word Games è um jogo didático de palavras para crianças exclusivo")
                .AddResource("CarouselDescription_Compilation1", "Com Wee Kids Compilation o jogo é sem fim! BOM DIVERTIMENTO!")
                .AddResource("CarouselDescription_Compilation2", "Com Wee Kids Compilation o jogo é sem fim! BOM DIVERTIMENTO!")
                .AddResource("CarouselDescription_Deluxe", "Wee Kids Deluxe é uma coleção completa de Apps dedicadas as crianças!")
                .AddResource("CarouselDescription_DrawColor", "Wee Kids Draw&Color: jogo educativo verdadeiramente divertido!")
                .AddResource("CarouselDescription_Fun", "Se gosta tanto de Stickers como de Puzzles... experimente então Wee Kids Fun!")
                .AddResource("CarouselDescription_Game", "Outra app por Brightleaf Studio... Jogos educativos para crianças!")
                .AddResource("CarouselDescription_Math", "Wee Kids Math é um jogo didático para crianças verdadeiramente divertido!")
                .AddResource("CarouselDescription_Mazes", "Wee Kids Mazes é um jogo didático simplesmente super-divertido!")
                .AddResource("CarouselDescription_Memory", "Wee Kids Match for 2 é o mais clássico dos jogos e é sempre divertido!")
                .AddResource("CarouselDescription_MathPath", "Wee Kids Math Path: Treinar e amelhorar nunca foi assim... divertido!")
                .AddResource("CarouselDescription_Puzzle", "Wee Kids Puzzle é um jogo clássico e sempre estimulante!")
                .AddResource("CarouselDescription_Shapes", "Wee Kids Shapes é um jogo didático para crianças simpatico e divertido!")
                .AddResource("CarouselDescription_Stickers", "Wee Kids Stickers é um jogo didático sempre divertido!")
                .AddResource("CarouselDescription_Sudoku", "Wee Kids Sudoku é um jogo didático verdadeiramente divertido!")
                .AddResource("CarouselDescription_WordSearch", "Wee Kids Wordsearch è um jogo didático para crianças entusiasmante!")
				.AddResource("CarouselDescription_GuessWho", "Guess!? Who I am: desenvolver habilidades de observação, lógica e velocidade mental!")
				.AddResource("CarouselDescription_MonstersMixer", "Monsters Mixer: Crie o seu monstro com esta App criativa super divertida!")
				.AddResource("CarouselDescription_BuildABear", "Desbloqueia todos os teus amigos peludos Build-A-Bear favoritos que compras na loja e vê-os a ganharem vida.")
                .AddResource("CiaoGiochiamoInsieme","14_POR")
                .AddResource("CompletaConIlSimboloEsatto","PRT_362")
                .AddResource("CompletaLaSequenza","PRT_375")
                .AddResource("CompletaLeCaselle","15_POR")
                .AddResource("ContiamoInsieme","16_POR")
                .AddResource("MaggioreDi","PRT_363")
                .AddResource("MinoreDi","PRT_364")
                .AddResource("UgualeA","PRT_365")
                .AddResource("GiochiamoConLeAddizioni","25_POR")
                .AddResource("GiochiamoConLeSottrazioni","26_POR")
                .AddResource("OrdinaINumeriDa0A20","35_POR")
                .AddResource("OsservaBene","36_POR")
                .AddResource("ProntiPartenzaVia","41_POR")
                .AddResource("ProvaAncora","42_POR")
                .AddResource("TrovaIlNumero","36_POR")
                .AddResource("TrovaLeCoppie","68_POR")
                .AddResource("Meno","PRT_368")
                .AddResource("Piu","PRT_367")
                .AddResource("Uguale","PRT_371")
				.AddResource("IndovinaLaParola","PRT_361")
				.AddResource(LK.Numeri[0], "88_POR")
				.AddResource(LK.Numeri[1], "89_POR")
				.AddResource(LK.Numeri[2], "90_POR")
				.AddResource(LK.Numeri[3], "91_POR")
				.AddResource(LK.Numeri[4], "92_POR")
				.AddResource(LK.Numeri[5], "93_POR")
				.AddResource(LK.Numeri[6], "94_POR")
				.AddResource(LK.Numeri[7], "95_POR")
				.AddResource(LK.Numeri[8], "96_POR")
				.AddResource(LK.Numeri[9], "97_POR")
				.AddResource(LK.Numeri[10], "98_POR")
				.AddResource(LK.Numeri[11], "99_POR")
				.AddResource(LK.Numeri[12], "100_POR")
				.AddResource(LK.Numeri[13], "101_POR")
				.AddResource(LK.Numeri[14], "102_POR")
				.AddResource(LK.Numeri[15], "103_POR")
				.AddResource(LK.Numeri[16], "104_POR")
				.AddResource(LK.Numeri[17], "105_POR")
				.AddResource(LK.Numeri[18], "106_POR")
				.AddResource(LK.Numeri[19], "107_POR")
				.AddResource(LK.Numeri[20], "108_POR")
				.AddResource("QualiParoleInizianoPer","43_POR")
				.AddResource(LK.Lettere[0], "177A_POR")
				.AddResource(LK.Lettere[1], "177B_POR")
				.AddResource(LK.Lettere[2], "177C_POR")
				.AddResource(LK.Lettere[3], "177D_POR")
				.AddResource(LK.Lettere[4], "177E_POR")
				.AddResource(LK.Lettere[5], "177F_POR")
				.AddResource(LK.Lettere[6], "177G_POR")
				.AddResource(LK.Lettere[7], "177H_POR")
				.AddResource(LK.Lettere[8], "177I_POR")
				.AddResource(LK.Lettere[9], "177J_POR")
				.AddResource(LK.Lettere[10], "177K_POR")
				.AddResource(LK.Lettere[11], "177L_POR")
				.AddResource(LK.Lettere[12], "177M_POR")
				.AddResource(LK.Lettere[13], "177N_POR")
				.AddResource(LK.Lettere[14], "177O_POR")
				.AddResource(LK.Lettere[15], "177P_POR")
				.AddResource(LK.Lettere[16], "177Q_POR")
				.AddResource(LK.Lettere[17], "177R_POR")
				.AddResource(LK.Lettere[18], "177S_POR")
				.AddResource(LK.Lettere[19], "177T_POR")
				.AddResource(LK.Lettere[20], "177U_POR")
				.AddResource(LK.Lettere[21], "177V_POR")
				.AddResource(LK.Lettere[22], "177W_POR")
				.AddResource(LK.Lettere[23], "177X_POR")
				.AddResource(LK.Lettere[24], "177Y_POR")
				.AddResource(LK.Lettere[25], "177Z_POR")
				.AddResource("Bravissimo","9_POR")
				.AddResource("Bravo","10_POR")
				.AddResource("OttimoLavoro","38_POR")
				.AddResource("Perfetto","39_POR")
				.AddResource("Sorprendente","60_POR")
				.AddResource("Super","62_POR")
			.InContext("SEQUENCES.21")
                .AddResource("203_Message", "Do mais baixo\n ao mais alto")
			.InContext("SEQUENCES.22")
                .AddResource("203_Message", "Do menor ao maior")
			.InContext("SEQUENCES.23")
                .AddResource("203_Message", "Do mais leve\n ao mais pesado")
			.InContext("SEQUENCES.24")
                .AddResource("203_Message", "Do mais curto\n ao mais comprido")
			.InContext("SEQUENCES.25")
                .AddResource("203_Message", "Do mais novo\n ao mais velho")
			.InContext("PIANO.21")
				.AddResource("204_Notes", "Lá,Si,Dó,Ré,Mi,Fá,Sol,Lá,Si,Dó")
                .AddResource("204_Sequence", "Seqüência:")
                .AddResource("204_SequenceCorrect", "Correto!")
                .AddResource("204_SequencePlay", "Juega!")
                .AddResource("204_SequenceWrong", "Errado!")
			.InContext("PIANO.31")
                .AddResource("204_Notes", "Lá,Si,Dó,Ré,Mi,Fá,Sol,Lá,Si,Dó")
			.InContext("NUMBERS010.11")
                .AddResource("211_Numbers", "UM,DOIS,TRÊS,QUATRO,CINCO,SEIS,SETE,OITO,NOVE,DEZ")
			.InContext("NUMBERS010.12")
                .AddResource("211_Numbers", "UM,DOIS,TRÊS,QUATRO,CINCO,SEIS,SETE,OITO,NOVE,DEZ")
			.InContext("NUMBERS010.13")
                .AddResource("211_Numbers", "UM,DOIS,TRÊS,QUATRO,CINCO,SEIS,SETE,OITO,NOVE,DEZ")
			.InContext("NUMBERS020.11")
                .AddResource("214_Numbers", "UM,DOIS,TRÊS,QUATRO,CINCO,SEIS,SETE,OITO,NOVE,DEZ,ONZE,DOZE,TREZE,CATORZE,QUINZE,DEZASSEIS,DEZASSETE,DEZOITO,DEZANOVE,VINTE")
			.InContext("NUMBERS020.12")
                .AddResource("214_Numbers", "UM,DOIS,TRÊS,QUATRO,CINCO,SEIS,SETE,OITO,NOVE,DEZ,ONZE,DOZE,TREZE,CATORZE,QUINZE,DEZASSEIS,DEZASSETE,DEZOITO,DEZANOVE,VINTE")
			.InContext("NUMBERS020.13")
                .AddResource("214_Numbers", "UM,DOIS,TRÊS,QUATRO,CINCO,SEIS,SETE,OITO,NOVE,DEZ,ONZE,DOZE,TREZE,CATORZE,QUINZE,DEZASSEIS,DEZASSETE,DEZOITO,DEZANOVE,VINTE")
			.InContext("Common")
                .AddResource("218_LettersCount", "26")
			.InContext("APE.11.1")
                .AddResource("218_LetterImage", "@(218_A)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_ananas), Ananás,PRT_10", 
						"@(218_albero), Árvore,PRT_6",
						"@(218_aquila), Águia,PRT_16",
						"@(218_automobile)",
						"@(218_ape), Abelha,PRT_15",
						"@(218_arancia)"})
			.InContext("APE.11.2")
                .AddResource("218_LetterImage", "@(218_B)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_bambola), Boneca,PRT_30", 
						"@(218_banana), Banana,PRT_31",
						"@(218_farfalla), Borboleta,PRT_112",
						"@(218_palla), Bola,PRT_212",
						"@(218_bicchiere)",
						"@(218_leone)"})
			.InContext("APE.11.3")
                .AddResource("218_LetterImage", "@(218_C)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_bicchiere), Copo,PRT_35", 
						"@(218_casa), Casa,PRT_61",
						"@(218_chiocciola), Caracol,PRT_69",
						"@(218_cavalletta)",
						"@(218_trenino), Comboio, PRT_307",
						"@(218_cuscino)"})
			.InContext("APE.11.4")
                .AddResource("218_LetterImage", "@(218_D)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_10), Dez, PRT_99", 
						"@(218_doccia), Duche,PRT_102",
						"@(218_drago), Dragão,PRT_105",
						"@(218_delfino)",
						"@(218_dado), Dado,PRT_95",
						"@(218_divano)"})
			.InContext("APE.11.5")
                .AddResource("218_LetterImage", "@(218_E)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_finestra)", 
						"@(218_elefante), Elefante,PRT_106",
						"@(218_scheletro), Esqueleto,PRT_273",
						"@(218_stivali)",
						"@(218_scale), Escadas,PRT_271",
						"@(218_stelle), Estrelhas"})
			.InContext("APE.11.6")
                .AddResource("218_LetterImage", "@(218_F)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_foglia), Folha,PRT_121", 
						"@(218_coltello), Faca,PRT_83",
						"@(218_forchetta)",
						"@(218_farfalla)",
						"@(218_imbuto), Funil,PRT_155",
						"@(218_fiore), Flor"})
			.InContext("APE.11.7")
                .AddResource("218_LetterImage", "@(218_G)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_gufo)", 
						"@(218_orologio)",
						"@(218_forchetta), Garfo,PRT_123",
						"@(218_delfino), Golfinho,PRT_96",
						"@(218_gallina), Galinha,PRT_131",
						"@(218_giraffa), Girafa"})
			.InContext("APE.11.8")
                .AddResource("218_LetterImage", "@(218_H)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_hamburger), Hambúrguer,PRT_151", 
						"@(218_arpa), Harpa,PRT_20",
						"@(218_ippopotamo), Hipopótamo,PRT_157",
						"@(218_chiocciola)",
						"@(218_banana)",
						"@(218_hotel), Hotel"})
			.InContext("APE.11.9")
                .AddResource("218_LetterImage", "@(218_I)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_yogurt), Iogurte,PRT_330", 
						"@(218_isola), Ilha,PRT_158",
						"@(218_yoga), Ioga,PRT_329",
						"@(218_igloo), Igloo,PRT_154",
						"@(218_imbuto)",
						"@(218_insalata)"})
			.InContext("APE.11.10")
                .AddResource("218_LetterImage", "@(218_J)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_joypad), Joypad, PRT_161", 
						"@(218_jolly), Jóquer,PRT_160",
						"@(218_jeans), Jeans,PRT_159",
						"@(218_zebra)",
						"@(218_finestra), Janela,PRT_115",
						"@(218_barca)"})
			.InContext("APE.11.11")
                .AddResource("218_LetterImage", "@(218_K)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_kraphen)", 
						"@(218_ketchup), Ketchup,PRT_163",
						"@(218_koala)",
						"@(218_banana)",
						"@(218_chiocciola)",
						"@(218_karate), Karaté"})
			.InContext("APE.11.12")
                .AddResource("218_LetterImage", "@(218_L)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_uova)", 
						"@(218_leone), Leão,PRT_168",
						"@(218_luna), Lua,PRT_176",
						"@(218_stivali)",
						"@(218_arancia), Laranja,PRT_18",
						"@(218_lampada), Lâmpada"})
			.InContext("APE.11.13")
                .AddResource("218_LetterImage", "@(218_M)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_mano), Mão,PRT_181", 
						"@(218_zaino), Mochila,PRT_331",
						"@(218_tavolo), Mesa,PRT_296",
						"@(218_mela), Maçã,PRT_187",
						"@(218_maiale)",
						"@(218_bambola)"})
			.InContext("APE.11.14")
                .AddResource("218_LetterImage", "@(218_N)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_neve), Neve,PRT_196", 
						"@(218_nave), Navio,PRT_194",
						"@(218_ombrello)",
						"@(218_orso)",
						"@(218_nuvole), Nuvens,PRT_200",
						"@(218_naso), Nariz"})
			.InContext("APE.11.15")
                .AddResource("218_LetterImage", "@(218_O)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_orologio)", 
						"@(218_orecchio), Orelha,PRT_207",
						"@(218_occhio), Olho,PRT_203",
						"@(218_8), Oito, PRT_210",
						"@(218_gallina)",
						"@(218_uova), Ovos"})
			.InContext("APE.11.16")
                .AddResource("218_LetterImage", "@(218_P)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_casa)", 
						"@(218_pentola), Panela,PRT_226",
						"@(218_polipo), Pólipo,PRT_243",
						"@(218_bicicletta)",
						"@(218_pinguino), Pinguim,PRT_236",
						"@(218_pulcino), Pintainho"})
			.InContext("APE.11.17")
                .AddResource("218_LetterImage", "@(218_Q)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_chiavi)", 
						"@(218_quaderno)",
						"@(218_chiosco), Quiosque,PRT_71",
						"@(218_quadrato), Quadrado,PRT_254",
						"@(218_quattro), Quatro,PRT_256",
						"@(218_quadro), Quadro"})
			.InContext("APE.11.18")
                .AddResource("218_LetterImage", "@(218_R)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_ruota), Roda,PRT_265", 
						"@(218_orologio), Relógio,PRT_208",
						"@(218_rana), Rã,PRT_257",
						"@(218_arcobaleno)",
						"@(218_topo), Rato,PRT_304",
						"@(218_aereo)"})
			.InContext("APE.11.19")
                .AddResource("218_LetterImage", "@(218_S)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_scarpe), Sapatos,PRT_272", 
						"@(218_stivali)",
						"@(218_sole), Sol,PRT_282",
						"@(218_scheletro)",
						"@(218_sapone), Sabão,PRT_268",
						"@(218_orologio)"})
			.InContext("APE.11.20")
                .AddResource("218_LetterImage", "@(218_T)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_tamburo), Tambor,PRT_294", 
						"@(218_pomodoro), Tomate,PRT_246",
						"@(218_tromba), Trombeta,PRT_308",
						"@(218_trenino)",
						"@(218_corda)",
						"@(218_tigre), Tigre"})
			.InContext("APE.11.21")
                .AddResource("218_LetterImage", "@(218_U)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_uva), Uva,PRT_315", 
						"@(218_unicorno), Unicórnio,PRT_311",
						"@(218_unghia), Unha,PRT_310",
						"@(218_orso), Urso,PRT_209",
						"@(218_bottiglia)",
						"@(218_uova)"})
			.InContext("APE.11.22")
                .AddResource("218_LetterImage", "@(218_V)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_vento), Vento,PRT_319", 
						"@(218_mucca), Vaca,PRT_192",
						"@(218_vulcano), Vulcão,PRT_325",
						"@(218_verde), Verde,PRT_320",
						"@(218_valigia)",
						"@(218_ventaglio)"})
			.InContext("APE.11.23")
                .AddResource("218_LetterImage", "@(218_W)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_wafer), Wafer,PRT_326", 
						"@(218_delfino)",
						"@(218_foglia)",
						"@(218_nuvole)",
						"@(218_trenino)",
						"@(218_windsurf), Windsurf, PRT_327"})
			.InContext("APE.11.24")
                .AddResource("218_LetterImage", "@(218_X)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_ruota)", 
						"@(218_tazza), Xicara,PRT_297",
						"@(218_xilofono), Xilofone,PRT_328",
						"@(218_scacchi), Xadrez,PRT_270",
						"@(218_zaino)",
						"@(218_erba)"})
			.InContext("APE.11.25")
                .AddResource("218_LetterImage", "@(218_Z)")
                .AddResource("218_ButtonContents", new string[]{
						"@(218_zanzara)", 
						"@(218_pentola)",
						"@(218_0), Zero, PRT_334",
						"@(218_zebra), Zebra,PRT_333",
						"@(218_zoo), Zoo,PRT_336",
						"@(218_zoccolo)"})
			.InContext("RABBIT.11")
                .AddResource("219_Words", "A,Á,Ã,Â,B,C,Ç,D,E,É,Ê,F,G,H,I,Í,J,K,L,M,N,Ñ,Ñ,O,Ó,Õ,P,Q,R,S,T,U,Ü,Ú,V,W,X,Y,Z")
			.InContext("MEMOABC.11")
                .AddResource("220_Words", "PEIXE,CARANGUEJO,CORAL,PÓLIPO,BOIA,HIPOCAMPO,ÂNCORA,CONCHA,GOLFINHO,ESTRELA DO MAR")
			.InContext("MEMOABC.12")
                .AddResource("220_Words", "ABELHA,PORCO,CARACOL,URSO,GAFANHOTO,MOSQUITO,RATO,TIGRE,LEÃO,BORBOLETA")
			.InContext("MEMOABC.13")
                .AddResource("220_Words", "BICICLETA,NAVIO,JARRA,DADO,TAMANCO,SOFÁ,CARRO,GUARDA-CHUVA,RELÓGIO,CASA")
			.InContext("MEMOABC.14")
                .AddResource("220_Words", "PIZZA,HOT-DOG,LARANJA,CEREJA,OVO,BANANA,BOLO,GELADO,UVA,CONFEITO")
			.InContext("WRDSCRMBL.11")
                .AddResource("221_WordsAndImages", new string[]{
						"roupão, @(221_accappatoio), PRT_1",
						"água, @(221_acqua), PRT_2",
						"avião, @(221_aereo), PRT_3",
						"agulha, @(221_ago), PRT_4",
						"árvores, @(221_alberi), PRT_5",
						"árvore, @(221_albero), PRT_6",
						"damasco, @(221_albicocca), PRT_7",
						"aluno, @(221_alunno), PRT_8",
						"doente, @(221_ammalato), PRT_9",
						"ananás, @(221_ananas), PRT_10",
						"pato, @(221_anatra), PRT_11",
						"anjo, @(221_angelo), PRT_13",
						"melancia, @(221_anguria), PRT_14",
						"abelha, @(221_ape), PRT_15",
						"lagosta, @(221_aragosta), PRT_17",
						"laranja, @(221_arancia), PRT_18",
						"armário, @(221_armadio), PRT_19",
						"harpa, @(221_arpa), PRT_20",
						"zangado, @(221_arrabbiato), PRT_21",
						"toalha, @(221_asciugamano), PRT_22",
						"burro, @(221_asino), PRT_23",
						"carro, @(221_auto), PRT_24",
						"beijo, @(221_bacio), PRT_25",
						"bigode, @(221_baffi), PRT_26",
						"baleia, @(221_balena), PRT_27",
						"menina, @(221_bambina), PRT_28",
						"menino, @(221_bambino), PRT_29",
						"boneca, @(221_bambola), PRT_30",
						"banana, @(221_banana), PRT_31",
						"bandeira, @(221_bandiera), PRT_32",
						"barco, @(221_barca), PRT_33",
						"branco, @(221_bianco), PRT_34",
						"copo, @(221_bicchiere), PRT_35",
						"bicicleta, @(221_bicicletta), PRT_36",
						"bolachas, @(221_biscotti), PRT_37",
						"bife, @(221_bistecca), PRT_38",
						"azul, @(221_blu), PRT_39",
						"boca, @(221_bocca), PRT_40",
						"bosque, @(221_bosco), PRT_41",
						"garrafa, @(221_bottiglia), PRT_42",
						"braço, @(221_braccio), PRT_43",
						"lagarta, @(221_bruco), PRT_44",
						"manteiga, @(221_burro), PRT_45",
						"cacto, @(221_cactus), PRT_46",
						"meias, @(221_calze), PRT_47",
						"camisa, @(221_camicia), PRT_48",
						"camião, @(221_camion), PRT_49",
						"camelo, @(221_cammello), PRT_50",
						"campo, @(221_campagna), PRT_51",
						"sino, @(221_campana), PRT_52",
						"vela, @(221_candela), PRT_53",
						"cão, @(221_cane), PRT_54",
						"canguru, @(221_canguro), PRT_55",
						"cabelos, @(221_capelli), PRT_56",
						"chapéu, @(221_cappello), PRT_57",
						"cabra, @(221_capra), PRT_58",
						"cenoura, @(221_carota), PRT_60",
						"casa   , @(221_casa), PRT_61",
						"cátedra, @(221_cattedra), PRT_62",
						"cavalo, @(221_cavallo), PRT_64",
						"círculo, @(221_cerchio), PRT_66",
						"veado, @(221_cervo), PRT_67",
						"chaves, @(221_chiavi), PRT_68",
						"prego, @(221_chiodo), PRT_70",
						"violão, @(221_chitarra), PRT_72",
						"cerejas, @(221_ciliegie), PRT_74",
						"cilindro, @(221_cilindro), PRT_75",
						"cinta, @(221_cintura), PRT_76",
						"cebola, @(221_cipolla), PRT_77",
						"circo, @(221_circo), PRT_78",
						"coco, @(221_cocco), PRT_79",
						"rabo, @(221_coda), PRT_80",
						"colar, @(221_collana ), PRT_81",
						"pescoço, @(221_collo), PRT_82",
						"faca, @(221_coltello), PRT_83",
						"cometa, @(221_stellaCometa), PRT_84",
						"concha, @(221_conchiglia), PRT_85",
						"coelho, @(221_coniglio), PRT_86",
						"corda, @(221_corda), PRT_88",
						"corpo, @(221_corpo), PRT_89",
						"creme, @(221_crema), PRT_90",
						"cubo, @(221_cubo), PRT_91",
						"coração, @(221_cuore), PRT_93",
						"almofada, @(221_cuscino), PRT_94",
						"dado, @(221_dado), PRT_95",
						"golfinho, @(221_delfino), PRT_96",
						"dentes, @(221_denti), PRT_97",
						"deserto, @(221_deserto), PRT_98",
						"dedo, @(221_ditoMano), PRT_100",
						"sofá, @(221_divano), PRT_101",
						"duche, @(221_doccia), PRT_102",
						"mulher, @(221_donna), PRT_103",
						"doutor, @(221_dottore), PRT_104",
						"dragão, @(221_drago), PRT_105",
						"elefante, @(221_elefante), PRT_106",
						"elfo, @(221_elfo), PRT_107",
						"relva, @(221_erba), PRT_108",
						"feijões, @(221_fagioli), PRT_109",
						"família, @(221_famiglia), PRT_110",
						"fantasma, @(221_fantasma), PRT_111",
						"fada, @(221_fata), PRT_113",
						"feliz, @(221_felice), PRT_114",
						"janela, @(221_finestra), PRT_115",
						"flor, @(221_fiore), PRT_116",
						"flores, @(221_fiori), PRT_117",
						"apito, @(221_fischietto), PRT_118",
						"rio, @(221_fiume), PRT_119",
						"foca, @(221_foca), PRT_120",
						"folha, @(221_foglia), PRT_121",
						"tesoura, @(221_forbici), PRT_122",
						"garfo, @(221_forchetta), PRT_123",
						"mata, @(221_foresta), PRT_124",
						"queijo, @(221_formaggio), PRT_125",
						"formiga, @(221_formica), PRT_126",
						"morango, @(221_fragola), PRT_127",
						"flecha, @(221_freccia), PRT_128",
						"fogo, @(221_fuoco), PRT_129",
						"gaviota, @(221_gabbiano), PRT_130",
						"galinha, @(221_gallina), PRT_131",
						"galo, @(221_gallo), PRT_132",
						"perna, @(221_gamba), PRT_133",
						"camarão, @(221_gamberetto), PRT_134",
						"gato, @(221_gatto), PRT_135",
						"gelado, @(221_gelato), PRT_136",
						"casaco, @(221_giaccone), PRT_137",
						"jaguar, @(221_giaguaro), PRT_138",
						"amarelo, @(221_giallo), PRT_139",
						"jardim, @(221_giardino), PRT_140",
						"joelho, @(221_ginocchio), PRT_141",
						"girafa, @(221_giraffa), PRT_142",
						"gnomo, @(221_gnomo), PRT_143",
						"borracha, @(221_gomma), PRT_144",
						"saia, @(221_gonna), PRT_145",
						"gorila, @(221_gorilla), PRT_146",
						"cinzento, @(221_grigio), PRT_148",
						"luvas, @(221_guanti), PRT_149",
						"mocho, @(221_gufo), PRT_150",
						"salada, @(221_insalata), PRT_156",
						"ilha, @(221_isola), PRT_158",
						"coala, @(221_koala), PRT_164",
						"lago, @(221_lago), PRT_165",
						"lâmpada, @(221_lampada), PRT_166",
						"leite, @(221_latte), PRT_167",
						"leão, @(221_leone), PRT_168",
						"lebre, @(221_lepre), PRT_169",
						"cama, @(221_letto), PRT_170",
						"livraria, @(221_libreria), PRT_171",
						"livro, @(221_libro), PRT_172",
						"limonada, @(221_limonata), PRT_173",
						"limão, @(221_limone), PRT_174",
						"lagarto, @(221_lucertola), PRT_175",
						"lua, @(221_luna), PRT_176",
						"lobo, @(221_lupo), PRT_177",
						"mago, @(221_mago), PRT_178",
						"porco, @(221_maiale), PRT_179",
						"manga, @(221_mango), PRT_180",
						"mão, @(221_mano), PRT_181",
						"compota, @(221_marmellata), PRT_183",
						"marmota, @(221_marmotta), PRT_184",
						"castanho, @(221_marrone), PRT_185",
						"lápis, @(221_matita), PRT_186",
						"maçã, @(221_mela), PRT_187",
						"mel, @(221_miele), PRT_188",
						"mirtilos, @(221_mirtilli), PRT_189",
						"amoras, @(221_more), PRT_190",
						"monstro, @(221_mostro), PRT_191",
						"vaca, @(221_mucca), PRT_192",
						"ninho, @(221_nido), PRT_197",
						"navio, @(221_nave), PRT_194",
						"preto, @(221_nero), PRT_195",
						"noz, @(221_noce), PRT_198",
						"nuvem, @(221_nuvola), PRT_199",
						"ganso, @(221_oca), PRT_201",
						"olhos, @(221_occhi), PRT_202",
						"olho, @(221_occhio), PRT_203",
						"azeite, @(221_olio), PRT_204",
						"orelhas, @(221_orecchie), PRT_206",
						"relógio, @(221_orologio), PRT_208",
						"urso, @(221_orso), PRT_209",
						"palhaço, @(221_pagliaccio), PRT_211",
						"bola, @(221_palla), PRT_212",
						"balões, @(221_palloncini), PRT_213",
						"barriga, @(221_pancia), PRT_214",
						"panda, @(221_panda), PRT_215",
						"pão, @(221_pane), PRT_216",
						"calças, @(221_pantaloni), PRT_217",
						"chinelos, @(221_pantofole), PRT_218",
						"papaia, @(221_papaya), PRT_219",
						"papagaio, @(221_pappagallo), PRT_220",
						"parque, @(221_parco), PRT_221",
						"batata, @(221_patata), PRT_222",
						"pavão, @(221_pavone), PRT_223",
						"ovelha, @(221_pecora), PRT_224",
						"caneta, @(221_penna), PRT_225",
						"panela, @(221_pentola), PRT_226",
						"pimenta, @(221_pepe), PRT_227",
						"pera, @(221_pera), PRT_228",
						"pêssego, @(221_pesca), PRT_229",
						"peixe, @(221_pesceAnimale), PRT_231",
						"pente, @(221_pettine), PRT_232",
						"prato, @(221_piatto), PRT_233",
						"pé, @(221_piede), PRT_234",
						"pijama, @(221_pigiama), PRT_235",
						"pinguim, @(221_pinguino), PRT_236",
						"chuva, @(221_pioggia), PRT_237",
						"morcego, @(221_pipistrello), PRT_238",
						"pirâmide, @(221_piramide), PRT_239",
						"ervilhas, @(221_piselli), PRT_240",
						"pintor, @(221_pittore), PRT_241",
						"pólipo, @(221_polipo), PRT_243",
						"polegar, @(221_pollice), PRT_244",
						"frango, @(221_pollo), PRT_245",
						"tomate, @(221_pomodoro), PRT_246",
						"porta, @(221_porta), PRT_247",
						"príncipe, @(221_principe), PRT_248",
						"princesa, @(221_principessa), PRT_249",
						"pinto, @(221_pulcino), PRT_251",
						"doninha, @(221_puzzola), PRT_252",
						"caderno, @(221_quaderno), PRT_253",
						"quadrado, @(221_quadrato), PRT_254",
						"rã, @(221_rana), PRT_257",
						"rei, @(221_re), PRT_258",
						"rainha, @(221_regina), PRT_259",
						"arroz, @(221_riso), PRT_262",
						"rosa, @(221_rosaFiore), PRT_263",
						"vermelho, @(221_rosso), PRT_264",
						"roda, @(221_ruota), PRT_265",
						"sal, @(221_sale), PRT_266",
						"sabão, @(221_sapone), PRT_268",
						"savana, @(221_savana), PRT_269",
						"escadas, @(221_scale), PRT_271",
						"sapatos, @(221_scarpe), PRT_272",
						"macaco, @(221_scimmia), PRT_274",
						"tigela, @(221_scodella), PRT_275",
						"esquilo, @(221_scoiattolo), PRT_276",
						"vassoura, @(221_scopa), PRT_277",
						"escola, @(221_scuola), PRT_278",
						"cadeira, @(221_sedia), PRT_279",
						"semáforo, @(221_semaforo), PRT_280",
						"cobra, @(221_serpente), PRT_281",
						"sol, @(221_sole), PRT_282",
						"espaço, @(221_spazio), PRT_283",
						"escova, @(221_spazzola), PRT_284",
						"praia, @(221_spiaggia), PRT_285",
						"tubarão , @(221_squalo), PRT_286",
						"estrela, @(221_stella), PRT_288",
						"estrelhas, @(221_stelle), PRT_289",
						"botas, @(221_stivali), PRT_291",
						"bruxa, @(221_strega), PRT_292",
						"sumo, @(221_succo), PRT_293",
						"tambor, @(221_tamburo), PRT_294",
						"tartaruga, @(221_tartaruga), PRT_295",
						"mesa, @(221_tavolo), PRT_296",
						"telefone, @(221_telefono), PRT_298",
						"temporal, @(221_temporale), PRT_299",
						"terra, @(221_terra), PRT_300",
						"cabeça, @(221_testa), PRT_301",
						"telhado, @(221_tetto), PRT_302",
						"tigre, @(221_tigre), PRT_303",
						"rato, @(221_topo), PRT_304",
						"bolo, @(221_torta), PRT_306",
						"comboio, @(221_treno), PRT_307",
						"ave, @(221_uccello), PRT_309",
						"homem, @(221_uomo), PRT_312",
						"ovos, @(221_uova), PRT_313",
						"uva, @(221_uva), PRT_315",
						"mala, @(221_valigia), PRT_316",
						"banheira, @(221_vasca), PRT_317",
						"jarra, @(221_vaso), PRT_318",
						"vento, @(221_vento), PRT_319",
						"verde, @(221_verde), PRT_320",
						"roxo, @(221_viola), PRT_322",
						"raposa, @(221_volpe), PRT_324",
						"vulcão, @(221_vulcano), PRT_325",
						"mochila, @(221_zaino), PRT_331",
						"mosquito, @(221_zanzara), PRT_332",
						"zebra, @(221_zebra), PRT_333",
						"açúcar, @(221_zucchero), PRT_337",
						"sopa, @(221_zuppa), PRT_338"})
			.InContext("WRDSRCH.11")
                .AddResource("222_Words", "BEM,CONTO,FILHA,FOGO,JUNHO,MALA,MUSEU,PENTE,PRAIA,QUATRO,RÉGUA,TARDE")
                .AddResource("222_Matrix", "P,R,A,I,A,O,M,U,C,É,Z,T,G,B,E,M,O,G,Q,O,A,S,A,A,N,U,F,U,U,R,Z,L,T,A,P,M,A,U,D,A,O,W,P,E,N,T,E,E,F,I,L,H,A,E,R,N,S,F,F,J,U,N,H,O")
			.InContext("WRDSRCH.12")
                .AddResource("222_Words", "BIFE,BRUXO,CABELOS,CARRO,CHUVA,DOZE,HORA,LIVRO,MOEDAS,RELVA,RIO,SONHO")
                .AddResource("222_Matrix", "C,A,R,R,O,R,M,D,A,H,O,R,A,E,O,I,B,I,F,E,H,L,E,O,E,R,D,L,G,V,D,B,L,M,U,O,I,A,A,R,O,I,E,X,Z,V,S,I,S,O,N,H,O,E,R,O,C,H,U,V,A,K,K,O")
			.InContext("WRDSRCH.13")
                .AddResource("222_Words", "ALUNO,BOCA,CALOR,CREME,GÉNIO,LUVAS,MÚSICA,NOVELO,NOVENTA,PERA,RABO,SOBRE")
                .AddResource("222_Matrix", "N,O,V,E,N,T,A,B,B,N,O,V,E,L,O,H,S,E,M,Ú,S,I,C,A,O,C,T,S,N,R,S,L,B,P,R,É,N,A,B,U,R,E,G,E,V,B,O,N,E,R,B,U,M,O,C,O,C,A,L,O,R,E,A,M")
			.InContext("WRDSRCH.14")
                .AddResource("222_Words", "ANEL,AQUÁRIO,BARULHO,CANTIL,ESTRAGO,GRUTA,IGUAL,IMÃ,MEDIDA,MODO,POSTE,SAPO")
                .AddResource("222_Matrix", "B,A,R,U,L,H,O,I,C,A,N,T,I,L,N,M,M,M,O,D,O,Y,U,Ã,E,S,T,R,A,G,O,A,D,A,G,R,U,T,A,N,I,P,W,P,O,S,T,E,D,O,I,G,U,A,L,L,A,Q,U,Á,R,I,O,T")
			.InContext("WRDSRCH.15")
                .AddResource("222_Words", "AMIGO,CISNE,DESEJO,ENTRADA,EXATO,IDADE,MENTE,PONTO,TAMPA,TAPETE,TINTA,VERÃO")
                .AddResource("222_Matrix", "C,I,S,N,E,R,O,E,I,D,A,D,E,Ã,E,N,A,E,Q,K,R,Q,X,T,M,S,M,E,O,R,A,R,I,E,V,T,I,N,T,A,G,J,N,K,P,O,O,D,O,O,I,T,A,M,P,A,P,T,A,P,E,T,E,N")
			.InContext("WRDSRCH.16")
                .AddResource("222_Words", "AGORA,BATIDA,CADEIRA,CHUVADA,DANÇA,ENERGIA,MÊS,OCEANO,PEDRA,QUEDA,RÁPIDO,VOZ")
                .AddResource("222_Matrix", "B,E,N,E,R,G,I,A,C,A,L,A,Á,C,Q,V,A,G,T,E,P,H,U,D,D,O,M,I,I,U,E,A,E,R,G,S,D,V,D,N,I,A,Ê,Z,O,A,A,Ç,R,M,O,P,E,D,R,A,A,V,O,C,E,A,N,O")
			.InContext("WRDSRCH.17")
                .AddResource("222_Words", "AMOR,AZUL,CÉU,CINTA,DIREITA,GESTO,JORNAL,MINUTOS,MOCHO,PAI,SALTO,TOCA")
                .AddResource("222_Matrix", "A,D,I,R,E,I,T,A,Z,J,O,R,N,A,L,M,U,G,E,S,T,O,O,I,L,H,S,T,O,H,C,N,B,R,C,R,C,B,I,U,P,C,T,O,A,A,N,T,A,É,M,S,A,L,T,O,I,U,A,M,O,R,A,S")
			.InContext("WRDSRCH.18")
                .AddResource("222_Words", "ANO,CABANA,CONCHA,COPO,ILHA,JANTAR,JOGADOR,MEDO,MENINO,PAIS,ROXO,TERRA")
                .AddResource("222_Matrix", "M,E,N,I,N,O,C,X,E,J,O,S,V,T,O,P,D,O,C,J,R,E,P,A,O,G,O,A,T,R,O,I,R,A,N,N,B,R,O,S,O,D,C,T,G,A,N,O,X,O,H,A,H,G,N,I,O,R,A,R,I,L,H,A")
			.InContext("WRDSRCH.19")
                .AddResource("222_Words", "ARROZ,BRINCOS,BURRO,CEM,CINEMA,DEDO,FLORES,LAREIRA,LUA,MANHÃ,PORTA,PRESUNTO")
                .AddResource("222_Matrix", "P,P,C,C,E,L,U,A,R,O,I,B,U,R,R,O,E,R,N,C,H,I,M,F,S,T,E,D,E,D,O,L,U,A,M,R,V,M,X,O,N,M,A,N,H,Ã,L,R,T,L,A,R,R,O,Z,E,O,B,R,I,N,C,O,S")
			.InContext("WRDSRCH.1A")
                .AddResource("222_Words", "ANJO,CADERNO,CAIXA,EQUIPA,FORMA,INÍCIO,LAMA,NOME,PELE,TEATRO,TOCHA,VITÓRIA")
                .AddResource("222_Matrix", "A,N,J,O,N,O,M,E,T,F,O,R,M,A,A,Q,O,T,E,A,T,R,O,U,C,A,D,E,R,N,O,I,H,S,L,A,M,A,G,P,A,E,C,A,I,X,A,A,P,V,I,T,Ó,R,I,A,I,N,Í,C,I,O,D,W")
			.InContext("WRDSRCH.1B")
                .AddResource("222_Words", "ALMOÇO,AVE,BOLA,BOLO,DOMINGO,FADA,JARDIM,LEITE,NUVEM,PRIMO,TIGELA,VERDE")
                .AddResource("222_Matrix", "D,B,V,E,R,D,E,D,O,P,O,C,A,V,E,Z,M,R,A,L,M,O,Ç,O,I,I,V,F,A,D,A,N,N,M,L,E,I,T,E,U,G,O,B,O,L,O,J,V,O,T,I,G,E,L,A,E,J,A,R,D,I,M,K,M")
			.InContext("WRDSRCH.1C")
                .AddResource("222_Words", "CHAMA,DÉLICIA,FLOCO,FOFO,JANEIRO,PORTO,TESOURO,TOUCA,URZE,VOLTA,XICARA,ZERO")
                .AddResource("222_Matrix", "X,F,O,F,O,J,V,D,I,T,O,U,C,A,O,É,C,H,A,M,A,N,L,L,A,K,Z,P,T,E,T,I,R,Z,E,C,O,I,A,C,A,U,R,Z,E,R,Y,I,F,L,O,C,O,O,T,A,T,E,S,O,U,R,O,O")
			.InContext("WRDSRCH.1D")
                .AddResource("222_Words", "ABELHA,BALEIA,CAIXA,DEGRAU,FATIA,LINDA,OESTE,PATO,PENSO,SORTE,VIAGEM,ZANGADO")
                .AddResource("222_Matrix", "A,X,C,S,O,R,T,E,B,F,V,A,P,A,T,O,E,A,D,I,I,O,R,E,L,T,P,E,A,X,D,S,H,I,L,E,G,G,A,T,A,A,N,W,N,R,E,E,B,Z,U,D,W,S,A,M,Z,A,N,G,A,D,O,U")
			.InContext("WRDSRCH.1E")
                .AddResource("222_Words", "BRANCO,COPO,FLECHA,GARRAFA,HORTA,LISO,MAIS,MEL,PIANO,ROUPA,SACO,TOMAR")
                .AddResource("222_Matrix", "F,L,E,C,H,A,C,S,N,L,U,L,I,S,O,A,E,T,O,W,G,D,P,C,H,O,R,T,A,U,O,O,M,M,T,G,O,M,E,L,A,A,B,R,A,N,C,O,I,R,P,I,A,N,O,P,S,G,A,R,R,A,F,A")
			.InContext("WRDSRCH.1F")
                .AddResource("222_Words", "BOSQUE,CISNE,CLIMA,ESPERA,FORTE,LOJA,MEIAS,MOCHO,NORTE,NOVO,PREGOS,SAIA")
                .AddResource("222_Matrix", "C,F,F,R,S,A,I,A,C,L,M,O,C,H,O,D,N,I,I,L,R,V,N,M,O,S,S,M,O,T,B,E,R,L,P,N,A,J,E,I,T,E,S,P,E,R,A,A,E,W,P,R,E,G,O,S,B,O,S,Q,U,E,Z,V")
			.InContext("WRDSRCH.1G")
                .AddResource("222_Words", "BANCO,COLAR,FEIO,GULOSO,LODO,MEIO,MOITA,ONDA,PISTA,PRANTO,RUA,SINAL")
                .AddResource("222_Matrix", "P,G,U,L,O,S,O,A,R,P,I,S,T,A,U,M,A,C,O,L,A,R,S,O,N,C,B,M,L,U,D,I,T,M,A,A,F,O,F,T,O,E,N,E,L,N,E,A,S,I,C,A,A,D,I,J,S,O,O,C,U,A,O,C")
			.InContext("WRDSRCH.1H")
                .AddResource("222_Words", "ARTE,BALDE,CARNE,FRASE,LENTO,NOME,PAPEL,RAMPA,RIMA,ROCHA,SABER,VEZ")
                .AddResource("222_Matrix", "H,S,A,B,E,R,A,F,P,A,P,E,L,P,R,B,L,R,D,T,M,A,T,A,E,I,F,A,E,A,E,L,N,M,R,S,H,N,V,D,T,A,A,C,R,O,E,E,O,R,O,A,B,M,Z,L,F,R,C,Q,K,E,A,W")
			.InContext("WRDSRCH.1I")
                .AddResource("222_Words", "ACHADO,CHEIO,COMIDA,FRANGO,IGUAL,LAGO,MENOS,OMBRO,PONTE,ROL,SADIO,TEATRO")
                .AddResource("222_Matrix", "I,F,R,A,N,G,O,C,G,O,C,C,F,S,U,O,U,L,G,H,T,A,L,M,A,M,V,A,E,D,A,I,L,E,A,D,A,I,G,D,M,N,L,O,T,O,O,A,N,O,M,B,R,O,A,O,R,S,V,P,O,N,T,E")
			.InContext("WRDSRCH.1J")
                .AddResource("222_Words", "CABANA,COLHER,DOCE,FELIZ,GELO,HOJE,LONGE,MENU,PALHA,SALA,TECIDO,VIDRO")
                .AddResource("222_Matrix", "C,O,L,H,E,R,I,Z,F,E,L,I,Z,C,Y,Y,T,V,A,H,S,A,L,A,E,I,P,O,G,B,F,E,C,D,C,J,E,A,G,M,I,R,J,E,L,N,P,E,D,O,C,E,O,A,H,N,O,P,A,L,H,A,Y,U")
			.InContext("WRDSRCH.1K")
                .AddResource("222_Words", "ARO,ARTISTA,CAMA,CHAVE,ESTUDO,FESTA,LIVRO,NADA,PATIM,PEIXE,SEDE,VENTO")
                .AddResource("222_Matrix", "V,P,E,I,X,E,O,S,C,E,P,N,A,D,A,E,L,H,N,Z,U,P,F,D,I,P,A,T,I,M,E,E,V,A,S,V,O,S,S,C,R,E,O,K,E,Y,T,Q,O,R,C,A,M,A,A,J,A,R,T,I,S,T,A,K")
			.InContext("WRDSRCH.1L")
                .AddResource("222_Words", "AGENDA,BULA,COBRA,DIVERSO,FARPA,ILHA,LETRA,OURO,PILAR,PRETO,TARDE,VELHO")
                .AddResource("222_Matrix", "V,E,L,H,O,H,O,T,U,C,P,L,E,T,R,A,Z,O,I,R,B,J,M,R,I,B,L,F,E,U,E,D,L,R,A,U,A,T,L,E,H,A,R,O,U,R,O,A,A,G,E,N,D,A,P,U,D,I,V,E,R,S,O,A")
			.InContext("WRDSRCH.1M")
                .AddResource("222_Words", "ADEGA,BICO,CAIR,CASCA,FATIA,FINAL,GANSO,LEITURA,NADA,PASSO,PORTO,SALTO")
                .AddResource("222_Matrix", "L,F,D,P,O,R,T,O,E,A,L,S,A,L,T,O,I,T,P,N,A,D,A,O,T,I,D,A,L,O,C,A,U,A,W,A,S,I,C,D,R,U,N,N,B,S,B,E,A,I,A,P,A,O,O,G,F,G,W,C,A,I,R,A")
			.InContext("WRDSRCH.1N")
                .AddResource("222_Words", "BAFO,CURIOSO,DAMA,DESEJO,DITADO,FAROL,GAROTO,LISTA,NOITE,PAZ,RODA,SINO")
                .AddResource("222_Matrix", "F,G,S,I,N,O,A,F,A,A,H,U,X,T,Q,T,R,R,D,E,S,E,J,O,O,O,D,I,T,A,D,O,L,T,L,B,R,O,D,A,N,O,I,T,E,J,O,P,B,A,F,O,D,A,M,A,C,U,R,I,O,S,O,Z")
			.InContext("WRDSRCH.1O")
                .AddResource("222_Words", "CABAZ,CLARO,DENTE,DICA,FIGURA,GAIOLA,LEAL,MENTIRA,NATA,PRATA,RAIO,VOZ")
                .AddResource("222_Matrix", "M,E,N,T,I,R,A,D,V,V,L,P,L,W,N,E,C,P,O,E,E,F,A,N,L,R,D,Z,A,V,T,T,A,A,N,D,O,L,A,E,R,T,F,I,G,U,R,A,O,A,A,C,A,B,A,Z,Z,R,G,A,I,O,L,A")
			.InContext("CRUCI.11")
				.AddResource("223_Words", "VELA,ALUNO,FATIA,PAPEL,LAGOSTA,BALANÇO,CABELOS,DAMASCO,LAREIRA,ZANGADO,BOLACHAS,BRACELETE")
				.AddResource("223_Matrix", new string[]{
						"000000000B00",
						"C00BALANÇO00",
						"A00R00000L00",
						"B00A0FATIA00",
						"E00C00000C0L",
						"LAREIRA00H0A",
						"O00L00000A0G",
						"S00E0DAMASCO",
						"000T00L0000S",
						"PAPEL0U0000T",
						"000000N0VELA",
						"ZANGADO00000"})
			.InContext("CRUCI.12")
				.AddResource("223_Words", "RIO,LEÃO,MEIAS,PREGOS,CORAÇÃO,FAMÍLIA,GARRAFA,LAGARTA,LAGARTO,CAMISOLA,GOLFINHO,CONFEITOS")
				.AddResource("223_Matrix", new string[]{
						"000000000C00",
						"00GOLFINHO00",
						"000000000N00",
						"00L0GARRAFA0",
						"00A000I00E0C",
						"LAGARTO00I0O",
						"00A000000T0R",
						"00R0CAMISOLA",
						"00T000E00S0Ç",
						"0FAMÍLIA000Ã",
						"000000A0LEÃO",
						"0PREGOS00000"})
			.InContext("CRUCI.13")
				.AddResource("223_Words", "ÁGUA,NOITE,ABELHA,GIRAFA,JANTAR,JOELHO,MEDUSA,CENOURA,CÍRCULO,MARMOTA,CASTANHO,MADRUGADA")
				.AddResource("223_Matrix", new string[]{
						"Á00JANTAR000",
						"G00O00000000",
						"U00E0M0000M0",
						"ABELHA00C0E0",
						"000H0D00A0D0",
						"CENOURA0S0U0",
						"Í0O00U00T0S0",
						"R0I00GIRAFA0",
						"C0T00A00N000",
						"U0E00D00H000",
						"L000MARMOTA0",
						"O00000000000"})
			.InContext("CRUCI.14")
				.AddResource("223_Words", "LUA,ABRIL,CINEMA,JUNGLA,MULHER,TRAVÃO,BARRIGA,RELÓGIO,FARMÁCIA,JOANINHA,OBRIGADO,PAPAGAIO")
				.AddResource("223_Matrix", new string[]{
						"FARMÁCIA0000",
						"000U00000000",
						"0RELÓGIO0000",
						"000H00000000",
						"000E0000J00P",
						"0OBRIGADO00A",
						"00A00000A00P",
						"ABRIL0JUNGLA",
						"00R00000I00G",
						"00I000CINEMA",
						"00G00000H00I",
						"LUA000TRAVÃO"})
			.InContext("CRUCI.15")
				.AddResource("223_Words", "GÉNIO,IRMÃO,MOTOR,NAVIO,FÁBULA,NOVELO,TESOURA,FRUTEIRO,LÁGRIMAS,MIRTILOS,BERINGELA,CHOCOLATE")
				.AddResource("223_Matrix", new string[]{
						"00000NOVELO0",
						"FÁBULA000Á00",
						"R0000V000G00",
						"U0GÉNIO00R0C",
						"T0000O000I0H",
						"E000000IRMÃO",
						"I00000000A0C",
						"R0MIRTILOS0O",
						"O0O00000000L",
						"00T00TESOURA",
						"00O00000000T",
						"BERINGELA00E"})
			.InContext("CRUCI.16")
				.AddResource("223_Words", "CANETA,OVELHA,RAPOSA,TOMATE,IOGURTE,MORCEGO,PALAVRA,TUBARÃO,BANHEIRA,MOSQUITO,PIRÂMIDE,PIMENTÕES")
				.AddResource("223_Matrix", new string[]{
						"00000TUBARÃO",
						"00000000000V",
						"B0M0PIRÂMIDE",
						"A0O0A000O00L",
						"N0R0L0C0S00H",
						"H0C0A0A0Q00A",
						"E0E0V0N0U0T0",
						"IOGURTE0I0O0",
						"R0O0A0T0T0M0",
						"A0000RAPOSA0",
						"0000000000T0",
						"000PIMENTÕES"})
			.InContext("CRUCI.17")
				.AddResource("223_Words", "ELFO,ALMOÇO,ANANAS,CANETA,COMPOTA,DONINHA,LAGOSTA,PÊSSEGO,PINGUIM,MELANCIA,QUADRADO,VERMELHO")
				.AddResource("223_Matrix", new string[]{
						"00VERMELHO0Q",
						"00000E00000U",
						"00000LAGOSTA",
						"CANETA00000D",
						"00000N00000R",
						"00D00COMPOTA",
						"00O00I00Ê00D",
						"0ANANAS0S00O",
						"00I00000S000",
						"PINGUIM0ELFO",
						"00H00000G000",
						"00A00ALMOÇO0"})
			.InContext("GUESS.11")
				.AddResource("224_Keys", "A,Á,Ã,Â,B,C,Ç,D,E,É,Ê,F,G,H,I,Í,J,K,L,M,N,Ñ,O,Ó,Õ,P,Q,R,S,T,U,Ü,Ú,V,W,X,Y,Z")
				.AddResource("224_Words", "ROUPÃO,PRT_1,ÁGUA,PRT_2,AVIÃO,PRT_3,AGULHA,PRT_4,ÁRVORES,PRT_5,ÁRVORE,PRT_6,DAMASCO,PRT_7,ALUNO,PRT_8,DOENTE,PRT_9,ANANÁS,PRT_10,PATO,PRT_11,ANJO,PRT_13,MELANCIA,PRT_14,ABELHA,PRT_15,ÁGUIA,PRT_16,LAGOSTA,PRT_17,LARANJA,PRT_18,ARMÁRIO,PRT_19,HARPA,PRT_20,ZANGADO,PRT_21,TOALHA,PRT_22,BURRO,PRT_23,CARRO,PRT_24,BEIJO,PRT_25,BIGODE,PRT_26,BALEIA,PRT_27,MENINA,PRT_28,MENINO,PRT_29,BANANA,PRT_31,BANDEIRA,PRT_32,BARCO,PRT_33,BRANCO,PRT_34,COPO,PRT_35,BOLACHAS,PRT_37,BIFE,PRT_38,AZUL,PRT_39,BOCA,PRT_40,BOSQUE,PRT_41,GARRAFA,PRT_42,BRAÇO,PRT_43,LAGARTA,PRT_44,MANTEIGA,PRT_45,CACTO,PRT_46,MEIAS,PRT_47,CAMISA,PRT_48,CAMIÃO,PRT_49,CAMELO,PRT_50,CAMPO,PRT_51,SINO,PRT_52,VELA,PRT_53,CÃO,PRT_54,CANGURU,PRT_55,CABELOS,PRT_56,CHAPÉU,PRT_57,CABRA,PRT_58,CENOURA,PRT_60,CÁTEDRA,PRT_62,CAVALO,PRT_64,CÍRCULO,PRT_66,VEADO,PRT_67,CHAVES,PRT_68,PREGO,PRT_70,VIOLÃO,PRT_72,CEREJAS,PRT_74,CILINDRO,PRT_75,CINTA,PRT_76,CEBOLA,PRT_77,CIRCO,PRT_78,COCO,PRT_79,RABO,PRT_80,COLAR,PRT_81,PESCOÇO,PRT_82,FACA,PRT_83,COMETA,PRT_84,CONCHA,PRT_85,COELHO,PRT_86,CORDA,PRT_88,CORPO,PRT_89,CREME,PRT_90,CUBO,PRT_91,COLHER,PRT_92,CORAÇÃO,PRT_93,ALMOFADA,PRT_94,DADO,PRT_95,GOLFINHO,PRT_96,DENTES,PRT_97,DESERTO,PRT_98,DEDO,PRT_100,SOFÁ,PRT_101,DUCHE,PRT_102,MULHER,PRT_103,DOUTOR,PRT_104,DRAGÃO,PRT_105,ELEFANTE,PRT_106,ELFO,PRT_107,RELVA,PRT_108,FEIJÕES,PRT_109,FAMÍLIA,PRT_110,FANTASMA,PRT_111,FADA,PRT_113,FELIZ,PRT_114,JANELA,PRT_115,FLOR,PRT_116,FLORES,PRT_117,APITO,PRT_118,RIO,PRT_119,FOCA,PRT_120,FOLHA,PRT_121,TESOURA,PRT_122,GARFO,PRT_123,MATA,PRT_124,QUEIJO,PRT_125,FORMIGA,PRT_126,MORANGO,PRT_127,FLECHA,PRT_128,FOGO,PRT_129,GAVIOTA,PRT_130,GALINHA,PRT_131,GALO,PRT_132,PERNA,PRT_133,CAMARÃO,PRT_134,GATO,PRT_135,GELADO,PRT_136,CASACO,PRT_137,JAGUAR,PRT_138,AMARELO,PRT_139,JARDIM,PRT_140,JOELHO,PRT_141,GIRAFA,PRT_142,GNOMO,PRT_143,BORRACHA,PRT_144,SAIA,PRT_145,GORILA,PRT_146,CINZENTO,PRT_148,LUVAS,PRT_149,MOCHO,PRT_150,SALADA,PRT_156,ILHA,PRT_158,COALA,PRT_164,LAGO,PRT_165,LÂMPADA,PRT_166,LEITE,PRT_167,LEÃO,PRT_168,LEBRE,PRT_169,CAMA,PRT_170,LIVRARIA,PRT_171,LIVRO,PRT_172,LIMONADA,PRT_173,LIMÃO,PRT_174,LAGARTO,PRT_175,LUA,PRT_176,LOBO,PRT_177,MAGO,PRT_178,PORCO,PRT_179,MANGA,PRT_180,MAR,PRT_182,COMPOTA,PRT_183,MARMOTA,PRT_184,CASTANHO,PRT_185,LÁPIS,PRT_186,MAÇÃ,PRT_187,MEL,PRT_188,MIRTILOS,PRT_189,AMORAS,PRT_190,MONSTRO,PRT_191,VACA,PRT_192,NARIZ,PRT_193,NINHO,PRT_197,NAVIO,PRT_194,PRETO,PRT_195,NOZ,PRT_198,NUVEM,PRT_199,GANSO,PRT_201,OLHOS,PRT_202,OLHO,PRT_203,AZEITE,PRT_204,ORELHAS,PRT_206,URSO,PRT_209,PALHAÇO,PRT_211,BOLA,PRT_212,BALÕES,PRT_213,BARRIGA,PRT_214,PANDA,PRT_215,PÃO,PRT_216,CALÇAS,PRT_217,CHINELOS,PRT_218,PAPAIA,PRT_219,PAPAGAIO,PRT_220,PARQUE,PRT_221,BATATA,PRT_222,PAVÃO,PRT_223,OVELHA,PRT_224,CANETA,PRT_225,PANELA,PRT_226,PIMENTA,PRT_227,PERA,PRT_228,PÊSSEGO,PRT_229,PEIXE,PRT_230,PEIXE,PRT_231,PENTE,PRT_232,PRATO,PRT_233,PÉ,PRT_234,PIJAMA,PRT_235,PINGUIM,PRT_236,CHUVA,PRT_237,MORCEGO,PRT_238,PIRÂMIDE,PRT_239,ERVILHAS,PRT_240,PINTOR,PRT_241,PÓLIPO,PRT_243,POLEGAR,PRT_244,FRANGO,PRT_245,TOMATE,PRT_246,PORTA,PRT_247,PRÍNCIPE,PRT_248,PRINCESA,PRT_249,AMEIXA,PRT_250,PINTO,PRT_251,DONINHA,PRT_252,CADERNO,PRT_253,QUADRADO,PRT_254,RÃ,PRT_257,REI,PRT_258,RAINHA,PRT_259,REMO,PRT_260,RÉGUA,PRT_261,ARROZ,PRT_262,ROSA,PRT_263,VERMELHO,PRT_264,RODA,PRT_265,SAL,PRT_266,SABÃO,PRT_268,SAVANA,PRT_269,ESCADAS,PRT_271,SAPATOS,PRT_272,MACACO,PRT_274,TIGELA,PRT_275,ESQUILO,PRT_276,VASSOURA,PRT_277,ESCOLA,PRT_278,CADEIRA,PRT_279,SEMÁFORO,PRT_280,COBRA,PRT_281,SOL,PRT_282,ESPAÇO,PRT_283,ESCOVA,PRT_284,PRAIA,PRT_285,CANSADO,PRT_287,ESTRELA,PRT_288,BOTAS,PRT_291,BRUXA,PRT_292,SUMO,PRT_293,TAMBOR,PRT_294,MESA,PRT_296,TELEFONE,PRT_298,TEMPORAL,PRT_299,TERRA,PRT_300,CABEÇA,PRT_301,TELHADO,PRT_302,TIGRE,PRT_303,RATO,PRT_304,BOLO,PRT_305,BOLO,PRT_306,COMBOIO,PRT_307,TROMBETA,PRT_308,AVE,PRT_309,HOMEM,PRT_312,OVOS,PRT_313,UVA,PRT_315,MALA,PRT_316,BANHEIRA,PRT_317,JARRA,PRT_318,VENTO,PRT_319,VERDE,PRT_320,VESTIDO,PRT_321,ROXO,PRT_322,VIOLINO,PRT_323,RAPOSA,PRT_324,VULCÃO,PRT_325,MOSQUITO,PRT_332,ZEBRA,PRT_333,AÇÚCAR,PRT_337,SOPA,PRT_338");
        }
        #endregion
    }
}
