/*
 * Registers the Italian text the game looks up: interface captions, store descriptions, short
 * identifier strings such as 14_ITA under prompt and praise keys, and per-context data for the
 * individual mini-games. The constructor only hands the shared GameDictionary to
 * LocalizationStore, so no entries exist until LoadResources runs. LoadResources is one fluent
 * chain. It selects the Italian culture once, then interleaves InContext calls with AddResource
 * calls. Each entry sits after whichever InContext call comes before it in the chain, and the
 * first block comes before any InContext call.
 */
using System;
using GalveVel.Core.Localization;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// The class declares no fields and reaches shared state only through base.Dictionary. Many
	/// values are comma-separated lists packed into one string. 204_Notes holds ten note names,
	/// 211_Numbers holds ten number words and 214_Numbers twenty. Each MEMOABC context holds ten
	/// words, and one of them, stella marina, contains a space. 219_Words and 224_Keys both hold
	/// the 26 letters A to Z. 224_Words alternates a word with an identifier, as in GIALLO then
	/// ITA_122, so its items must be added or removed in pairs to keep every word next to its
	/// identifier.
	/// </summary>
	public class LocalizationIT : LocalizationStore
	{
		/// <summary>
		/// The constructor passes the dictionary straight to the base constructor and loads nothing
		/// itself. A caller still has to invoke LoadResources before any Italian entry exists in
		/// the dictionary.
		/// </summary>
		public LocalizationIT (GameDictionary dictionary)
			: base(dictionary)
		{
		}

		/// <summary>
		/// Builds every Italian entry in a single fluent statement, so each call must return the
		/// object that the next call continues on. Order matters here. Keys such as 203_Message
		/// (five times, under SEQUENCES.21 to SEQUENCES.25) and 211_Numbers (three times) are added
		/// again after different InContext calls, so moving a line past an InContext call changes
		/// which context string it follows. The LK.Numeri entries map index n to (88 + n)_ITA for n
		/// from 0 to 20; for example, index 12 gets 100_ITA. LK.Lettere index n gets 177 followed
		/// by the nth capital letter, so index 2 gets 177C_ITA.
		/// </summary>
		public override void LoadResources ()
		{

			// Each of the contexts APE.11.1 to APE.11.26 (one per letter, matching the
			// 218_LettersCount value of 26) passes six 218_ButtonContents strings. Some entries
			// hold only an @(…) image. Entries that also carry a word and an identifier use words
			// starting with that context's letter: APE.11.2, with image 218_B, lists Bicchiere,
			// Banana, Bicicletta and Bambola beside bare pentola and palla. The first 222_Matrix
			// holds 64 letters, which fit an 8-by-8 grid whose first row, PIGIAMAZ, contains
			// PIGIAMA. Each 223_Matrix passes twelve rows of 12 characters, with 0 outside the
			// words. In CRUCI.11, column 5 read downward spells CUSCINO.
			base.Dictionary.
				InCulture (GameLanguage.Italian).

				AddResource ("GameLoadingMessage1", "Caricamento, attendere prego").
				AddResource ("GameLoadingMessage2", "Caricamento...").
				AddResource ("MuteButtonText", "Muto").
				AddResource ("RepeatButtonText", "Ripeti").
				AddResource ("HelloMessage", "Ciao!").
				AddResource ("DivideChar", ""+'÷').
				AddResource ("MultyplyChar", ""+'×').

				AddResource ("CarouselDescription_ABC", "Wee Kids ABC Word Games è un divertente gioco didattico di parole per bambini!").
				AddResource ("CarouselDescription_Compilation1", "Wee Kids Compillation - una meravigliosa \"compilation\" di App per bambini! Il gioco non finisce mai!").
				AddResource ("CarouselDescription_Compilation2", "Wee Kids Compillation - una meravigliosa \"compilation\" di App per bambini! Il gioco non finisce mai!").
				AddResource ("CarouselDescription_Deluxe", "Wee Kids Deluxe è una raccolta di App dedicate alla crescita  dei bambini!").
				AddResource ("CarouselDescription_DrawColor", "Wee Kids Draw&Color: un gioco stimolante e creativo!").
				AddResource ("CarouselDescription_Fun", "Ti piacciono Stickers e Puzzle?... Allora scarica Wee Kids Fun!").
				AddResource ("CarouselDescription_Game", "Un'altra App super divertente di Fiabe&Giochi!").
				AddResource ("CarouselDescription_Math", "Wee Kids Math: impara la matematica divertendoti!").
				AddResource ("CarouselDescription_Mazes", "Wee Kids Mazes è un gioco didattico per bambini super divertente!").
				AddResource ("CarouselDescription_Memory", "Wee Kids Match for 2: il più classico dei giochi, sempre veramente divertente!").
				AddResource ("CarouselDescription_MathPath", "Wee Kids Math Path: Esercitarsi coi numeri non è mai stato così divertente!").
				AddResource ("CarouselDescription_Puzzle", "Wee Kids Puzzle è un gioco classico e sempre stimolante!").
				AddResource ("CarouselDescription_Shapes", "Wee Kids Shapes è un gioco didattico per bambini simpatico e divertente!").
				AddResource ("CarouselDescription_Stickers", "Wee Kids Stickers è un gioco immediato, divertente ed educativo!").
				AddResource ("CarouselDescription_Sudoku", "Wee Kids Sudoku è un gioco didattico per bambini simpatico e divertente!").
				AddResource ("CarouselDescription_WordSearch", "Wee Kids Wordsearch: esercitati cercando le parole nascoste nelle griglie.").
				AddResource ("CarouselDescription_GuessWho", "Guess!? Who I am: sviluppa la capacità di osservazione, logica e velocità mentale!").
				AddResource ("CarouselDescription_MonstersMixer", "Monsters Mixer: Crea il tuo fantastico Mostro!").
				AddResource ("CarouselDescription_BuildABear", "Sblocca tutti i tuoi  amici pelosi preferiti di Build-A-Bear che acquisti in negozio, e guardali prendere vita.").

				AddResource ("StoreRestoreProductsButton", "Ripristina tutti gli acquisti").
				AddResource ("StoreRestoreProductsDescription", "Clicca OK per recuperare gratuitamente tutti i prodotti già acquistati su altri dispositivi Apple con lo stesso Apple ID.").
							  
				AddResource ("CiaoGiochiamoInsieme", "14_ITA").
				AddResource ("CompletaConIlSimboloEsatto", "ITA_342").
				AddResource ("CompletaLaSequenza", "ITA_355").		
				AddResource ("CompletaLeCaselle", "15_ITA").
				AddResource ("ContiamoInsieme", "16_ITA").		
				AddResource ("MaggioreDi", "ITA_343").		
				AddResource ("MinoreDi", "ITA_344").		
				AddResource ("UgualeA", "ITA_345").		
				AddResource ("GiochiamoConLeAddizioni", "25_ITA").
				AddResource ("GiochiamoConLeSottrazioni", "26_ITA").
				AddResource ("OrdinaINumeriDa0A20", "35_ITA").
				AddResource ("OsservaBene", "36_ITA").		
				AddResource ("ProntiPartenzaVia", "41_ITA").		
				AddResource ("ProvaAncora", "42_ITA").		
				AddResource ("TrovaIlNumero", "36_ITA").		
				AddResource ("TrovaLeCoppie", "68_ITA").
				AddResource ("Meno", "ITA_348").		
				AddResource ("Piu", "ITA_347").		
				AddResource ("Uguale", "ITA_351").
				AddResource ("IndovinaLaParola", "ITA_341").

				AddResource (LK.Numeri[0], "88_ITA").
				AddResource (LK.Numeri[1], "89_ITA").
				AddResource (LK.Numeri[2], "90_ITA").
				AddResource (LK.Numeri[3], "91_ITA").
				AddResource (LK.Numeri[4], "92_ITA").
				AddResource (LK.Numeri[5], "93_ITA").
				AddResource (LK.Numeri[6], "94_ITA").
				AddResource (LK.Numeri[7], "95_ITA").
				AddResource (LK.Numeri[8], "96_ITA").
				AddResource (LK.Numeri[9], "97_ITA").
				AddResource (LK.Numeri[10], "98_ITA").
				AddResource (LK.Numeri[11], "99_ITA").
				AddResource (LK.Numeri[12], "100_ITA").
				AddResource (LK.Numeri[13], "101_ITA").
				AddResource (LK.Numeri[14], "102_ITA").
				AddResource (LK.Numeri[15], "103_ITA").
				AddResource (LK.Numeri[16], "104_ITA").
				AddResource (LK.Numeri[17], "105_ITA").
				AddResource (LK.Numeri[18], "106_ITA").
				AddResource (LK.Numeri[19], "107_ITA").
				AddResource (LK.Numeri[20], "108_ITA").

				AddResource ("QualiParoleInizianoPer", "43_ITA").
							
				AddResource (LK.Lettere[0], "177A_ITA").
				AddResource (LK.Lettere[1], "177B_ITA").
				AddResource (LK.Lettere[2], "177C_ITA").
				AddResource (LK.Lettere[3], "177D_ITA").
				AddResource (LK.Lettere[4], "177E_ITA").
				AddResource (LK.Lettere[5], "177F_ITA").
				AddResource (LK.Lettere[6], "177G_ITA").
				AddResource (LK.Lettere[7], "177H_ITA").
				AddResource (LK.Lettere[8], "177I_ITA").
				AddResource (LK.Lettere[9], "177J_ITA").
				AddResource (LK.Lettere[10], "177K_ITA").
				AddResource (LK.Lettere[11], "177L_ITA").
				AddResource (LK.Lettere[12], "177M_ITA").
				AddResource (LK.Lettere[13], "177N_ITA").
				AddResource (LK.Lettere[14], "177O_ITA").
				AddResource (LK.Lettere[15], "177P_ITA").
				AddResource (LK.Lettere[16], "177Q_ITA").
				AddResource (LK.Lettere[17], "177R_ITA").
				AddResource (LK.Lettere[18], "177S_ITA").
				AddResource (LK.Lettere[19], "177T_ITA").
				AddResource (LK.Lettere[20], "177U_ITA").
				AddResource (LK.Lettere[21], "177V_ITA").
				AddResource (LK.Lettere[22], "177W_ITA").
				AddResource (LK.Lettere[23], "177X_ITA").
				AddResource (LK.Lettere[24], "177Y_ITA").
				AddResource (LK.Lettere[25], "177Z_ITA").
							
				AddResource ("Bravissimo", "9_ITA").
				AddResource ("Bravo", "10_ITA").
				AddResource ("OttimoLavoro", "38_ITA").
				AddResource ("Perfetto", "39_ITA").
				AddResource ("Sorprendente", "60_ITA").
				AddResource ("Super", "62_ITA").


				InContext ("SEQUENCES.21").
				AddResource ("203_Message", "Dal più basso\n al più alto").
				InContext ("SEQUENCES.22").
				AddResource ("203_Message", "Dal più piccolo\n al più grande").
				InContext ("SEQUENCES.23").
				AddResource ("203_Message", "Dal più leggero\n al più pesante").
				InContext ("SEQUENCES.24").
				AddResource ("203_Message", "Dal più corto\n al più lungo").
				InContext ("SEQUENCES.25").
				AddResource ("203_Message", "Dal più giovane\n al più anziano").
							
				InContext ("PIANO.21").
				AddResource ("204_Notes", "La,Si,Do,Re,Mi,Fa,Sol,La,Si,Do").
				AddResource ("204_Sequence", "Sequenza:").
				AddResource ("204_SequenceCorrect", "Corretto!").
				AddResource ("204_SequencePlay", "Suona!").
				AddResource ("204_SequenceWrong", "Sbagliato!").
				InContext ("PIANO.31").
				AddResource ("204_Notes", "La,Si,Do,Re,Mi,Fa,Sol,La,Si,Do").
							
				InContext ("NUMBERS010.11").
				AddResource ("211_Numbers", "UNO,DUE,TRE,QUATTRO,CINQUE,SEI,SETTE,OTTO,NOVE,DIECI").
				InContext ("NUMBERS010.12").
				AddResource ("211_Numbers", "UNO,DUE,TRE,QUATTRO,CINQUE,SEI,SETTE,OTTO,NOVE,DIECI").
				InContext ("NUMBERS010.13").
				AddResource ("211_Numbers", "UNO,DUE,TRE,QUATTRO,CINQUE,SEI,SETTE,OTTO,NOVE,DIECI").
							
				InContext ("NUMBERS020.11").
				AddResource ("214_Numbers", "UNO,DUE,TRE,QUATTRO,CINQUE,SEI,SETTE,OTTO,NOVE,DIECI,UNDICI,DODICI,TREDICI,QUATTORDICI,QUINDICI,SEDICI,DICIASSETTE,DICIOTTO,DICIANNOVE,VENTI").
				InContext ("NUMBERS020.12").
				AddResource ("214_Numbers", "UNO,DUE,TRE,QUATTRO,CINQUE,SEI,SETTE,OTTO,NOVE,DIECI,UNDICI,DODICI,TREDICI,QUATTORDICI,QUINDICI,SEDICI,DICIASSETTE,DICIOTTO,DICIANNOVE,VENTI").
				InContext ("NUMBERS020.13").
				AddResource ("214_Numbers", "UNO,DUE,TRE,QUATTRO,CINQUE,SEI,SETTE,OTTO,NOVE,DIECI,UNDICI,DODICI,TREDICI,QUATTORDICI,QUINDICI,SEDICI,DICIASSETTE,DICIOTTO,DICIANNOVE,VENTI").

				InContext ("Common").
				AddResource ("218_LettersCount", "26").
				InContext ("APE.11.1").
				AddResource ("218_LetterImage", "@(218_A)").
				AddResource ("218_ButtonContents", 		"@(218_arancia), Arancia,ITA_15", 
				                                        "@(218_ape, Ape),ITA_13", 
				                                        "@(218_gallina)", 
				                                        "@(218_automobile), Automobile, ITA_18", 
				                                        "@(218_leone)", 
				                                        "@(218_ananas), Ananas,ITA_8"
				                                        ).
				InContext ("APE.11.2").
				AddResource ("218_LetterImage", "@(218_B)").
				AddResource ("218_ButtonContents", 		"@(218_pentola)", 
				                                        "@(218_bicchiere), Bicchiere,ITA_27", 
				                                        "@(218_banana), Banana,ITA_23", 
				                                        "@(218_bicicletta), Bicicletta,ITA_28", 
				                                        "@(218_bambola), Bambola,ITA_22", 
				                                        "@(218_palla)"
				).
				InContext ("APE.11.3").
				AddResource ("218_LetterImage", "@(218_C)").
				AddResource ("218_ButtonContents", 		"@(218_cavalletta), Cavalletta,ITA_58", 
				                                        "@(218_albero)", 
				                                        "@(218_casa), Casa,ITA_55", 
				                                        "@(218_rosa)", 
				                                        "@(218_ciliegia), Ciliegia,ITA_64", 
				                                        "@(218_cuscino), Cuscino,ITA_78"
				).
				InContext ("APE.11.4").
				AddResource ("218_LetterImage", "@(218_D)").
				AddResource ("218_ButtonContents", 		"@(218_doccia), Doccia,ITA_88", 
				                                        "@(218_divano), Divano,ITA_85", 
				                                        "@(218_tamburo)", 
				                                        "@(218_delfino), Delfino,ITA_80", 
				                                        "@(218_dado), Dado,ITA_79", 
				                                        "@(218_trenino)" 
				).
				InContext ("APE.11.5").
				AddResource ("218_LetterImage", "@(218_E)").
				AddResource ("218_ButtonContents", 		"@(218_erba), Erba,ITA_94", 
				                                        "@(218_elefante), Elefante,ITA_92", 
				                                        "@(218_eschimese), Eschimese,ITA_95", 
				                                        "@(218_fungo)", 
				                                        "@(218_euro), Euro,ITA_96", 
				                                        "@(218_scoiattolo)"
				).
				InContext ("APE.11.6").
				AddResource ("218_LetterImage", "@(218_F)").
				AddResource ("218_ButtonContents", 		"@(218_finestra), Finestra,ITA_103", 
				                                        "@(218_foglia), Foglia,ITA_107", 
				                                        "@(218_vaso)", 
				                                        "@(218_valigia)", 
				                                        "@(218_farfalla), Farfalla,ITA_99", 
				                                        "@(218_forchetta), Forchetta,ITA_109"
				).
				InContext ("APE.11.7").
				AddResource ("218_LetterImage", "@(218_G)").
				AddResource ("218_ButtonContents", 		"@(218_sgabello)", 
				                                        "@(218_topo)", 
				                                        "@(218_gallina), Gallina,ITA_116", 
				                                        "@(218_gufo), Gufo,ITA_135", 
				                                        "@(218_girasole), Girasole,ITA_125", 
				                                        "@(218_gelato), Gelato,ITA_120"
				).
				InContext ("APE.11.8").
				AddResource ("218_LetterImage", "@(218_H)").
				AddResource ("218_ButtonContents", 		"@(218_cavallo)", 
				                                        "@(218_polipo)", 
				                                        "@(218_hotel), Hotel,ITA_139", 
				                                        "@(218_palma)", 
				                                        "@(218_hockey), Hockey,ITA_136", 
				                                        "@(218_hostess), Hostess,ITA_137"
				).
				InContext ("APE.11.9").
				AddResource ("218_LetterImage", "@(218_I)").
				AddResource ("218_ButtonContents", 		"@(218_palma)", 
				                                        "@(218_imbuto), Imbuto,ITA_141", 
				                                        "@(218_insalata), Insalata,ITA_143", 
				                                        "@(218_indiano), Indiano,ITA_142", 
				                                        "@(218_igloo), Igloo,ITA_140", 
				                                        "@(218_tanica)"
				).
				InContext ("APE.11.10").
				AddResource ("218_LetterImage", "@(218_J)").
				AddResource ("218_ButtonContents", 		"@(218_jeans), Jeans,ITA_146", 
				                                        "@(218_jolly), Jolly,ITA_147", 
				                                        "@(218_tanica)", 
				                                        "@(218_phon)", 
				                                        "@(218_joypad), Joypad, ITA_148", 
				                                        "@(218_sgabello)"
				).
				InContext ("APE.11.11").
				AddResource ("218_LetterImage", "@(218_K)").
				AddResource ("218_ButtonContents", 		"@(218_kraphen), Krapfen, ITA_152", 
				                                        "@(218_koala), Koala,ITA_151", 
				                                        "@(218_ostrica)", 
				                                        "@(218_cactus)", 
				                                        "@(218_casa)", 
				                                        "@(218_karate), Karate,ITA_149"
				).
				InContext ("APE.11.12").
				AddResource ("218_LetterImage", "@(218_L)").
				AddResource ("218_ButtonContents", 		"@(218_ruota)", 
				                                        "@(218_leone), Leone,ITA_157", 
				                                        "@(218_luna), Luna,ITA_164", 
				                                        "@(218_libro), Libro,ITA_160", 
				                                        "@(218_lampada), Lampada,ITA_154", 
				                                        "@(218_racchetta)"
				).
				InContext ("APE.11.13").
				AddResource ("218_LetterImage", "@(218_M)").
				AddResource ("218_ButtonContents", 		"@(218_mela), Mela,ITA_175", 
				                                        "@(218_ostrica)", 
				                                        "@(218_mano), Mano,ITA_170", 
				                                        "@(218_mucca), Mucca,ITA_180", 
				                                        "@(218_naso)", 
				                                        "@(218_maiale), Maiale,ITA_169"
				).
				InContext ("APE.11.14").
				AddResource ("218_LetterImage", "@(218_N)").
				AddResource ("218_ButtonContents", 		"@(218_nuvole), Nuvole,ITA_187", 
				                                        "@(218_frutto)", 
				                                        "@(218_neve), Neve,ITA_185", 
				                                        "@(218_mutande)", 
				                                        "@(218_naso), Naso,ITA_182", 
				                                        "@(218_nave), Nave,ITA_183"
				).
				InContext ("APE.11.15").
				AddResource ("218_LetterImage", "@(218_O)").
				AddResource ("218_ButtonContents", 		"@(218_topo)", 
				                                        "@(218_orologio), Orologio,ITA_194", 
				                                        "@(218_occhio), Occhio,ITA_190", 
				                                        "@(218_orso), Orso,ITA_195", 
				                                        "@(218_ombrello), Ombrello,ITA_192", 
				                                        "@(218_uva)"
				).
				InContext ("APE.11.16").
				AddResource ("218_LetterImage", "@(218_P)").
				AddResource ("218_ButtonContents", 		"@(218_bosco)", 
				                                        "@(218_pinguino), Pinguino,ITA_219", 
				                                        "@(218_pentola), Pentola,ITA_207", 
				                                        "@(218_balena)", 
				                                        "@(218_pulcino), Pulcino,ITA_231", 
				                                        "@(218_palla), Palla,ITA_197"
				).
				InContext ("APE.11.17").
				AddResource ("218_LetterImage", "@(218_Q)").
				AddResource ("218_ButtonContents", 		"@(218_quattro), Quattro,Empty", 
				                                        "@(218_cavallo)", 
				                                        "@(218_quadro), Quadro,ITA_235", 
				                                        "@(218_quadrifoglio), Quadrifoglio,ITA_234", 
				                                        "@(218_polipo)", 
				                                        "@(218_quaderno), Quaderno,ITA_233"
				).
				InContext ("APE.11.18").
				AddResource ("218_LetterImage", "@(218_R)").
				AddResource ("218_ButtonContents", 		"@(218_ruota), Ruota,ITA_244", 
				                                        "@(218_racchetta), Racchetta,ITA_236", 
				                                        "@(218_rana), Rana,ITA_237", 
				                                        "@(218_papera)", 
				                                        "@(218_rosa), Rosa, ITA_243", 
				                                        "@(218_bacello)"
				).
				InContext ("APE.11.19").
				AddResource ("218_LetterImage", "@(218_S)").
				AddResource ("218_ButtonContents", 		"@(218_scheletro), Scheletro,ITA_251", 
				                                        "@(218_zanzara)", 
				                                        "@(218_sapone), Sapone,ITA_248", 
				                                        "@(218_stivali), Stivali,ITA_274", 
				                                        "@(218_zaino)", 
				                                        "@(218_sole), Sole,ITA_263"
				).
				InContext ("APE.11.20").
				AddResource ("218_LetterImage", "@(218_T)").
				AddResource ("218_ButtonContents", 		"@(218_tamburo), Tamburo,ITA_277", 
				                                        "@(218_topo), Topo,ITA_288", 
				                                        "@(218_trenino), Treno, ITA_291", 
				                                        "@(218_carriola)", 
				                                        "@(218_scoiattolo)", 
				                                        "@(218_tigre), Tigre,ITA_287"
				).
				InContext ("APE.11.21").
				AddResource ("218_LetterImage", "@(218_U)").
				AddResource ("218_ButtonContents", 		"@(218_uva), Uva,ITA_299", 
				                                        "@(218_uova), Uova,ITA_297", 
				                                        "@(218_unghia), Unghia,ITA_294", 
				                                        "@(218_sgabello)", 
				                                        "@(218_palma)", 
				                                        "@(218_unicorno), Unicorno,ITA_295"
				).
				InContext ("APE.11.22").
				AddResource ("218_LetterImage", "@(218_V)").
				AddResource ("218_ButtonContents", 		"@(218_vaso), Vaso,ITA_302", 
				                                        "@(218_valigia), Valigia,ITA_300", 
				                                        "@(218_vulcano), Vulcano,ITA_308", 
				                                        "@(218_farfalla)", 
				                                        "@(218_foglia)", 
				                                        "@(218_ventaglio), Ventaglio,ITA_303"
				).
				InContext ("APE.11.23").
				AddResource ("218_LetterImage", "@(218_W)").
				AddResource ("218_ButtonContents", 		"@(218_wafer), Wafer,Empty", 
				                                        "@(218_wurstel), Wurstel,Empty", 
				                                        "@(218_vaso)", 
				                                        "@(218_frutto)", 
				                                        "@(218_pavone)", 
				                                        "@(218_windsurf), Windsurf,ITA_309"
				).
				InContext ("APE.11.24").
				AddResource ("218_LetterImage", "@(218_X)").
				AddResource ("218_ButtonContents", 		"@(218_ruota)", 
				                                        "@(218_vaso)", 
				                                        "@(218_xilofono), Xilofono,Empty", 
				                                        "@(218_joypad)", 
				                                        "@(218_zaino)", 
				                                        "@(218_balena)"
				).
				InContext ("APE.11.25").
				AddResource ("218_LetterImage", "@(218_Y)").
				AddResource ("218_ButtonContents", 		"@(218_jolly)", 
				                                        "@(218_yeti), Yeti,ITA_310", 
				                                        "@(218_yogurt), Yogurt,ITA_312", 
				                                        "@(218_yoga), Yoga,ITA_311", 
				                                        "@(218_igloo)", 
				                                        "@(218_cavalluccioMarino)"
				).
				InContext ("APE.11.26").
				AddResource ("218_LetterImage", "@(218_Z)").
				AddResource ("218_ButtonContents", 		"@(218_stelle)", 
				                                        "@(218_zanzara), Zanzara,ITA_314", 
				                                        "@(218_zaino), Zaino,ITA_313", 
				                                        "@(218_stivali)", 
				                                        "@(218_zebra), Zebra,ITA_315", 
				                                        "@(218_zoccolo), Zoccolo,ITA_316"
				).

				InContext ("RABBIT.11").
				AddResource ("219_Words", "A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z").
			
				InContext ("MEMOABC.11").
				AddResource ("220_Words", "pesce,granchio,corallo,polipo,salvagente,cavalluccio,ancora,conchiglia,delfino,stella marina").
				InContext ("MEMOABC.12").
				AddResource ("220_Words", "ape,maiale,chiocciola,orso,cavalletta,zanzara,topo,tigre,leone,farfalla").
				InContext ("MEMOABC.13").
				AddResource ("220_Words", "bicicletta,nave,vaso,dado,zoccolo,divano,auto,ombrello,orologio,casa").
				InContext ("MEMOABC.14").
				AddResource ("220_Words", "pizza,wurstel,arancia,ciliegia,uovo,banana,torta,gelato,uva,caramella").

				InContext ("WRDSCRMBL.11").
				AddResource ("221_WordsAndImages", 
				             "acqua, @(221_acqua), ITA_1", 
				             "aereo, @(221_aereo), ITA_2", 
				             "alberi, @(221_alberi), ITA_3", 
				             "altalena, @(221_altalena), ITA_5", 
				             "alunno, @(221_alunno), ITA_6", 
				             "ammalato, @(221_ammalato), ITA_7", 
				             "ananas, @(221_ananas), ITA_8", 
				             "anatra, @(221_anatra), ITA_9", 
				             "anguria, @(221_anguria), ITA_11", 
				             "annoiato, @(221_annoiato), ITA_12", 
				             "ape, @(221_ape), ITA_13", 
				             "aragosta, @(221_aragosta), ITA_14", 
				             "arancia, @(221_arancia), ITA_15", 
				             "armadio, @(221_armadio), ITA_16", 
				             "balena, @(221_balena), ITA_19", 
				             "bambina, @(221_bambina), ITA_20", 
				             "bambino, @(221_bambino), ITA_21", 
				             "banana, @(221_banana), ITA_23", 
				             "barca, @(221_barca), ITA_25", 
				             "bianco, @(221_bianco), ITA_26", 
				             "biscotti, @(221_biscotti), ITA_29", 
				             "bistecca, @(221_bistecca), ITA_30", 
				             "blu, @(221_blu), ITA_31", 
				             "bocca, @(221_bocca), ITA_32", 
				             "bosco, @(221_bosco), ITA_33", 
				             "braccio, @(221_braccio), ITA_34", 
				             "bruco, @(221_bruco), ITA_35", 
				             "burro, @(221_burro), ITA_36", 
				             "bus, @(221_bus), ITA_37", 
				             "camicia, @(221_camicia), ITA_41", 
				             "calze, @(221_calze), ITA_40", 
				             "camion, @(221_camion), ITA_42", 
				             "cammello, @(221_cammello), ITA_43", 
				             "campagna, @(221_campagna), ITA_44", 
				             "candela, @(221_candela), ITA_45", 
				             "cane, @(221_cane), ITA_46", 
				             "canguro, @(221_canguro), ITA_47", 
				             "capelli, @(221_capelli), ITA_48", 
				             "cappello, @(221_cappello), ITA_49", 
				             "capra, @(221_capra), ITA_50", 
				             "carota, @(221_carota), ITA_53", 
				             "casa, @(221_casa), ITA_55", 
				             "cascata, @(221_cascata), ITA_56", 
				             "cattedra, @(221_cattedra), ITA_57", 
				             "cavallo, @(221_cavallo), ITA_59", 
				             "cervo, @(221_cervo), ITA_62", 
				             "ciliegie, @(221_ciliegie), ITA_65", 
				             "cintura, @(221_cintura), ITA_67", 
				             "cipolla, @(221_cipolla), ITA_68", 
				             "cocco, @(221_cocco), ITA_69", 
				             "collo, @(221_collo), ITA_70", 
				             "coltello, @(221_coltello), ITA_71", 
				             "coniglio, @(221_coniglio), ITA_74", 
				             "corpo, @(221_corpo), ITA_76", 
				             "cuore, @(221_cuore), ITA_77", 
				             "delfino, @(221_delfino), ITA_80", 
				             "dito, @(221_ditoMano), ITA_84", 
				             "deserto, @(221_deserto), ITA_81", 
				             "divano, @(221_divano), ITA_85", 
				             "doccia, @(221_doccia), ITA_88", 
				             "donna, @(221_donna), ITA_89", 
				             "drago, @(221_drago), ITA_90", 
				             "elefante, @(221_elefante), ITA_92", 
				             "elfo, @(221_elfo), ITA_93", 
				             "erba, @(221_erba), ITA_94", 
				             "fagioli, @(221_fagioli), ITA_97", 
				             "famiglia, @(221_famiglia), ITA_98", 
				             "farfalla, @(221_farfalla), ITA_99", 
				             "fata, @(221_fata), ITA_101", 
				             "felice, @(221_felice), ITA_102", 
				             "finestra, @(221_finestra), ITA_103", 
				             "fiori, @(221_fiori), ITA_104", 
				             "fiume, @(221_fiume), ITA_105", 
				             "foca, @(221_foca), ITA_106", 
				             "forbici, @(221_forbici), ITA_108", 
				             "formica, @(221_formica), ITA_110", 
				             "fragola, @(221_fragola), ITA_111", 
				             "fungo, @(221_fungo), ITA_113", 
				             "furgone, @(221_furgone), ITA_114", 
				             "gabbiano, @(221_gabbiano), ITA_115", 
				             "gallina, @(221_gallina), ITA_116", 
				             "gamba, @(221_gamba), ITA_118", 
				             "gatto, @(221_gatto), ITA_119", 
				             "gelato, @(221_gelato), ITA_120", 
				             "giaccone, @(221_giaccone), ITA_121", 
				             "giallo, @(221_giallo), ITA_122", 
				             "giardino, @(221_giardino), ITA_123", 
				             "giraffa, @(221_giraffa), ITA_124", 
				             "girasoli, @(221_girasoli), ITA_125", 
				             "giungla, @(221_giungla), ITA_127", 
				             "gnomo, @(221_gnomo), ITA_128", 
				             "gomma, @(221_gomma), ITA_129", 
				             "gonna, @(221_gonna), ITA_130", 
				             "gorilla, @(221_gorilla), ITA_131", 
				             "granchio, @(221_granchio), ITA_132", 
				             "grigio, @(221_grigio), ITA_133", 
				             "guanti, @(221_guanti), ITA_134", 
				             "gufo, @(221_gufo), ITA_135", 
				             "hotel, @(221_hotel), ITA_139", 
				             "insalata, @(221_insalata), ITA_144", 
				             "isola, @(221_isola), ITA_145", 
				             "kiwi, @(221_kiwi), ITA_150", 
				             "Koala, @(221_koala), ITA_151", 
				             "lago, @(221_lago), ITA_153", 
				             "lamponi, @(221_lamponi), ITA_155", 
				             "latte, @(221_latte), ITA_156", 
				             "leone, @(221_leone), ITA_157", 
				             "lepre, @(221_lepre), ITA_158", 
				             "letto, @(221_letto), ITA_159", 
				             "libro, @(221_libro), ITA_160", 
				             "limonata, @(221_limonata), ITA_161", 
				             "limone, @(221_limone), ITA_162", 
				             "luna, @(221_luna), ITA_164", 
				             "lupo, @(221_lupo), ITA_165", 
				             "maestra, @(221_maestra), ITA_166", 
				             "maglione, @(221_maglione), ITA_167", 
				             "mago, @(221_mago), ITA_168", 
				             "maiale, @(221_maiale), ITA_169", 
				             "mano, @(221_mano), ITA_170", 
				             "mare, @(221_mare), ITA_171", 
				             "marmotta, @(221_marmotta), ITA_172", 
				             "matita, @(221_matita), ITA_173", 
				             "medusa, @(221_medusa), ITA_174", 
				             "mela, @(221_mela), ITA_175", 
				             "mensola, @(221_mensola), ITA_176", 
				             "mirtilli, @(221_mirtilli), ITA_177", 
				             "montagna, @(221_montagna), ITA_178", 
				             "more, @(221_more), ITA_179", 
				             "mucca, @(221_mucca), ITA_180", 
				             "naso, @(221_naso), ITA_182", 
				             "nave, @(221_nave), ITA_183", 
				             "nebbia, @(221_nebbia), ITA_184", 
				             "neve, @(221_neve), ITA_185", 
				             "nuvola, @(221_nuvola), ITA_186", 
				             "oca, @(221_oca), ITA_188", 
				             "occhi, @(221_occhi), ITA_189", 
				             "olio, @(221_olio), ITA_191", 
				             "orecchie, @(221_orecchie), ITA_193", 
				             "orologio, @(221_orologio), ITA_194", 
				             "orso, @(221_orso), ITA_195", 
				             "ospedale, @(221_ospedale), ITA_196", 
				             "palla, @(221_palla), ITA_197", 
				             "pancia, @(221_pancia), ITA_199", 
				             "panda, @(221_panda), ITA_200", 
				             "pane, @(221_pane), ITA_201", 
				             "parco, @(221_parco), ITA_202", 
				             "patata, @(221_patata), ITA_203", 
				             "pavone, @(221_pavone), ITA_204", 
				             "pecora, @(221_pecora), ITA_205", 
				             "penna, @(221_penna), ITA_206", 
				             "pentola, @(221_pentola), ITA_207", 
				             "pepe, @(221_pepe), ITA_208", 
				             "peperoni, @(221_peperoni), ITA_209", 
				             "pera, @(221_pera), ITA_210", 
				             "pesce, @(221_pesceAnimale), ITA_212", 
				             "pettine, @(221_pettine), ITA_213", 
				             "pianeti, @(221_pianeti), ITA_215", 
				             "piatto, @(221_piatto), ITA_216", 
				             "piede, @(221_piede), ITA_217", 
				             "pigiama, @(221_pigiama), ITA_218", 
				             "pinguino, @(221_pinguino), ITA_219", 
				             "pioggia, @(221_pioggia), ITA_220", 
				             "piramide, @(221_piramide), ITA_221", 
				             "piselli, @(221_piselli), ITA_222", 
				             "polo, @(221_polo), ITA_225", 
				             "pomodoro, @(221_pomodoro), ITA_226", 
				             "porta, @(221_porta), ITA_227", 
				             "principe, @(221_principe), ITA_228", 
				             "procione, @(221_procione), ITA_229", 
				             "prugna, @(221_prugna), ITA_230", 
				             "puzzola, @(221_puzzola), ITA_232", 
				             "quaderno, @(221_quaderno), ITA_233", 
				             "rana, @(221_rana), ITA_237", 
				             "regina, @(221_regina), ITA_239", 
				             "righello, @(221_righello), ITA_240", 
				             "riso, @(221_riso), ITA_241", 
				             "rombo, @(221_rombo), ITA_242", 
				             "rosa, @(221_rosaFiore), ITA_243", 
				             "sale, @(221_sale), ITA_246", 
				             "sapone, @(221_sapone), ITA_248", 
				             "savana, @(221_savana), ITA_249", 
				             "scarpe, @(221_scarpe), ITA_250", 
				             "schiena, @(221_schiena), ITA_252", 
				             "sciarpa, @(221_sciarpa), ITA_253", 
				             "scimmia, @(221_scimmia), ITA_254", 
				             "scivolo, @(221_scivolo), ITA_255", 
				             "scopa, @(221_scopa), ITA_257", 
				             "scuola, @(221_scuola), ITA_258", 
				             "sedia, @(221_sedia), ITA_259", 
				             "sole, @(221_sole), ITA_263", 
				             "spazio, @(221_spazio), ITA_264", 
				             "spazzola, @(221_spazzola), ITA_265", 
				             "spiaggia, @(221_spiaggia), ITA_266", 
				             "spinaci, @(221_spinaci), ITA_267", 
				             "squalo, @(221_squalo), ITA_268", 
				             "stagno, @(221_stagno), ITA_269", 
				             "stanco, @(221_stanco), ITA_270", 
				             "stella, @(221_stella), ITA_271", 
				             "stelle, @(221_stelle), ITA_273", 
				             "stivali, @(221_stivali), ITA_274", 
				             "strega, @(221_strega), ITA_275", 
				             "succo, @(221_succo), ITA_276", 
				             "tavolo, @(221_tavolo), ITA_279", 
				             "tazza, @(221_tazza), ITA_280", 
				             "teatro, @(221_teatro), ITA_281", 
				             "telefono, @(221_telefono), ITA_282", 
				             "terra, @(221_terra), ITA_284", 
				             "testa, @(221_testa), ITA_285", 
				             "tigre, @(221_tigre), ITA_287", 
				             "topo, @(221_topo), ITA_288", 
				             "torta, @(221_torta), ITA_289", 
				             "treno, @(221_treno), ITA_291", 
				             "triste, @(221_triste), ITA_292", 
				             "uccello, @(221_uccello), ITA_293", 
				             "uomo, @(221_uomo), ITA_296", 
				             "valigia, @(221_valigia), ITA_300", 
				             "vasca, @(221_vasca), ITA_301", 
				             "vento, @(221_vento), ITA_304", 
				             "vino, @(221_vino), ITA_305", 
				             "serpente, @(221_serpente), ITA_260", 
				             "viola, @(221_viola), ITA_306", 
				             "volpe, @(221_volpe), ITA_307", 
				             "zanzara, @(221_zanzara), ITA_314", 
				             "zebra, @(221_zebra), ITA_315", 
				             "zucchine, @(221_zucchine), ITA_317", 
				             "zuppa, @(221_zuppa), ITA_318").

				InContext ("WRDSRCH.11").
				AddResource ("222_Words", "APE,DUE,FIORE,GIOCO,MAMMA,MATITA,NASO,PALLA,PIGIAMA,PORTA,VENTO,ZIA").
				AddResource ("222_Matrix", "P,I,G,I,A,M,A,Z,D,P,O,R,T,A,X,I,F,U,X,K,N,M,X,A,I,F,E,K,P,M,J,O,O,P,A,L,L,A,N,F,R,M,A,T,I,T,A,A,E,G,I,O,C,O,S,P,V,E,N,T,O,F,O,E").

				InContext ("WRDSRCH.12").
				AddResource ("222_Words", "ANNI,BAMBOLA,BUS,FUOCO,LUNA,MESE,NIENTE,NONNO,RE,SCATOLA,SEI,SOPRA").
				AddResource ("222_Matrix", "F,U,O,C,O,R,P,K,N,O,N,N,O,Z,E,S,A,I,L,U,N,A,V,C,B,N,E,S,O,P,R,A,U,T,N,N,E,T,Q,T,S,H,M,I,T,I,G,O,M,E,S,E,W,E,R,L,B,A,M,B,O,L,A,A").

				InContext ("WRDSRCH.13").
				AddResource ("222_Words", "BANANA,DESTRA,FATA,FUORI,GARA,GOMMA,GUFO,MARE,MIELE,PANCIA,SASSO,ZIO").
				AddResource ("222_Matrix", "J,R,D,F,U,O,R,I,F,M,E,B,Z,M,S,W,G,A,S,A,I,I,A,G,O,R,T,N,O,E,S,U,M,E,R,A,U,L,S,F,M,F,A,N,M,E,O,O,A,P,X,A,G,A,R,A,R,P,P,A,N,C,I,A").

				InContext ("WRDSRCH.14").
				AddResource ("222_Words", "BISCOTTO,BRUCO,CINEMA,CREMA,FAVOLA,GELATO,LETTO,NAVE,NOTA,QUADRO,SETE,SOTTO").
				AddResource ("222_Matrix", "Q,F,A,B,R,U,C,O,U,A,U,I,G,C,R,Y,A,V,S,S,E,I,E,B,D,O,L,C,L,N,M,S,R,L,E,O,A,E,A,E,O,A,T,T,T,M,V,T,S,O,T,T,O,A,Z,E,K,Z,O,O,N,O,T,A").

				InContext ("WRDSRCH.15").
				AddResource ("222_Words", "ALIENO,BENE,CENA,DOTTORE,LETTERA,NANI,POESIA,ROBOT,SALTO,SOLE,UOMO,ZERO").
				AddResource ("222_Matrix", "S,A,L,T,O,J,X,U,D,O,T,T,O,R,E,O,L,E,T,T,E,R,A,M,Z,M,A,A,S,O,L,O,B,E,N,E,O,B,I,N,K,E,R,R,L,O,E,A,C,X,L,O,E,T,N,N,P,O,E,S,I,A,O,I").

				InContext ("WRDSRCH.16").
				AddResource ("222_Words", "ACQUA,ANNO,CREMA,GOBBA,MONETE,PAURA,POESIA,SOGNO,SPADA,TRAMONTO,VETRO").
				AddResource ("222_Matrix", "V,T,S,B,Q,A,C,A,E,R,C,O,I,T,U,O,T,A,R,S,G,Q,N,M,R,M,E,P,C,N,R,O,O,O,M,A,A,W,O,N,P,N,A,D,M,W,D,E,E,T,P,A,U,R,A,T,G,O,B,B,A,B,O,E").

				InContext ("WRDSRCH.17").
				AddResource ("222_Words", "BIANCO,CAMINO,CORDA,ERBA,LAGO,MACCHIA,PIPA,PULCE,SCALE,STOFFA,STRADA,TESTA").
				AddResource ("222_Matrix", "C,A,M,I,N,O,S,S,S,T,O,F,F,A,C,T,M,A,C,C,H,I,A,R,T,P,O,P,L,X,L,A,E,U,R,I,E,A,E,D,S,L,D,P,R,S,G,A,T,C,A,A,B,N,R,O,A,E,B,I,A,N,C,O").

				InContext ("WRDSRCH.18").
				AddResource ("222_Words", "ARIA,CARRO,CHIODI,CODA,ISOLA,NAVE,PENTOLA,PIANTA,PRATO,VASO,VELENO,VIOLA").
				AddResource ("222_Matrix", "P,I,A,N,T,A,Y,V,R,V,I,O,L,A,Y,E,A,C,H,I,O,D,I,L,T,O,V,A,S,O,S,E,O,D,C,A,R,R,O,N,V,A,G,X,B,U,L,O,P,E,N,T,O,L,A,B,A,R,I,A,N,A,V,E").

				InContext ("WRDSRCH.19").
				AddResource ("222_Words", "BIDONE,CALORE,CUGINO,DOLCE,FETTA,GIORNO,GRAZIE,MARZO,ORA,PACE,PAROLA,VISTA").
				AddResource ("222_Matrix", "M,P,F,E,T,T,A,A,V,A,C,A,L,O,R,E,I,R,R,J,R,O,C,G,S,O,O,Z,N,P,U,R,T,L,F,R,O,A,G,A,A,A,O,G,W,C,I,Z,B,I,D,O,N,E,N,I,G,D,O,L,C,E,O,E").

				InContext ("WRDSRCH.1A").
				AddResource ("222_Words", "ANGOLO,CREDENZA,FERRO,FRENO,GENIO,MUSICA,PASTORE,PIEGA,RISATA,STUFA,VIA,ZUPPA").
				AddResource ("222_Matrix", "P,A,S,T,O,R,E,C,R,I,S,A,T,A,F,R,F,E,R,R,O,S,O,E,Z,U,P,P,A,I,S,D,V,F,R,E,N,O,T,E,I,P,I,E,G,A,U,N,A,N,G,O,L,O,F,Z,M,U,S,I,C,A,A,A").

				InContext ("WRDSRCH.1B").
				AddResource ("222_Words", "CIBO,DIECI,GESTO,LIBRO,LUCE,MINUTO,MULINO,NONNA,NOTTE,OCCHI,SEMAFORO,SEMI").
				AddResource ("222_Matrix", "S,N,K,L,I,B,R,O,E,O,M,U,L,I,N,O,M,T,X,C,C,M,J,C,A,T,V,E,O,I,G,N,F,E,I,B,C,N,E,O,O,D,I,N,C,U,S,N,R,C,O,B,H,T,T,N,O,S,E,M,I,O,O,A").

				InContext ("WRDSRCH.1C").
				AddResource ("222_Words", "CALMO,FELICE,FORTE,GENTILE,NUOVO,PIENO,STANCO,STRANO,TRISTE,VECCHIO,VIVACE,VUOTO").
				AddResource ("222_Matrix", "V,V,E,C,C,H,I,O,U,I,S,T,A,N,C,O,O,V,T,R,F,A,L,N,T,A,R,I,E,C,P,U,O,C,A,S,L,A,I,O,G,E,N,T,I,L,E,V,R,H,O,E,C,M,N,O,F,O,R,T,E,O,O,E").

				InContext ("WRDSRCH.1D").
				AddResource ("222_Words", "AGENDA,BRUCO,BUCATO,CANILE,CURIOSO,DENTI,FELCE,FIGURA,LETTURA,MIELE,ORTO,STUDIO").
				AddResource ("222_Matrix", "L,D,B,U,C,A,T,O,C,E,C,A,N,I,L,E,U,N,T,F,E,L,C,E,R,T,S,T,U,D,I,O,I,I,B,R,U,C,O,O,O,F,I,G,U,R,A,R,S,A,G,E,N,D,A,T,O,Z,M,I,E,L,E,O").

				InContext ("WRDSRCH.1E").
				AddResource ("222_Words", "ARTISTA,DANZA,FANGO,ISOLA,MATTONE,MITE,NOMI,PASSO,PONTE,SCIA,VOLTA,ZONA").
				AddResource ("222_Matrix", "N,O,M,I,S,C,I,A,F,V,O,L,T,A,M,U,A,R,T,I,S,T,A,E,N,I,S,O,L,A,T,P,G,K,O,A,F,I,T,A,O,N,N,R,M,B,O,S,P,O,N,T,E,Q,N,S,Z,D,A,N,Z,A,E,O").

				InContext ("WRDSRCH.1F").
				AddResource ("222_Words", "AREA,ARTE,CLIMA,CURA,MENU,NUOVO,PACE,PALME,SCATOLA,STRADA,TEATRO,VIAGGI").
				AddResource ("222_Matrix", "S,P,M,N,U,O,V,O,C,A,T,E,A,T,R,O,A,L,N,S,N,C,E,V,T,M,G,P,A,U,C,I,O,E,O,A,R,C,L,A,L,O,J,C,E,U,I,G,A,R,T,E,A,R,M,G,S,T,R,A,D,A,A,I").

				InContext ("WRDSRCH.1G").
				AddResource ("222_Words", "AMO,DOLCE,EDICOLA,EMOZIONI,FOTO,GUSTO,LISTA,PUNTO,SPIAGGE,STILE,TUFFO,VIALE").
				AddResource ("222_Matrix", "S,E,P,U,N,T,O,E,P,M,D,O,L,C,E,O,I,O,S,I,O,A,F,C,A,Z,T,G,C,F,M,A,G,I,I,F,U,O,T,O,G,O,L,T,O,S,L,O,E,N,E,D,I,T,T,A,V,I,A,L,E,S,O,O").

				InContext ("WRDSRCH.1H").
				AddResource ("222_Words", "ATTESA,CHIAVE,FORTE,LATO,LATTE,MUSICA,OROLOGI,PELLE,PIATTO,POLO,SOAVE,TEMPO").
				AddResource ("222_Matrix", "C,A,T,T,E,S,A,D,H,T,H,T,P,O,L,O,I,E,F,O,R,T,E,R,A,M,L,A,I,T,S,O,V,P,I,A,T,T,O,L,E,O,X,A,T,N,A,O,P,E,L,L,E,O,V,G,M,U,S,I,C,A,E,I").

				InContext ("WRDSRCH.1I").
				AddResource ("222_Words", "ABACO,BLU,COSTA,ELICA,FLAUTO,FORME,GOLOSO,NOCE,PASTA,PRIMO,SEGNO,TERRA").
				AddResource ("222_Matrix", "E,S,E,G,N,O,P,C,L,P,A,S,T,A,R,O,I,C,N,U,D,O,I,S,C,B,A,L,S,T,M,T,A,L,N,O,C,E,O,A,F,U,L,F,O,R,M,E,B,O,O,H,A,R,D,I,G,T,D,A,B,A,C,O").

				InContext ("WRDSRCH.1J").
				AddResource ("222_Words", "ABITI,ATTIMO,BASSE,CHIOMA,CIMA,CUCIRE,FRUTTI,GIRO,ORME,ROCCIA,UNICA,VETRATA").
				AddResource ("222_Matrix", "F,A,B,R,C,I,M,A,R,T,A,O,G,V,C,C,U,T,S,C,I,E,O,H,T,I,S,C,R,T,R,I,T,M,E,I,O,R,M,O,I,O,C,A,H,A,E,M,Y,U,A,B,I,T,I,A,C,U,N,I,C,A,R,R").

				InContext ("WRDSRCH.1K").
				AddResource ("222_Words", "BORSE,FUORI,GRANDE,IMPRESA,MODO,PIANTA,RADICI,SCELTA,SECOLO,SEMI,SUCCO,VECCHI").
				AddResource ("222_Matrix", "M,O,D,O,S,E,M,I,F,G,B,V,E,S,S,M,U,R,O,R,C,U,C,P,O,A,R,A,O,C,E,R,R,N,S,D,L,C,L,E,I,D,E,I,O,O,T,S,V,E,C,C,H,I,A,A,Z,B,P,I,A,N,T,A").

				InContext ("WRDSRCH.1L").
				AddResource ("222_Words", "CAPI,FOGLIE,FRESCA,GENERE,INDACO,MAGICA,MITO,NUOVO,PROVA,RANA,VASCHE,VICINO").
				AddResource ("222_Matrix", "P,R,O,V,A,O,V,F,I,N,D,A,C,O,I,O,F,R,E,S,C,A,O,G,M,V,I,C,I,N,O,L,I,C,W,H,T,A,O,I,T,A,G,E,N,E,R,E,O,P,M,A,G,I,C,A,U,I,R,N,U,O,V,O").

				InContext ("WRDSRCH.1M").
				AddResource ("222_Words", "CALDO,CHIARA,GNOMI,LEPRE,MAESTRA,MAGHE,MELA,PESCE,SCARPE,TONO,TURCHESE,VELA").
				AddResource ("222_Matrix", "M,A,E,S,T,R,A,T,P,C,G,N,O,M,I,U,B,E,H,Y,N,S,V,R,C,S,S,I,O,C,M,C,A,M,U,C,A,A,E,H,L,E,P,R,E,R,L,E,D,V,E,L,A,P,A,S,O,M,A,G,H,E,E,E").

				InContext ("WRDSRCH.1N").
				AddResource ("222_Words", "FAMOSI,FASE,GESSO,GHIRO,GUIDA,LEGNO,NEGOZIO,OTTIMO,QUIETE,RUOTA,SPECIE,VALLE").
				AddResource ("222_Matrix", "Q,S,O,V,A,L,L,E,U,P,T,L,E,G,N,O,I,E,T,S,F,E,F,A,E,C,I,O,A,S,A,G,T,I,M,T,S,S,M,H,E,E,O,I,E,O,O,I,G,U,I,D,A,A,S,R,R,N,E,G,O,Z,I,O").

				InContext ("WRDSRCH.1O").
				AddResource ("222_Words", "CUOIO,FREDDO,GIUSTO,GUFO,NUMERI,ORA,PALCO,PEZZO,PORTO,RUOLO,SERIE,STAGNO").
				AddResource ("222_Matrix", "A,G,U,F,O,V,G,E,P,E,Z,Z,O,I,I,I,S,A,S,H,R,C,U,F,F,S,L,E,H,U,S,R,J,J,M,C,R,O,T,E,R,U,O,L,O,I,O,D,N,P,O,R,T,O,E,D,Z,W,S,T,A,G,N,O").

				InContext ("CRUCI.11").
				AddResource ("223_Words", "PESCE,SCIARE,CUSCINO,SCIENZA,SCIMMIA,SCIVOLO,RUSCELLO,SCENDERE,ASCENSORE,SCIENZIATO").
				AddResource ("223_Matrix", "00RUSCELLO00",
				             "00000U000000",
				             "00000SCIENZA",
				             "00000C00000S",
				             "SCIMMIA0000C",
				             "C0000N0PESCE",
				             "I0000O000C0N",
				             "V00000000I0S",
				             "O0SCIENZIATO",
				             "L00000000R0R",
				             "O000SCENDERE",
				             "000000000000").
				InContext ("CRUCI.12").
				AddResource ("223_Words", "ACQUA,CUOCO,CUORE,AQUILA,CUCINA,CUFFIA,SCUOLA,QUERCIA,CUSTODIA,QUADERNO,ACQUOLINA").
				AddResource ("223_Matrix", "0000SCUOLA00",
				             "00000U000C00",
				             "00000F0ACQUA",
				             "Q0000F000U00",
				             "U0Q00I000O00",
				             "AQUILA000L00",
				             "D0E000CUCINA",
				             "E0R000U00N00",
				             "R0CUSTODIA00",
				             "N0I000C00000",
				             "O0A0CUORE000",
				             "000000000000").
				InContext ("CRUCI.13").
				AddResource ("223_Words", "LAMPO,IMBUTO,TROMBA,BAMBOLA,LAMPADA,TAMBURO,OMBRELLO,POMPIERE,LOMBRICHI,TEMPORALE").
				AddResource ("223_Matrix", "000LAMPO0000",
				             "000000O0B000",
				             "T000LAMPADA0",
				             "E00000P0M000",
				             "M000T0IMBUTO",
				             "P000A0E0O0R0",
				             "O00OMBRELLO0",
				             "R000B0E0A0M0",
				             "A000U00000B0",
				             "LOMBRICHI0A0",
				             "E000O0000000",
				             "000000000000")
				.
				InContext ("CRUCI.14").
				AddResource ("223_Words", "GNU,BAGNO,CIGNO,GNOMO,PIGNA,RAGNO,CASTAGNE,COMPAGNA,MONTAGNA,COMPAGNIA,RAGNATELA").
				AddResource ("223_Matrix", "00000M000000",
				             "0RAGNO00000R",
				             "000N0N00000A",
				             "000O0T00P00G",
				             "0COMPAGNIA0N",
				             "0O0O0G00G00A",
				             "0M000N00N00T",
				             "0P00CASTAGNE",
				             "0A00I0000N0L",
				             "0G00G0000U0A",
				             "0N00N0000000",
				             "BAGNO0000000")
				.
				InContext ("CRUCI.15").
				AddResource ("223_Words", "OLIO,AGLIO,FIGLI,PAGLIA,MILIONE,SCOGLIO,SVEGLIA,CESPUGLI,CONIGLIO,BOTTIGLIA,IMBROGLIO,SBADIGLIO").
				AddResource ("223_Matrix", "000SBADIGLIO",
				             "0B0V0000000L",
				             "0O0E000FIGLI",
				             "0T0G0000M00O",
				             "0T0L00C0B000",
				             "MILIONE0R000",
				             "0G0A00S0O000",
				             "0L0000PAGLIA",
				             "0I0000U0L00G",
				             "0A0SCOGLIO0L",
				             "000000L0O00I",
				             "CONIGLIO000O")
				.
				InContext ("CRUCI.16").
				AddResource ("223_Words", "CERVO,CIELO,COPPA,GALLO,CIUFFO,GIALLO,GIUSTO,GUANTI,GIGANTE,GORILLA,GIAGUARO,CIAMBELLA,CIOCCOLATO").
				AddResource ("223_Matrix", "000000GIUSTO",
				             "000000I00000",
				             "0C0GIGANTE0C",
				             "0I0000L0000I",
				             "0E00GALLO00O",
				             "0L00U0O00G0C",
				             "COPPA0000O0C",
				             "I000N00CERVO",
				             "U000T0000I0L",
				             "F00CIAMBELLA",
				             "F00000000L0T",
				             "O000GIAGUARO")
				.
				InContext ("CRUCI.17").
				AddResource ("223_Words", "AGHI,BUCHE,FICHI,GHIRO,MAGHE,CHIODI,FUNGHI,CERCHIO,FORMICHE,MASCHERA,SPAGHETTI,MARGHERITE").
				AddResource ("223_Matrix", "FUNGHI000000",
				             "O00000000000",
				             "R000000M00M0",
				             "MASCHERA00A0",
				             "I0P0000GHIRO",
				             "C0AGHI0H00G0",
				             "H0G0000E00H0",
				             "E0H00F00B0E0",
				             "00E00I00U0R0",
				             "00T00CERCHIO",
				             "00T00H00H0T0",
				             "CHIODI00E0E0")
				.
				InContext ("GUESS.11").
				AddResource ("224_Keys", "A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z").
				AddResource ("224_Words", "GIALLO,ITA_122,BIANCO,ITA_26,GRIGIO,ITA_133,VIOLA,ITA_306,BLU,ITA_31,DUE,ITA_91,SETTE,ITA_261,DIECI,98_ITA,CANE,ITA_46,GATTO,ITA_119,MAIALE,ITA_169,CAVALLO,ITA_59,ASINO,ITA_17,GALLINA,ITA_116,GALLO,ITA_117,PESCE,ITA_212,FORMICA,ITA_110,ZANZARA,ITA_314,BRUCO,ITA_35,APE,ITA_13,GIRAFFA,ITA_124,GORILLA,ITA_131,BALENA,ITA_19,DELFINO,ITA_80,CERVO,ITA_62,FOCA,ITA_106,SCIMMIA,ITA_254,ORSO,ITA_195,PECORA,ITA_205,ANATRA,ITA_9,OCA,ITA_188,CAPRA,ITA_50,LEONE,ITA_157,TIGRE,ITA_287,VOLPE,ITA_307,ZEBRA,ITA_315,MEDUSA,ITA_174,UCCELLO,ITA_293,PAVONE,ITA_204,GUFO,ITA_135,KOALA,ITA_151,PUZZOLA,ITA_232,RANA,ITA_237,LEPRE,ITA_158,DRAGO,ITA_90,PANDA,ITA_200,LUPO,ITA_165,CANGURO,ITA_47,SQUALO,ITA_268,MUCCA,ITA_180,POLIPO,ITA_224,TOPO,ITA_288,AUTO,ITA_18,FURGONE,ITA_114,CAMION,ITA_42,BARCA,ITA_25,NAVE,ITA_183,TRENO,ITA_291,AEREO,ITA_2,BUS,ITA_37,LIBRO,ITA_160,PENNA,ITA_206,MATITA,ITA_173,GOMMA,ITA_129,FORBICI,ITA_108,TAVOLO,ITA_279,SEDIA,ITA_259,PIATTO,ITA_216,TAZZA,ITA_280,PENTOLA,ITA_207,PALLA,ITA_197,SCIVOLO,ITA_255,CASA,ITA_55,CAPELLI,ITA_48,PETTINE,ITA_213,VASCA,ITA_301,DOCCIA,ITA_88,CAMICIA,ITA_41,CANDELA,ITA_45,VALIGIA,ITA_300,LETTO,ITA_159,MENSOLA,ITA_176,DIVANO,ITA_85,ARMADIO,ITA_16,TENDA,ITA_283,SCOPA,ITA_257,PORTA,ITA_227,TETTO,ITA_286,PANE,ITA_201,LATTE,ITA_156,UOVA,ITA_297,MELA,ITA_175,ARANCIA,ITA_15,BANANA,ITA_23,CARNE,ITA_52,PESCA,ITA_211,UVA,ITA_299,PERA,ITA_210,KIWI,ITA_150,TORTA,ITA_289,GELATO,ITA_120,ACQUA,ITA_1,SUCCO,ITA_276,COCCO,ITA_69,CAROTA,ITA_53,PATATA,ITA_203,SPINACI,ITA_267,FUNGO,ITA_113,CIPOLLA,ITA_68,LIMONE,ITA_162,PISELLI,ITA_222,FRAGOLA,ITA_111,LAMPONI,ITA_155,MORE,ITA_179,ANGURIA,ITA_11,ANANAS,ITA_8,YOGURT,ITA_312,ZUPPA,ITA_318,BURRO,ITA_36,CEREALI,ITA_61,PESCE,ITA_212,RISO,ITA_241,SALE,ITA_246,PEPE,ITA_208,OLIO,ITA_191,FAGIOLI,ITA_97,PRUGNA,ITA_230,VINO,ITA_305,TESTA,ITA_285,BRACCIO,ITA_34,COLLO,ITA_70,BOCCA,ITA_32,NASO,ITA_182,OCCHI,ITA_189,MANO,ITA_170,GAMBA,ITA_118,PIEDE,ITA_217,PANCIA,ITA_199,SCHIENA,ITA_252,CAPELLI,ITA_48,CORPO,ITA_76,DITO,ITA_84,ROMBO,ITA_242,CUORE,ITA_77,STELLA,ITA_271,FIUME,ITA_105,LAGO,ITA_153,MARE,ITA_171,CASCATA,ITA_56,NEVE,ITA_185,PIOGGIA,ITA_220,SOLE,ITA_263,LUNA,ITA_164,STELLE,ITA_273,COMETA,ITA_72,PIANETI,ITA_215,SPAZIO,ITA_264,SABBIA,ITA_245,TERRA,ITA_284,STAGNO,ITA_269,BOSCO,ITA_33,GIUNGLA,ITA_127,SAVANA,ITA_249,POLO,ITA_225,DESERTO,ITA_81,ERBA,ITA_94,ROSA,ITA_243,ALBERI,ITA_3,FIORI,ITA_104,ISOLA,ITA_145,NUVOLA,ITA_186,NEBBIA,ITA_184,VENTO,ITA_304,BANCA,ITA_24,HOTEL,ITA_139,CINEMA,ITA_66,TEATRO,ITA_281,MUSEO,ITA_181,PARCO,ITA_202,SCUOLA,ITA_258,FELICE,ITA_102,TRISTE,ITA_292,STANCO,ITA_270,ALUNNO,ITA_6,MAESTRA,ITA_166,BAMBINO,ITA_21,BAMBINA,ITA_20,UOMO,ITA_296,DONNA,ITA_89,GNOMO,ITA_128,ELFO,ITA_93,STREGA,ITA_275,MAGO,ITA_168,RE,ITA_238,REGINA,ITA_239,FATA,ITA_101,SCARPE,ITA_250,STIVALI,ITA_274,GUANTI,ITA_134,CINTURA,ITA_67,GONNA,ITA_130,PIGIAMA,ITA_218,CALZE,ITA_40,VENTO,ITA_304,RUOTA,ITA_244");
		}
	}
}
