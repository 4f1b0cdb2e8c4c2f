/*
 * Fills a game dictionary with the German strings and asset references used by a set of children's
 * games. The constructor only passes the dictionary to the LocalizationStore base. All the work is
 * in LoadResources, which builds one long fluent chain on that dictionary. The chain first selects
 * the German culture with InCulture. It then adds general keys, such as button texts, carousel
 * descriptions and prompt identifiers. After that it alternates InContext calls with AddResource
 * calls that carry per-game data, keyed by context names such as APE.11.3 or WRDSRCH.1A.
 */
using GalveVel.Core;
using GalveVel.Core.Localization;
using System;


namespace GalveVel.Kids.Localization
{

    /// <summary>
    /// The German store for the game dictionary; all of its content lives in the LoadResources
    /// override. When editing, keep the value shapes the data already uses: comma-separated lists
    /// inside one string, "@(name)" references, and string arrays. Each array's declared length
    /// must equal its number of initializers exactly, or the file does not compile, as with new
    /// string[241] for the scramble words, new string[6] for each letter's buttons and new
    /// string[12] for each crossword grid. Keys such as 203_Message are repeated with different
    /// text after different InContext calls. Those entries stay apart only if lookups include the
    /// context.
    /// </summary>
    public class LocalizationDE : LocalizationStore
    {
        /// <summary>
        /// The body is empty, so this class adds nothing when it is built; the dictionary goes
        /// straight to the base constructor. LoadResources later writes through this.Dictionary, a
        /// member that is not declared in this class.
        /// </summary>
        public LocalizationDE(GameDictionary dictionary) : base(dictionary)
        {

        }

        /// <summary>
        /// Adds every German entry in one chained expression, so the entries are added in the order
        /// written. LK.Numeri indexes 0 to 20 are paired with 88_DEU to 108_DEU, so each value is
        /// 88 plus the index; index 12, for example, gives 100_DEU. LK.Lettere indexes 0 to 25 are
        /// paired with 177A_DEU to 177Z_DEU, so index 0 is A and index 25 is Z. The Common entry
        /// 218_LettersCount is "26", which matches the contexts APE.11.1 to APE.11.26. Each of
        /// those sets 218_LetterImage to @(218_A) through @(218_Z) in turn, and each holds six
        /// 218_ButtonContents strings.
        /// </summary>
        public override void LoadResources()
        {
            // In the button strings, most entries have the form "image, word, identifier" and the
            // rest hold an image only; in APE.11.24 only the third entry has a word. Each
            // 222_Matrix holds 64 letters, an eight by eight grid read row by row. In WRDSRCH.11,
            // for example, the last eight letters are H,A,U,S,E,L,S,K, so HAUS sits at the start
            // of the bottom row. Each 223_Matrix has twelve rows of twelve characters, with 0
            // marking an empty cell. In CRUCI.11, WALD runs across row 2 and WASSER runs down
            // column 0 from row 2 to row 7. Each 223_Words list holds twelve words, shortest
            // first. 224_Words alternates a word with its identifier, and 224_Keys repeats the 30
            // letters used in RABBIT.11.
            this.Dictionary
                .InCulture(GameLanguage.German)
                .AddResource("GameLoadingMessage1", "Laden, bitte warten")
                .AddResource("GameLoadingMessage2", "Laden...")
                .AddResource("MuteButtonText", "Dämpfen")
                .AddResource("RepeatButtonText", "Wiederholen")
                .AddResource("HelloMessage", "Ciao!")

                .AddResource("DivideChar", "÷")
                .AddResource("MultyplyChar", "×")

                .AddResource("CarouselDescription_ABC", "Wee Kids ABC Word Games ein Lernspiel für Kinder das wirklich aufregend!")
                .AddResource("CarouselDescription_Compilation1", "Mit Wee Kids Compilation endet das Spiel nie! Viel Spaß!")
                .AddResource("CarouselDescription_Compilation2", "Mit Wee Kids Compilation endet das Spiel nie! Viel Spaß!")
                .AddResource("CarouselDescription_Deluxe", "Wee Kids Deluxe ist eine Sammlung von Apps die der Kinder gewidmet ist!")
                .AddResource("CarouselDescription_DrawColor", "Wee Kids Draw&Color ist ein aufregendes Spiel!")
                .AddResource("CarouselDescription_Fun", "Wee Kids Fun: die Entwicklung Ihrer Beobachtungsgabe und Form Anerkennung!")
                .AddResource("CarouselDescription_Game", "Wee Kinderspiele: Diese App hilft Kindern zu entdecken und zu lernen.")
                .AddResource("CarouselDescription_Math", "Wee Kids Math ist ein Lernspiel für Kinder das wirklich Spaß macht!")
                .AddResource("CarouselDescription_Mazes", "Wee Kids Mazes ist ein didaktisches Spiel, das super Spaß macht!")
                .AddResource("CarouselDescription_Memory", "Wee Kids Match for 2 ist ein klassisches Spiel, Viel Spaß!")
                .AddResource("CarouselDescription_MathPath", "Wee Kids Math Paths: Praxis und zur Verbesserung der mathematischen Fähigkeiten, Zug mündliche Berechnung.")
                .AddResource("CarouselDescription_Puzzle", "Wee Kids Puzzle ist ein klassisches Spiel, das zu mehr anregt!")
                .AddResource("CarouselDescription_Shapes", "Wee Kids Shapes ist ein sympathisches Lernspiel für Kinder, das viel Spaß macht!")
                .AddResource("CarouselDescription_Stickers", "Wee Kids Stickers ist ein unterhaltsames und pädagogisches Sofortspiel.")
                .AddResource("CarouselDescription_Sudoku", "Wee Kids Sudoku ist ein tolles Lernspiel, das viel Spaß macht!")
                .AddResource("CarouselDescription_WordSearch", "Wee Kids Wordsearch: Praxis der Suche nach Wörtern in den Gittern versteckt!")
                .AddResource("CarouselDescription_GuessWho", "Guess!? Who I am: entwickeln Beobachtungsgabe, Logik und mentale Geschwindigkeit!")
                .AddResource("CarouselDescription_MonstersMixer", "Monsters Mixer: Erschaffe Dein fantastisches Monster, indem Du alle Zutaten mit dem Monsters Mixer vermischst!")
                .AddResource("CarouselDescription_BuildABear", "Schalte all deine liebsten Pelzigen Freunde von Build-A-Bear frei, die du im Laden kaufst, und sieh dabei zu, wie sie zum Leben erwachen.")

                .AddResource("CiaoGiochiamoInsieme", "14_DEU")
                .AddResource("CompletaConIlSimboloEsatto", "DEU_331")
                .AddResource("CompletaLaSequenza", "DEU_344")
                .AddResource("CompletaLeCaselle", "15_DEU")
                .AddResource("ContiamoInsieme", "16_DEU")
                .AddResource("MaggioreDi", "DEU_332")
                .AddResource("MinoreDi", "DEU_333")
                .AddResource("UgualeA", "DEU_334")
                .AddResource("GiochiamoConLeAddizioni", "25_DEU")
                .AddResource("GiochiamoConLeSottrazioni", "26_DEU")
                .AddResource("OrdinaINumeriDa0A20", "35_DEU")
                .AddResource("OsservaBene", "36_DEU")
                .AddResource("ProntiPartenzaVia", "41_DEU")
                .AddResource("ProvaAncora", "42_DEU")
                .AddResource("TrovaIlNumero", "36_DEU")
                .AddResource("TrovaLeCoppie", "68_DEU")
                .AddResource("Meno", "DEU_337")
                .AddResource("Piu", "DEU_336")
                .AddResource("Uguale", "DEU_340")
                .AddResource("IndovinaLaParola", "DEU_330")
                .AddResource(LK.Numeri[0], "88_DEU")
                .AddResource(LK.Numeri[1], "89_DEU")
                .AddResource(LK.Numeri[2], "90_DEU")
                .AddResource(LK.Numeri[3], "91_DEU")
                .AddResource(LK.Numeri[4], "92_DEU")
                .AddResource(LK.Numeri[5], "93_DEU")
                .AddResource(LK.Numeri[6], "94_DEU")
                .AddResource(LK.Numeri[7], "95_DEU")
                .AddResource(LK.Numeri[8], "96_DEU")
                .AddResource(LK.Numeri[9], "97_DEU")
                .AddResource(LK.Numeri[10], "98_DEU")
                .AddResource(LK.Numeri[11], "99_DEU")
                .AddResource(LK.Numeri[12], "100_DEU")
                .AddResource(LK.Numeri[13], "101_DEU")
                .AddResource(LK.Numeri[14], "102_DEU")
                .AddResource(LK.Numeri[15], "103_DEU")
                .AddResource(LK.Numeri[16], "104_DEU")
                .AddResource(LK.Numeri[17], "105_DEU")
                .AddResource(LK.Numeri[18], "106_DEU")
                .AddResource(LK.Numeri[19], "107_DEU")
                .AddResource(LK.Numeri[20], "108_DEU")
                .AddResource("QualiParoleInizianoPer", "43_DEU")
                .AddResource(LK.Lettere[0], "177A_DEU")
                .AddResource(LK.Lettere[1], "177B_DEU")
                .AddResource(LK.Lettere[2], "177C_DEU")
                .AddResource(LK.Lettere[3], "177D_DEU")
                .AddResource(LK.Lettere[4], "177E_DEU")
                .AddResource(LK.Lettere[5], "177F_DEU")
                .AddResource(LK.Lettere[6], "177G_DEU")
                .AddResource(LK.Lettere[7], "177H_DEU")
                .AddResource(LK.Lettere[8], "177I_DEU")
                .AddResource(LK.Lettere[9], "177J_DEU")
                .AddResource(LK.Lettere[10], "177K_DEU")
                .AddResource(LK.Lettere[11], "177L_DEU")
                .AddResource(LK.Lettere[12], "177M_DEU")
                .AddResource(LK.Lettere[13], "177N_DEU")
                .AddResource(LK.Lettere[14], "177O_DEU")
                .AddResource(LK.Lettere[15], "177P_DEU")
                .AddResource(LK.Lettere[16], "177Q_DEU")
                .AddResource(LK.Lettere[17], "177R_DEU")
                .AddResource(LK.Lettere[18], "177S_DEU")
                .AddResource(LK.Lettere[19], "177T_DEU")
                .AddResource(LK.Lettere[20], "177U_DEU")
                .AddResource(LK.Lettere[21], "177V_DEU")
                .AddResource(LK.Lettere[22], "177W_DEU")
                .AddResource(LK.Lettere[23], "177X_DEU")
                .AddResource(LK.Lettere[24], "177Y_DEU")
                .AddResource(LK.Lettere[25], "177Z_DEU")
                .AddResource("Bravissimo", "9_DEU")
                .AddResource("Bravo", "10_DEU")
                .AddResource("OttimoLavoro", "38_DEU")
                .AddResource("Perfetto", "39_DEU")
                .AddResource("Sorprendente", "60_DEU")
                .AddResource("Super", "62_DEU")

                .InContext("SEQUENCES.21")
                    .AddResource("203_Message", "Vom Niedersten\nzum Höchsten")

                .InContext("SEQUENCES.22")
                    .AddResource("203_Message", "Vom Kleinsten\nzum Größten")

                .InContext("SEQUENCES.23")
                    .AddResource("203_Message", "Vom Leichtesten\nzum Schwersten")

                .InContext("SEQUENCES.24")
                    .AddResource("203_Message", "Vom Kürzesten\nzum Längsten")

                .InContext("SEQUENCES.25")
                    .AddResource("203_Message", "Von Jüngsten\nzum Ältesten")

                .InContext("PIANO.21")
                    .AddResource("204_Notes", "A,B,C,D,E,F,G,A,B,C")
                    .AddResource("204_Sequence", "Sequenz:")
                    .AddResource("204_SequenceCorrect", "Korrigieren!")
                    .AddResource("204_SequencePlay", "Spielen!")
                    .AddResource("204_SequenceWrong", "Falsch!")

                .InContext("PIANO.31")
                    .AddResource("204_Notes", "A,B,C,D,E,F,G,A,B,C")

                .InContext("NUMBERS010.11")
                    .AddResource("211_Numbers", "EINS,ZWEI,DREI,VIER,FÜNF,SECHS,SIEBEN,ACHT,NEUN,ZEHN")

                .InContext("NUMBERS010.12")
                    .AddResource("211_Numbers", "EINS,ZWEI,DREI,VIER,FÜNF,SECHS,SIEBEN,ACHT,NEUN,ZEHN")

                .InContext("NUMBERS010.13")
                    .AddResource("211_Numbers", "EINS,ZWEI,DREI,VIER,FÜNF,SECHS,SIEBEN,ACHT,NEUN,ZEHN")

                .InContext("NUMBERS020.11")
                    .AddResource("214_Numbers", "EINS,ZWEI,DREI,VIER,FÜNF,SECHS,SIEBEN,ACHT,NEUN,ZEHN,ELF,ZWÖLF,DREIZEHN,VIERZEHN,FÜNFZEHN,SECHZEHN,SIEBZEHN,ACHTZEHN,NEUNZEHN,ZWANZIG")

                .InContext("NUMBERS020.12")
                    .AddResource("214_Numbers", "EINS,ZWEI,DREI,VIER,FÜNF,SECHS,SIEBEN,ACHT,NEUN,ZEHN,ELF,ZWÖLF,DREIZEHN,VIERZEHN,FÜNFZEHN,SECHZEHN,SIEBZEHN,ACHTZEHN,NEUNZEHN,ZWANZIG")

                .InContext("NUMBERS020.13")
                    .AddResource("214_Numbers", "EINS,ZWEI,DREI,VIER,FÜNF,SECHS,SIEBEN,ACHT,NEUN,ZEHN,ELF,ZWÖLF,DREIZEHN,VIERZEHN,FÜNFZEHN,SECHZEHN,SIEBZEHN,ACHTZEHN,NEUNZEHN,ZWANZIG")

                .InContext("Common")
                    .AddResource("218_LettersCount", "26")

                .InContext("APE.11.1")
                    .AddResource("218_LetterImage", "@(218_A)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_mela), Apfel,DEU_166",
                        "@(218_semaforo), Ampel  ,DEU_245",
                        "@(218_automobile), Auto, DEU_20",
                        "@(218_ananas), Ananas,DEU_10",
                        "@(218_ape)",
                        "@(218_arancia)"
                    })

                .InContext("APE.11.2")
                    .AddResource("218_LetterImage", "@(218_B)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_foglia), Blatt,DEU_107",
                        "@(218_ape), Biene,DEU_14",
                        "@(218_palla), Ball,DEU_188",
                        "@(218_quadro), Bild,DEU_221",
                        "@(218_bambola)",
                        "@(218_bicicletta)"
                    })

                .InContext("APE.11.3")
                    .AddResource("218_LetterImage", "@(218_C)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_pagliaccio), Clown,DEU_187",
                        "@(218_coro), Chor,DEU_75",
                        "@(218_computer), Computer,DEU_73",
                        "@(218_crema), Creme,DEU_78",
                        "@(218_cavalletta)",
                        "@(218_ciliegia)"
                    })

                .InContext("APE.11.4")
                    .AddResource("218_LetterImage", "@(218_D)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_doccia), Dusche,DEU_89",
                        "@(218_delfino), Delfin,DEU_83",
                        "@(218_3), drei, Empty",
                        "@(218_dinosauro), Dinosaurier,DEU_85",
                        "@(218_dado)",
                        "@(218_divano)"
                    })

                .InContext("APE.11.5")
                    .AddResource("218_LetterImage", "@(218_E)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_elefante), Elefant,DEU_92",
                        "@(218_eschimese), Eskimo,DEU_95",
                        "@(218_quak), Ente, Empty",
                        "@(218_angelo), Engel,DEU_13",
                        "@(218_farfalla)",
                        "@(218_erba)"
                    })

                .InContext("APE.11.6")
                    .AddResource("218_LetterImage", "@(218_F)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_finestra), Fenster,DEU_101",
                        "@(218_unghia), Fingernagel,DEU_279",
                        "@(218_bicicletta), Fahrrad,DEU_30",
                        "@(218_ventaglio), Fächer,DEU_287",
                        "@(218_forchetta)",
                        "@(218_foglia)"
                    })

                .InContext("APE.11.7")
                    .AddResource("218_LetterImage", "@(218_G)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_forchetta), Gabel,DEU_109",
                        "@(218_erba), Gras,DEU_94",
                        "@(218_bicchiere), Glas,DEU_29",
                        "@(218_giraffa), Giraffe,DEU_126",
                        "@(218_gelato)",
                        "@(218_gufo)"
                    })

                .InContext("APE.11.8")
                    .AddResource("218_LetterImage", "@(218_H)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_hockey), Hockey,DEU_132",
                        "@(218_hostess), Hostess,DEU_133",
                        "@(218_gallina), Henne,DEU_116",
                        "@(218_cavalletta), Heuschrecke,DEU_58",
                        "@(218_bicicletta)",
                        "@(218_gufo)"
                    })

                .InContext("APE.11.9")
                    .AddResource("218_LetterImage", "@(218_I)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_riccio), Igel,DEU_225",
                        "@(218_indiano), Indianer,DEU_136",
                        "@(218_iglu), Iglu, DEU_135",
                        "@(218_isola), Insel ,DEU_139",
                        "@(218_imbuto)",
                        "@(218_insalata)"
                    })

                .InContext("APE.11.10")
                    .AddResource("218_LetterImage", "@(218_J)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_jeans), Jeans,DEU_140",
                        "@(218_jolly), Joker,DEU_143",
                        "@(218_Jeep), jeep, DEU_141",
                        "@(218_yoyo), jò-jò, DEU_142",
                        "@(218_gallina)",
                        "@(218_indiano)"
                    })

                .InContext("APE.11.11")
                    .AddResource("218_LetterImage", "@(218_K)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_kraphen), Krapfen, DEU_146 ",
                        "@(218_koala), Koala,DEU_145",
                        "@(218_ciliegia), Kirsche,DEU_67",
                        "@(218_mucca), Kuh,DEU_169",
                        "@(218_coltello)",
                        "@(218_delfino)"
                    })

                .InContext("APE.11.12")
                    .AddResource("218_LetterImage", "@(218_L)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_leone), Löwe,DEU_150",
                        "@(218_lampada), Lampe,DEU_148",
                        "@(218_righello), Lineal,DEU_227",
                        "@(218_agnello), Lamm,DEU_3",
                        "@(218_luna)",
                        "@(218_lumaca)"
                    })

                .InContext("APE.11.13")
                    .AddResource("218_LetterImage", "@(218_M)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_luna), Mond,DEU_156",
                        "@(218_topo), Maus,DEU_272",
                        "@(218_latte), Milch,DEU_149",
                        "@(218_conchiglia), Muschel,DEU_74",
                        "@(218_mela)",
                        "@(218_maiale)"
                    })

                .InContext("APE.11.14")
                    .AddResource("218_LetterImage", "@(218_N)")
                    .AddResource("218_ButtonContents", new string[6]{
                        "@(218_naso), Nase,DEU_172",
                        "@(218_rinoceronte), Nashorn,DEU_228",
                        "@(218_chiodo), Nagel,DEU_64",
                        "@(218_nido), Nest,DEU_176",
                        "@(218_neve)",
                        "@(218_nave)"
                    })

                .InContext("APE.11.15")
                    .AddResource("218_LetterImage", "@(218_O)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_arancia), Orange,DEU_15",
                        "@(218_frutta), Obst,DEU_113",
                        "@(218_orecchio), Ohr,DEU_184",
                        "@(218_orchestra), Orchester,DEU_182",
                        "@(218_orso)",
                        "@(218_ombrello)"
                    })

                .InContext("APE.11.16")
                    .AddResource("218_LetterImage", "@(218_P)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_pinguino), Pinguin,DEU_208",
                        "@(218_cavallo), Pferd,DEU_59",
                        "@(218_pavone), Pfau,DEU_197",
                        "@(218_fischietto), Pfeife,DEU_103",
                        "@(218_palla)",
                        "@(218_pulcino)"
                    })

                .InContext("APE.11.17")
                    .AddResource("218_LetterImage", "@(218_Q)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_medusa), Qualle,DEU_165",
                        "@(218_flautoTraverso), Querflöte, DEU_105",
                        "@(218_quadrato), Quadrat,Empty",
                        "@(218_ricotta), Quark,DEU_226",
                        "@(218_quattro)",
                        "@(218_quadro)"
                    })

                .InContext("APE.11.18")
                    .AddResource("218_LetterImage", "@(218_R)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_ruota), Rad,DEU_231",
                        "@(218_ombrello), Regenschirm,DEU_181",
                        "@(218_zaino), Rucksack,DEU_300",
                        "@(218_scivolo), Rutsche,DEU_241",
                        "@(218_racchetta)",
                        "@(218_rospo)"
                    })

                .InContext("APE.11.19")
                    .AddResource("218_LetterImage", "@(218_S)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_sole), Sonne,DEU_247",
                        "@(218_stivali), Stiefel,DEU_259",
                        "@(218_scheletro), Skelett,DEU_237",
                        "@(218_divano), Sofa,DEU_88",
                        "@(218_medusa)",
                        "@(218_luna)"
                    })

                .InContext("APE.11.20")
                    .AddResource("218_LetterImage", "@(218_T)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_tamburo), Trommel,DEU_262",
                        "@(218_tigre), Tiger,DEU_271",
                        "@(218_pentola), Topf,DEU_200",
                        "@(218_pomodoro), Tomate,DEU_217",
                        "@(218_topo)",
                        "@(218_trenino)"
                    })

                .InContext("APE.11.21")
                    .AddResource("218_LetterImage", "@(218_U)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_orologio), Uhr,DEU_185",
                        "@(218_gufo), Uhu,DEU_131",
                        "@(218_sommergibile), U-Boot,DEU_248",
                        "@(218_bustaDaLettere), Umschlag, DEU_39",
                        "@(218_uva)",
                        "@(218_unicorno)"
                    })

                .InContext("APE.11.22")
                    .AddResource("218_LetterImage", "@(218_V)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_vaso), Vase,DEU_286",
                        "@(218_vulcano), Vulkan,DEU_292",
                        "@(218_vampiro), Vampir,DEU_285",
                        "@(218_violino), Violine,DEU_290",
                        "@(218_valigia)",
                        "@(218_ventaglio)"
                    })

                .InContext("APE.11.23")
                    .AddResource("218_LetterImage", "@(218_W)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_windsurf), Windsurf,DEU_293",
                        "@(218_wurstel), Würstel,DEU_294",
                        "@(218_dado), Würfel,DEU_82",
                        "@(218_acqua), Wasser,DEU_1",
                        "@(218_wafer)",
                        "@(218_unicorno)"
                    })

                .InContext("APE.11.24")
                    .AddResource("218_LetterImage", "@(218_X)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_scheletro)",
                        "@(218_fragola)",
                        "@(218_xilofono), Xilophon,DEU_295",
                        "@(218_gelato)",
                        "@(218_bicchiere)",
                        "@(218_chiavi)"
                    })

                .InContext("APE.11.25")
                    .AddResource("218_LetterImage", "@(218_Y)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_yogurt), Yoghurt,DEU_299",
                        "@(218_yoga), Yoga,DEU_298",
                        "@(218_yeti), Yeti,DEU_297",
                        "@(218_yacht), Yacht,DEU_296",
                        "@(218_ape)",
                        "@(218_zaino)"
                    })

                .InContext("APE.11.26")
                    .AddResource("218_LetterImage", "@(218_Z)")
                    .AddResource("218_ButtonContents", new string[6] {
                        "@(218_zebra), Zebra,DEU_302",
                        "@(218_trenino), Zug, DEU_275",
                        "@(218_tenda), Zelt,DEU_267",
                        "@(218_nano), Zwerg,DEU_171",
                        "@(218_zoccolo)",
                        "@(218_zaino)"
                    })

                .InContext("RABBIT.11")
                    .AddResource("219_Words", "A,Ä,B,C,D,E,F,G,H,I,J,K,L,M,N,O,Ö,P,Q,R,S,ß,T,U,Ü,V,W,X,Y,Z")

                .InContext("MEMOABC.11")
                    .AddResource("220_Words", "Fisch,Krebs,Koralle,Krake,Rettungsring,Seepferd,Anker,Muschel,Delfin,Seestern")

                .InContext("MEMOABC.12")
                    .AddResource("220_Words", "Biene,Schwein,Schnecke,Bär,Heuschrecke,Stechmücke,Maus,Tiger,Löwe,Schmetterling")

                .InContext("MEMOABC.13")
                    .AddResource("220_Words", "Fahrrad,Schiff,Vase,Würfel,Holzschuh,Sofa,Auto,Schirm,Uhr,Haus")

                .InContext("MEMOABC.14")
                    .AddResource("220_Words", "Pizza,Hot-Dog,Orange,Kirsche,Ei,Banane,Kuchen,Eis,Trauben,Bonbons")

                .InContext("WRDSCRMBL.11")
                    .AddResource("221_WordsAndImages", new string[241] {
                        "Wasser, @(221_acqua), DEU_1 ",
                        "Flugzeug, @(221_aereo), DEU_2 ",
                        "Nabel, @(221_ago), DEU_4 ",
                        "Bäume, @(221_alberi), DEU_5 ",
                        "Baum, @(221_albero), DEU_6 ",
                        "Aprikose, @(221_albicocca), DEU_7 ",
                        "Schüler, @(221_alunno), DEU_8 ",
                        "krank, @(221_ammalato), DEU_9 ",
                        "Ananas, @(221_ananas), DEU_10 ",
                        "Ente, @(221_anatra), DEU_11 ",
                        "Angel, @(221_angelo), DEU_13 ",
                        "Biene, @(221_ape), DEU_14 ",
                        "Orange, @(221_arancia), DEU_15 ",
                        "Schrank, @(221_armadio), DEU_16 ",
                        "harfe, @(221_arpa), DEU_17 ",
                        "zornig, @(221_arrabbiato), DEU_18 ",
                        "Esel, @(221_asino), DEU_19 ",
                        "Auto, @(221_automobile), DEU_20 ",
                        "kuss, @(221_bacio), DEU_21 ",
                        "Wal, @(221_balena), DEU_22 ",
                        "tänzerin, @(221_ballerina), DEU_23 ",
                        "Mädchen, @(221_bambina), DEU_24 ",
                        "Junge, @(221_bambino), DEU_25 ",
                        "Banane, @(221_banana), DEU_26 ",
                        "fahne, @(221_bandiera), DEU_27 ",
                        "Boot, @(221_barca), DEU_28 ",
                        "Glas, @(221_bicchiere), DEU_29 ",
                        "Fahrrad, @(221_bicicletta), DEU_30 ",
                        "Kekse, @(221_biscotti), DEU_31 ",
                        "Mund, @(221_bocca), DEU_32 ",
                        "Wald, @(221_bosco), DEU_33 ",
                        "Flasche, @(221_bottiglia), DEU_34 ",
                        "Arm, @(221_braccio), DEU_35 ",
                        "Raupe, @(221_bruco), DEU_36 ",
                        "Butter, @(221_burro), DEU_37 ",
                        "Autobus, @(221_bus), DEU_38 ",
                        "Kaffee, @(221_caffe), DEU_40 ",
                        "Strümpfe, @(221_calze), DEU_41 ",
                        "Hemd, @(221_camicia), DEU_42 ",
                        "Kamel, @(221_cammello), DEU_43 ",
                        "Land, @(221_campagna), DEU_44 ",
                        "glocke, @(221_campana), DEU_45 ",
                        "Kerze, @(221_candela), DEU_46 ",
                        "Hund, @(221_cane), DEU_47 ",
                        "Känguru, @(221_canguro), DEU_48 ",
                        "Haare, @(221_capelli), DEU_49 ",
                        "Hut, @(221_cappello), DEU_50 ",
                        "Ziege, @(221_capra), DEU_51 ",
                        "Bonbons, @(221_caramelle), DEU_53 ",
                        "Karotte, @(221_carota), DEU_54 ",
                        "Haus, @(221_casa), DEU_55 ",
                        "Pult, @(221_cattedra), DEU_56 ",
                        "Ritter, @(221_cavaliere), DEU_57 ",
                        "Pferd, @(221_cavallo), DEU_59 ",
                        "Hirsch, @(221_cervo), DEU_61 ",
                        "Gurke, @(221_cetriolo), DEU_62 ",
                        "schnecke, @(221_chiocciola), DEU_63 ",
                        "gitarre, @(221_chitarra), DEU_65 ",
                        "Kringel, @(221_ciambelle), DEU_66 ",
                        "Kirsche, @(221_ciliegie), DEU_68 ",
                        "Gürtel, @(221_cintura), DEU_69 ",
                        "Zwiebel, @(221_cipolla), DEU_70 ",
                        "Hals, @(221_collo), DEU_71 ",
                        "Messer, @(221_coltello), DEU_72 ",
                        "Komet, @(221_stellaCometa), DEU_256 ",
                        "Körper  , @(221_corpo), DEU_76 ",
                        "Würfel, @(221_cubo), DEU_79 ",
                        "Löffel, @(221_cucchiaio), DEU_80 ",
                        "Herz, @(221_cuore), DEU_81 ",
                        "Delfin, @(221_delfino), DEU_83 ",
                        "Wüste, @(221_deserto), DEU_84 ",
                        "Zehe, @(221_ditoPiede), DEU_86 ",
                        "Finger, @(221_ditoMano), DEU_87 ",
                        "Sofa, @(221_divano), DEU_88 ",
                        "Dusche, @(221_doccia), DEU_89 ",
                        "Frau, @(221_donna), DEU_90 ",
                        "Drache, @(221_drago), DEU_91 ",
                        "Elefant, @(221_elefante), DEU_92 ",
                        "Elf, @(221_elfo), DEU_93 ",
                        "Gras, @(221_erba), DEU_94 ",
                        "Bohnen, @(221_fagioli), DEU_96 ",
                        "Familie, @(221_famiglia), DEU_97 ",
                        "Fee, @(221_fata), DEU_99 ",
                        "fröhlich, @(221_felice), DEU_100 ",
                        "Fenster, @(221_finestra), DEU_101 ",
                        "Blumen, @(221_fiori), DEU_102 ",
                        "Fluss, @(221_fiume), DEU_104 ",
                        "Robbe, @(221_foca), DEU_106 ",
                        "Schere, @(221_forbici), DEU_108 ",
                        "Gabel, @(221_forchetta), DEU_109 ",
                        "Käse, @(221_formaggio), DEU_110 ",
                        "Ameise, @(221_formica), DEU_111 ",
                        "pfeil, @(221_freccia), DEU_112 ",
                        "Pilz, @(221_fungo), DEU_114 ",
                        "Möwe, @(221_gabbiano), DEU_115 ",
                        "Henne, @(221_gallina), DEU_116 ",
                        "Hahn, @(221_gallo), DEU_117 ",
                        "Bein, @(221_gamba), DEU_118 ",
                        "Garnele, @(221_gamberetto), DEU_119 ",
                        "Katze, @(221_gatto), DEU_120 ",
                        "Eis, @(221_gelato), DEU_121 ",
                        "Jacke, @(221_giaccone), DEU_122 ",
                        "Jaguar, @(221_giaguaro), DEU_123 ",
                        "Garten, @(221_giardino), DEU_124 ",
                        "Knie, @(221_ginocchio), DEU_125 ",
                        "Giraffe, @(221_giraffa), DEU_126 ",
                        "Zwerg, @(221_gnomo), DEU_127 ",
                        "Rock, @(221_gonna), DEU_128 ",
                        "Gorilla, @(221_gorilla), DEU_129 ",
                        "Krebs, @(221_granchio), DEU_130 ",
                        "Uhu, @(221_gufo), DEU_131 ",
                        "Salat, @(221_insalata), DEU_137 ",
                        "Nilpferd, @(221_ippopotamo), DEU_138 ",
                        "Insel, @(221_isola), DEU_139 ",
                        "Kiwi, @(221_kiwi), DEU_144 ",
                        "Koala, @(221_koala), DEU_145 ",
                        "See, @(221_lago), DEU_147 ",
                        "lampe, @(221_lampada), DEU_148 ",
                        "Milch, @(221_latte), DEU_149 ",
                        "Löwe, @(221_leone), DEU_150 ",
                        "Hase, @(221_lepre), DEU_151 ",
                        "Bett, @(221_letto), DEU_152 ",
                        "Buch, @(221_libro), DEU_153 ",
                        "Zitrone, @(221_limone), DEU_154 ",
                        "Eidechse  , @(221_lucertola), DEU_155 ",
                        "Mond, @(221_luna), DEU_156 ",
                        "Wolf, @(221_lupo), DEU_157 ",
                        "Zauberer, @(221_mago), DEU_158 ",
                        "Schwein, @(221_maiale), DEU_159 ",
                        "Mango, @(221_mango), DEU_160 ",
                        "Hand, @(221_mano), DEU_161 ",
                        "Meer, @(221_mare), DEU_162 ",
                        "Braun, @(221_marrone), DEU_163 ",
                        "Bleistift, @(221_matita), DEU_164 ",
                        "Qualle, @(221_medusa), DEU_165 ",
                        "Apfel, @(221_mela), DEU_166 ",
                        "Regal, @(221_mensola), DEU_167 ",
                        "Berg, @(221_montagna), DEU_168 ",
                        "Kuh, @(221_mucca), DEU_169 ",
                        "Muffins, @(221_muffins), DEU_170 ",
                        "Nase, @(221_naso), DEU_172 ",
                        "Schiff, @(221_nave), DEU_173 ",
                        "Nebel, @(221_nebbia), DEU_174 ",
                        "Schnee, @(221_neve), DEU_175 ",
                        "nest, @(221_nido), DEU_176 ",
                        "Wolke, @(221_nuvola), DEU_177 ",
                        "Gans, @(221_oca), DEU_178 ",
                        "Augen, @(221_occhi), DEU_179 ",
                        "Öl, @(221_olio), DEU_180 ",
                        "Ohren, @(221_orecchie), DEU_183 ",
                        "Uhr, @(221_orologio), DEU_185 ",
                        "Bär, @(221_orso), DEU_186 ",
                        "Ball, @(221_palla), DEU_188 ",
                        "Bauch, @(221_pancia), DEU_189 ",
                        "Panda, @(221_panda), DEU_190 ",
                        "Brot, @(221_pane), DEU_191 ",
                        "Bäckerei, @(221_panetteria), DEU_192 ",
                        "Hose, @(221_pantaloni), DEU_193 ",
                        "Papaya, @(221_papaya), DEU_194 ",
                        "Park, @(221_parco), DEU_196 ",
                        "Pfau, @(221_pavone), DEU_197 ",
                        "Schaf, @(221_pecora), DEU_198 ",
                        "Feder, @(221_penna), DEU_199 ",
                        "Topf, @(221_pentola), DEU_200 ",
                        "Pfeffer, @(221_pepe), DEU_201 ",
                        "Birne, @(221_pera), DEU_202 ",
                        "Pfirsich, @(221_pesca), DEU_203 ",
                        "Fisch, @(221_pesceAnimale), DEU_204 ",
                        "Kamm, @(221_pettine), DEU_205 ",
                        "Teller, @(221_piatto), DEU_206 ",
                        "Fuß, @(221_piede), DEU_207 ",
                        "Pinguin, @(221_pinguino), DEU_208 ",
                        "Regen, @(221_pioggia), DEU_209 ",
                        "Pyramide, @(221_piramide), DEU_210 ",
                        "Erbsen, @(221_piselli), DEU_211 ",
                        "maler, @(221_pittore), DEU_212 ",
                        "Krake, @(221_polipo), DEU_214 ",
                        "Huhn, @(221_pollo), DEU_215 ",
                        "Pol, @(221_polo), DEU_216 ",
                        "Tomate, @(221_pomodoro), DEU_217 ",
                        "Tür, @(221_porta), DEU_218 ",
                        "Prinz, @(221_principe), DEU_219 ",
                        "Heft, @(221_quaderno), DEU_220 ",
                        "Frosch, @(221_rana), DEU_222 ",
                        "König, @(221_re), DEU_223 ",
                        "Königin, @(221_regina), DEU_224 ",
                        "Lineal, @(221_righello), DEU_227 ",
                        "Nashorn, @(221_rinoceronte), DEU_228 ",
                        "Reis, @(221_riso), DEU_229 ",
                        "Rosarot, @(221_rosaFiore), DEU_230 ",
                        "Salz, @(221_sale), DEU_232 ",
                        "Seife, @(221_sapone), DEU_234 ",
                        "Savane, @(221_savana), DEU_235 ",
                        "Schuhe, @(221_scarpe), DEU_236 ",
                        "Rücken, @(221_schiena), DEU_238 ",
                        "Schal, @(221_sciarpa), DEU_239 ",
                        "Affe, @(221_scimmia), DEU_240 ",
                        "Rutsche, @(221_scivolo), DEU_241 ",
                        "Besen  , @(221_scopa), DEU_242 ",
                        "Schule, @(221_scuola), DEU_243 ",
                        "Stuhl, @(221_sedia), DEU_244 ",
                        "Schlange, @(221_serpente), DEU_246 ",
                        "Sonne, @(221_sole), DEU_247 ",
                        "Bürste, @(221_spazzola), DEU_249 ",
                        "Strand, @(221_spiaggia), DEU_250 ",
                        "Spinat, @(221_spinaci), DEU_251 ",
                        "Haifisch, @(221_squalo), DEU_252 ",
                        "Teich, @(221_stagno), DEU_253 ",
                        "müde, @(221_stanco), DEU_254 ",
                        "Seestern, @(221_stellaMarina), DEU_257 ",
                        "Sterne, @(221_stelle), DEU_258 ",
                        "Stiefel, @(221_stivali), DEU_259 ",
                        "Hexe, @(221_strega), DEU_260 ",
                        "Saft, @(221_succo), DEU_261 ",
                        "trommel, @(221_tamburo), DEU_262 ",
                        "Tisch, @(221_tavolo), DEU_263 ",
                        "Tasse, @(221_tazza), DEU_264 ",
                        "Telefon, @(221_telefono), DEU_265 ",
                        "Gewitter, @(221_temporale), DEU_266 ",
                        "Erde, @(221_terra), DEU_268 ",
                        "Kopf, @(221_testa), DEU_269 ",
                        "Dach, @(221_tetto), DEU_270 ",
                        "Tiger, @(221_tigre), DEU_271 ",
                        "Maus, @(221_topo), DEU_272 ",
                        "Torte, @(221_torta), DEU_273 ",
                        "Zug, @(221_treno), DEU_275 ",
                        "traurig, @(221_triste), DEU_276 ",
                        "trompete, @(221_tromba), DEU_277 ",
                        "Vogel, @(221_uccello), DEU_278 ",
                        "Mann, @(221_uomo), DEU_280 ",
                        "Eier, @(221_uova), DEU_281 ",
                        "Trauben, @(221_uva), DEU_283 ",
                        "Koffer, @(221_valigia), DEU_284 ",
                        "Wind, @(221_vento), DEU_288 ",
                        "Kleid, @(221_vestitoDonna), DEU_289 ",
                        "geige, @(221_violino), DEU_290 ",
                        "Fuchs, @(221_volpe), DEU_291 ",
                        "Zebra, @(221_zebra), DEU_302 ",
                        "zucker, @(221_zucchero), DEU_304 ",
                        "Zucchini, @(221_zucchine), DEU_305 ",
                        "Suppe, @(221_zuppa), DEU_306 "
                    })

                .InContext("WRDSRCH.11")
                    .AddResource("222_Words", "EIMER,EIS,GRAS,HAUS,RAD,SAND,SONNE,WIESE,WIND")
                    .AddResource("222_Matrix", "Y,X,W,R,E,B,P,J,K,P,R,N,Z,I,A,D,J,P,N,A,R,F,S,U,W,O,W,E,D,S,D,W,S,I,M,R,V,N,G,I,P,I,E,P,A,V,R,N,E,C,P,S,K,D,A,D,H,A,U,S,E,L,S,K")

                .InContext("WRDSRCH.12")
                    .AddResource("222_Words", "AST,BALL,BAUM,BLAU,FRUCHT,MEHL,RING,SACK,TÜR")
                    .AddResource("222_Matrix", "Z,I,H,W,F,B,H,R,G,M,Y,L,R,L,W,S,T,L,H,K,U,A,Q,R,H,E,C,U,C,U,O,I,M,A,Z,L,H,F,R,N,S,H,L,T,T,Ü,H,G,A,A,S,S,T,D,Q,H,B,A,U,M,J,W,N,F")

                .InContext("WRDSRCH.13")
                    .AddResource("222_Words", "AUTO,BIENE,BLUME,EI,GELB,HASE,HUND,KNOPF,MOND")
                    .AddResource("222_Matrix", "K,K,F,Z,H,U,N,D,H,N,G,Q,T,C,I,Q,A,O,B,I,E,N,E,L,S,P,W,M,V,O,E,I,E,F,U,O,T,M,E,K,V,L,Y,U,D,O,E,F,B,W,A,J,D,N,G,V,V,G,E,L,B,D,B,D")

                .InContext("WRDSRCH.14")
                    .AddResource("222_Words", "FEDER,GABEL,HIMMEL,HOLZ,HUT,RASEN,STEIN,STERN,TOPF")
                    .AddResource("222_Matrix", "S,G,R,T,E,O,O,A,T,J,A,T,N,D,H,N,E,B,S,R,Q,H,U,T,I,R,E,F,E,D,E,R,N,T,N,Z,Q,W,G,U,S,E,L,G,A,B,E,L,M,O,T,O,P,F,L,B,H,I,M,M,E,L,I,Q")

                .InContext("WRDSRCH.15")
                    .AddResource("222_Words", "BIRNE,BLAU,HEFT,HENNE,KARTE,LAMPE,LÖFFEL,SCHUH,VOGEL")
                    .AddResource("222_Matrix", "B,I,R,N,E,O,P,D,H,Y,Y,N,R,L,B,S,E,Z,H,K,E,L,L,C,N,P,E,F,A,X,A,H,N,L,F,K,O,R,U,U,E,Ö,T,R,C,U,T,H,L,V,O,G,E,L,E,E,H,C,L,A,M,P,E,E")

                .InContext("WRDSRCH.16")
                    .AddResource("222_Words", "BUCH,FOTO,KATZE,MESSER,PFERD,RING,SEIL,STIFT,WASSER")
                    .AddResource("222_Matrix", "W,A,S,S,E,R,K,Y,B,G,Z,W,T,O,A,H,U,K,L,F,T,T,T,K,C,W,I,O,Q,L,Z,W,H,T,F,M,I,U,E,R,S,P,F,E,R,D,X,I,M,E,S,S,E,R,T,N,I,P,W,S,K,O,Y,G")

                .InContext("WRDSRCH.17")
                    .AddResource("222_Words", "BAD,BETT,BLATT,KISTE,LAUS,ROLLER,SPIEL,WALD,WEG")
                    .AddResource("222_Matrix", "V,Q,L,T,W,E,G,D,L,W,T,Z,V,J,A,G,W,E,A,K,S,B,S,R,B,Z,I,L,W,P,P,O,R,V,E,Y,D,U,I,L,Z,K,I,S,T,E,E,L,B,L,A,T,T,D,L,E,L,A,U,S,O,D,O,R")

                .InContext("WRDSRCH.18")
                    .AddResource("222_Words", "BILD,FISCH,HEFT,KUCHEN,NETZ,REIS,ROT,SALAT,ZUG")
                    .AddResource("222_Matrix", "Z,A,R,S,Z,D,E,N,U,A,I,T,M,H,N,L,G,E,E,C,A,L,K,L,R,N,O,Y,F,F,U,H,O,F,I,S,C,H,C,E,T,B,I,L,D,P,H,F,W,S,A,L,A,T,E,T,I,O,K,H,T,N,N,F")

                .InContext("WRDSRCH.19")
                    .AddResource("222_Words", "APFEL,DRACHEN,GLAS,HEU,KÄFER,KIND,KUGEL,NACHT,SCHERE")
                    .AddResource("222_Matrix", "D,G,L,A,S,T,E,P,R,K,I,N,D,P,M,K,A,L,V,U,O,H,E,U,C,K,Ä,F,E,R,A,G,H,R,G,H,P,O,P,E,E,M,H,N,K,I,F,L,N,N,A,C,H,T,E,Y,S,C,H,E,R,E,L,Q")

                .InContext("WRDSRCH.1A")
                    .AddResource("222_Words", "FELD,FEUER,HERD,HUND,MEER,MUTTER,REGEN,SCHIFF,STRAND")
                    .AddResource("222_Matrix", "S,C,H,I,F,F,W,Q,X,B,E,E,R,W,A,R,S,T,R,A,N,D,R,M,J,C,D,M,A,O,E,E,T,J,C,D,Y,V,G,E,G,C,L,F,E,U,E,R,A,E,H,U,N,D,N,V,F,M,U,T,T,E,R,N")

                .InContext("WRDSRCH.1B")
                    .AddResource("222_Words", "ANKER,ATLAS,BROT,DECKE,HEMD,SEIFE,TISCH,TUCH,VATER")
                    .AddResource("222_Matrix", "T,A,Z,F,U,I,V,M,I,N,E,D,T,R,A,E,S,K,H,E,M,D,T,H,C,E,T,A,E,E,E,L,H,R,I,B,S,C,R,B,S,N,W,F,K,K,L,R,T,U,C,H,E,E,B,O,G,O,A,T,L,A,S,T")

                .InContext("WRDSRCH.1C")
                    .AddResource("222_Words", "BUS,HAHN,HOF,KORB,LIFT,PARK,SCHAF,SPORT,STUHL")
                    .AddResource("222_Matrix", "S,P,O,R,T,S,U,W,H,U,L,F,G,F,E,A,A,M,I,S,T,U,H,L,H,L,S,C,H,A,F,S,N,G,F,T,S,K,G,B,L,Q,S,H,D,V,R,F,K,U,V,H,N,O,O,P,B,P,A,R,K,H,F,R")

                .InContext("WRDSRCH.1D")
                    .AddResource("222_Words", "BAUM,ERDE,GABEL,KÄSE,MAUS,STERN,TEICH,TORTE,VOGEL")
                    .AddResource("222_Matrix", "G,E,R,D,E,S,R,E,K,A,S,V,N,T,S,U,Ä,X,B,Q,L,E,T,T,S,I,K,E,Z,R,E,O,E,N,G,O,L,N,I,R,N,O,P,W,H,J,C,T,V,M,A,U,S,A,H,E,T,V,B,A,U,M,R,N")

                .InContext("WRDSRCH.1E")
                    .AddResource("222_Words", "BESEN,FLASCHE,GÜRTEL,KRINGEL,LÖFFEL,NEBEL,SCHULE,TELLER,WALD")
                    .AddResource("222_Matrix", "E,D,H,W,A,L,D,T,F,L,A,S,C,H,E,E,G,S,C,H,U,L,E,L,Ü,U,D,N,E,M,D,L,R,W,O,F,E,U,L,E,T,M,F,T,P,B,J,R,E,Ö,N,B,E,S,E,N,L,K,R,I,N,G,E,L")

                .InContext("WRDSRCH.1F")
                    .AddResource("222_Words", "BERG,BIENE,GÜRTEL,HENNE,MEER,MÖWE,PILZ,REGAL,SCHWEIN")
                    .AddResource("222_Matrix", "H,P,X,W,H,S,C,A,E,D,I,Z,H,C,B,V,N,F,V,L,N,H,E,G,N,U,D,D,Z,W,R,Ü,E,L,R,R,X,E,G,R,B,I,E,N,E,I,D,T,R,E,G,A,L,N,B,E,M,Ö,W,E,J,W,X,L")

                .InContext("WRDSRCH.1G")
                    .AddResource("222_Words", "AUGEN,BETT,GANS,HASE,HUND,KERZE,LAND,LÖWE,MILCH")
                    .AddResource("222_Matrix", "B,M,M,I,L,C,H,A,U,E,P,J,I,C,N,N,V,R,T,H,X,H,Q,L,R,N,R,T,X,U,G,A,S,A,U,G,E,N,A,N,K,E,R,Z,E,D,N,D,H,Z,H,A,S,E,S,T,M,M,K,J,L,Ö,W,E")

                .InContext("WRDSRCH.1H")
                    .AddResource("222_Words", "BÜRSTE,ESEL,GRAU,INSEL,MOND,ORANGE,ROSAROT,STRAND,WOLF")
                    .AddResource("222_Matrix", "E,O,R,A,N,G,E,Z,S,M,Y,D,W,O,G,X,E,P,B,G,O,K,R,I,L,C,Ü,K,L,E,A,N,Y,S,R,F,F,P,U,S,R,O,S,A,R,O,T,E,Z,S,T,R,A,N,D,L,S,B,E,S,M,O,N,D")

                .InContext("WRDSRCH.1I")
                    .AddResource("222_Words", "APFEL,BLUMEN,FENSTER,FLUSS,FRÖHLICH,QUALLE,ROBBE,SCHIFF,UHU")
                    .AddResource("222_Matrix", "B,L,U,M,E,N,U,F,W,N,O,Y,O,Q,F,R,A,P,F,E,L,I,E,Ö,W,V,B,R,H,R,N,H,M,N,O,C,U,O,S,L,T,Q,S,H,C,B,T,I,F,L,U,S,S,B,E,C,Q,U,A,L,L,E,R,H")

                .InContext("WRDSRCH.1J")
                    .AddResource("222_Words", "BÄR,BOHNEN,EIS,FAMILIE,GRAS,JACKE,KATZE,PFAU,UHR")
                    .AddResource("222_Matrix", "B,F,A,M,I,L,I,E,P,O,B,I,E,E,X,R,F,O,H,K,F,E,Ä,D,A,E,C,N,D,B,I,C,U,A,T,N,E,O,G,S,J,P,F,L,R,N,C,U,K,A,T,Z,E,B,W,H,Z,H,O,G,R,A,S,R")

                .InContext("WRDSRCH.1K")
                    .AddResource("222_Words", "AMEISE,BANANE,BOOT,DELFIN,FAHRRAD,GLAS,HERZ,STUHL,WEIß")
                    .AddResource("222_Matrix", "F,B,O,O,T,E,D,N,A,S,T,U,H,L,I,G,H,B,I,A,J,F,O,I,R,A,H,M,L,I,E,S,R,N,D,E,A,Y,A,W,A,A,D,I,R,L,H,E,D,N,R,S,G,Z,R,I,N,E,V,E,A,R,O,ß")

                .InContext("WRDSRCH.1L")
                    .AddResource("222_Words", "AFFE,FROSCH,FUCHS,HAARE,HUT,REGEN,SCHAL,WOLKE,ZIEGE")
                    .AddResource("222_Matrix", "F,R,O,S,C,H,Z,X,U,P,G,S,N,D,V,Z,C,A,C,E,H,E,A,I,H,A,G,S,A,W,F,E,S,E,B,C,A,G,F,G,R,Z,I,H,R,H,E,E,S,Y,R,A,E,W,U,Z,U,W,O,L,K,E,W,T")

                .InContext("WRDSRCH.1M")
                    .AddResource("222_Words", "BAUCH,GELB,HALS,KOMET,MESSER,RAUPE,SCHWARZ,WASSER,ZWERG")
                    .AddResource("222_Matrix", "W,A,S,S,E,R,Q,B,A,Z,C,C,V,H,L,M,W,B,H,J,P,E,X,T,R,A,W,A,G,S,E,Z,A,U,A,S,L,M,E,W,U,C,R,A,O,S,R,E,P,H,Z,K,B,X,Y,R,E,M,E,S,S,E,R,G")

                .InContext("WRDSRCH.1N")
                    .AddResource("222_Words", "FINGER,KÖRPER,PFAU,RÜCKEN,SCHERE,SOFA,WÜSTE,ZEHE,ZITRONE")
                    .AddResource("222_Matrix", "F,I,N,G,E,R,Z,I,R,I,E,T,J,Z,E,G,Ü,R,O,N,E,I,H,K,C,O,W,Ü,S,T,E,Ö,K,P,F,A,U,R,V,R,E,J,F,U,N,O,P,P,N,O,X,L,B,N,H,E,S,C,H,E,R,E,K,R")

                .InContext("WRDSRCH.1O")
                    .AddResource("222_Words", "DREIECK,FEDER,GARTEN,HIRSCH,KNIE,KOFFER,SCHUHE,STIEFEL,TASSE")
                    .AddResource("222_Matrix", "D,S,T,I,E,F,E,L,R,K,O,F,F,E,R,E,E,G,K,A,M,E,S,T,I,A,T,O,D,S,J,R,E,R,E,E,A,X,T,K,C,T,F,T,K,N,I,E,K,E,S,C,H,U,H,E,W,N,H,I,R,S,C,H")

                .InContext("CRUCI.11")
                    .AddResource("223_Words", "ENTE,MUND,WALD,ANGEL,BÄUME,JUNGE,NABEL,WASSER,SCHRANK,FLUGZEUG,BADEMANTEL,REGENBOGEN")
                    .AddResource("223_Matrix", new string[12] {
                        "000BÄUME0000",
                        "000A00000000",
                        "WALD0J000R00",
                        "A00E0U000E0A",
                        "S00MUND00G0N",
                        "S00A0G000E0G",
                        "E00N0E0E0N0E",
                        "R00T000NABEL",
                        "000E000T0O00",
                        "00FLUGZEUG00",
                        "000000000E00",
                        "0000SCHRANK0"
                    })

                .InContext("CRUCI.12")
                    .AddResource("223_Words", "ZUG,WALD,BAUCH,ZWERG,GÜRTEL,KOFFER,DREIECK,FLASCHE,RUTSCHE,SCHÜSSEL,DSCHUNGEL,SCHOKOLADE")
                    .AddResource("223_Matrix", new string[12] {
                        "00000000F0K0",
                        "DSCHUNGEL0O0",
                        "000000Ü0A0F0",
                        "0WALD0R0S0F0",
                        "S000RUTSCHE0",
                        "C0B0E0E0H0R0",
                        "H0A0I0L0E000",
                        "Ü0U0E0000ZUG",
                        "S0C0C0000W00",
                        "SCHOKOLADE00",
                        "E00000000R00",
                        "L00000000G00"
                    })

                .InContext("CRUCI.13")
                    .AddResource("223_Words", "BUCH,FRAU,HEFT,SEIFE,DRACHE,DUSCHE,SCHERE,ELEFANT,ZITRONE,EIDECHSE,ZWETSCHGE,MARIENKÄFER")
                    .AddResource("223_Matrix", new string[12] {
                        "0000S00S00Z0",
                        "EIDECHSE00W0",
                        "00U0H00I00E0",
                        "00S0ELEFANT0",
                        "00C0R00E00S0",
                        "00H0E0Z0BUCH",
                        "00E000I000H0",
                        "000000T000G0",
                        "00F00DRACHE0",
                        "00R000O00E00",
                        "0MARIENKÄFER",
                        "00U000E00T00"
                    })

                .InContext("CRUCI.14")
                    .AddResource("223_Words", "HUND,LAND,PULT,TOPF,FEDER,KEKSE,KERZE,SCHAF,LINEAL,BÄCKEREI,SCHNITZEL,WASSERFALL")
                    .AddResource("223_Matrix", new string[12] {
                        "0SCHAF00P000",
                        "000U0000U000",
                        "SCHNITZEL000",
                        "000D0000TOPF",
                        "00000000000E",
                        "00000000LAND",
                        "0BÄCKEREI00E",
                        "0000E000N00R",
                        "0000KERZE000",
                        "0000S000A000",
                        "WASSERFALL00",
                        "000000000000"
                    })

                .InContext("CRUCI.15")
                    .AddResource("223_Words", "BAUM,KAMM,FISCH,WOLKE,AMEISE,FROSCH,SCHNEE,SCHWARZ,ERDBEERE,PFIRSICH,PLANETEN,ZAUBERER")
                    .AddResource("223_Matrix", new string[12] {
                        "0000WOLKE00K",
                        "F0000000R00A",
                        "R0S0P000D00M",
                        "O0C0L000BAUM",
                        "SCHWARZ0E000",
                        "C0N0N0AMEISE",
                        "H0E0E0U0R000",
                        "00E0T0B0E0F0",
                        "0000E0E000I0",
                        "0000N0R000S0",
                        "000000E000C0",
                        "000PFIRSICH0"
                    })

                .InContext("CRUCI.16")
                    .AddResource("223_Words", "WAL,AUTO,HERZ,KREIS,PFERD,DELFIN,KAFFEE,LÖFFEL,KRINGEL,MÄDCHEN,STRÜMPFE,ZAHNPASTA")
                    .AddResource("223_Matrix", new string[12] {
                        "00000M0W0000",
                        "000H0Ä0A0000",
                        "000E0DELFIN0",
                        "S00R0C000000",
                        "T00ZAHNPASTA",
                        "R0000E00000U",
                        "Ü0KRINGEL00T",
                        "M0R00000Ö00O",
                        "PFERD000F000",
                        "F0I00000F000",
                        "E0S0KAFFEE00",
                        "00000000L000"
                    })

                .InContext("CRUCI.17")
                    .AddResource("223_Words", "ERDE,SAFT,SONNE,TISCH,RÜCKEN,SCHUHE,APRIKOSE,GEWITTER,SCHAUKEL,FERNSEHER,STECHMÜCKE,ÜBERRASCHT")
                    .AddResource("223_Matrix", new string[12] {
                        "00ÜBERRASCHT",
                        "0000R0Ü0C000",
                        "0000D0C0H000",
                        "SONNE0K0U00A",
                        "C00000E0H00P",
                        "H00FERNSEHER",
                        "A000000A000I",
                        "U0000T0F000K",
                        "K0GEWITTER0O",
                        "E0000S00000S",
                        "L0STECHMÜCKE",
                        "00000H000000"
                    })

                .InContext("GUESS.11")
                    .AddResource("224_Keys", "A,Ä,B,C,D,E,F,G,H,I,J,K,L,M,N,O,Ö,P,Q,R,S,ß,T,U,Ü,V,W,X,Y,Z")
                    .AddResource("224_Words", "WASSER,DEU_1,NABEL,DEU_4,BÄUME,DEU_5,BAUM,DEU_6,SCHÜLER,DEU_8,KRANK,DEU_9,ANANAS,DEU_10,ENTE,DEU_11,ENGEL,DEU_13,BIENE,DEU_14,ORANGE,DEU_15,SCHRANK,DEU_16,HARFE,DEU_17,ZORNIG,DEU_18,ESEL,DEU_19,AUTO,DEU_20,KUSS,DEU_21,WAL,DEU_22,MÄDCHEN,DEU_24,JUNGE,DEU_25,BANANE,DEU_26,FAHNE,DEU_27,BOOT,DEU_28,GLAS,DEU_29,FAHRRAD,DEU_30,KEKSE,DEU_31,MUND,DEU_32,WALD,DEU_33,FLASCHE,DEU_34,ARM,DEU_35,RAUPE,DEU_36,BUTTER,DEU_37,AUTOBUS,DEU_38,KAFFEE,DEU_40,HEMD,DEU_42,KAMEL,DEU_43,LAND,DEU_44,GLOCKE,DEU_45,KERZE,DEU_46,HUND,DEU_47,KÄNGURU,DEU_48,HAARE,DEU_49,HUT,DEU_50,ZIEGE,DEU_51,BONBONS,DEU_53,KAROTTE,DEU_54,HAUS,DEU_55,PULT,DEU_56,RITTER,DEU_57,PFERD,DEU_59,HIRSCH,DEU_61,GURKE,DEU_62,GITARRE,DEU_65,KRINGEL,DEU_66,KIRSCHE,DEU_67,GÜRTEL,DEU_69,ZWIEBEL,DEU_70,HALS,DEU_71,MESSER,DEU_72,KOMET,DEU_256,WÜRFEL,DEU_79,LÖFFEL,DEU_80,HERZ,DEU_81,DELFIN,DEU_83,WÜSTE,DEU_84,ZEHE,DEU_86,FINGER,DEU_87,SOFA,DEU_88,DUSCHE,DEU_89,FRAU,DEU_90,DRACHE,DEU_91,ELEFANT,DEU_92,ELF,DEU_93,GRAS,DEU_94,BOHNEN,DEU_96,FAMILIE,DEU_97,FEE,DEU_99,FENSTER,DEU_101,BLUMEN,DEU_102,FLUSS,DEU_104,ROBBE,DEU_106,SCHERE,DEU_108,GABEL,DEU_109,KÄSE,DEU_110,AMEISE,DEU_111,PFEIL,DEU_112,PILZ,DEU_114,MÖWE,DEU_115,HENNE,DEU_116,HAHN,DEU_117,BEIN,DEU_118,GARNELE,DEU_119,KATZE,DEU_120,EIS,DEU_121,JACKE,DEU_122,JAGUAR,DEU_123,GARTEN,DEU_124,KNIE,DEU_125,GIRAFFE,DEU_126,ZWERG,DEU_127,ROCK,DEU_128,GORILLA,DEU_129,KREBS,DEU_130,UHU,DEU_131,SALAT,DEU_137,INSEL,DEU_139,KIWI,DEU_144,KOALA,DEU_145,SEE,DEU_147,LAMPE,DEU_148,MILCH,DEU_149,LÖWE,DEU_150,HASE,DEU_151,BETT,DEU_152,BUCH,DEU_153,ZITRONE,DEU_154,MOND,DEU_156,WOLF,DEU_157,SCHWEIN,DEU_159,MANGO,DEU_160,HAND,DEU_161,MEER,DEU_162,BRAUN,DEU_163,QUALLE,DEU_165,APFEL,DEU_166,REGAL,DEU_167,BERG,DEU_168,KUH,DEU_169,MUFFINS,DEU_170,NASE,DEU_172,SCHIFF,DEU_173,NEBEL,DEU_174,SCHNEE,DEU_175,NEST,DEU_176,WOLKE,DEU_177,GANS,DEU_178,AUGEN,DEU_179,ÖL,DEU_180,OHREN,DEU_183,UHR,DEU_185,BÄR,DEU_186,BALL,DEU_188,BAUCH,DEU_189,PANDA,DEU_190,BROT,DEU_191,HOSE,DEU_193,PAPAYA,DEU_194,PAPAGEI,DEU_195,PARK,DEU_196,PFAU,DEU_197,SCHAF,DEU_198,FEDER,DEU_199,TOPF,DEU_200,PFEFFER,DEU_201,BIRNE,DEU_202,FISCH,DEU_204,KAMM,DEU_205,TELLER,DEU_206,FUß,DEU_207,PINGUIN,DEU_208,REGEN,DEU_209,ERBSEN,DEU_211,MALER,DEU_212,KRAKE,DEU_214,HUHN,DEU_215,POL,DEU_216,TOMATE,DEU_217,TÜR,DEU_218,PRINZ,DEU_219,HEFT,DEU_220,FROSCH,DEU_222,KÖNIG,DEU_223,KÖNIGIN,DEU_224,LINEAL,DEU_227,NASHORN,DEU_228,REIS,DEU_229,ROSAROT,DEU_230,SALZ,DEU_232,SEIFE,DEU_234,SAVANE,DEU_235,SCHUHE,DEU_236,RÜCKEN,DEU_238,SCHAL,DEU_239,AFFE,DEU_240,RUTSCHE,DEU_241,BESEN  ,DEU_242,SCHULE,DEU_243,STUHL,DEU_244,SONNE,DEU_247,BÜRSTE,DEU_249,STRAND,DEU_250,SPINAT,DEU_251,TEICH,DEU_253,MÜDE,DEU_254,STERN,DEU_255,STERNE,DEU_258,STIEFEL,DEU_259,HEXE,DEU_260,SAFT,DEU_261,TROMMEL,DEU_262,TISCH,DEU_263,TASSE,DEU_264,TELEFON,DEU_265,ERDE,DEU_268,KOPF,DEU_269,DACH,DEU_270,TIGER,DEU_271,MAUS,DEU_272,TORTE,DEU_273,ZUG,DEU_275,TRAURIG,DEU_276,VOGEL,DEU_278,MANN,DEU_280,EIER,DEU_281,TRAUBEN,DEU_283,KOFFER,DEU_284,WIND,DEU_288,KLEID,DEU_289,GEIGE,DEU_290,FUCHS,DEU_291,ZEBRA,DEU_302,ZUCKER,DEU_304");
        }
    }
}
