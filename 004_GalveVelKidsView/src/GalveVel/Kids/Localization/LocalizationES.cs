/*
 * Fills a shared GameDictionary with the Spanish strings and asset codes that the kids games look
 * up by key. The constructor hands the dictionary to the LocalizationStore base, and LoadResources
 * then writes every entry through one fluent chain on the inherited Dictionary member. That chain
 * first selects the Spanish culture and adds general UI text, praise words and keyed codes. It
 * then switches context per game level, so one key such as 218_ButtonContents or 222_Words can
 * hold a different value in each context. The constructor body adds nothing itself; every entry
 * comes from LoadResources.
 */
using System;
using GalveVel.Core.Localization;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// This is a Spanish localization store.
	/// </summary>
	/// <remarks>
	/// How to generate the source code?
	/// ================================
	/// 1. Open the localization Google doc
	/// 2. Select the three columns whose name is LABEL, TEXT, SCREEN_SOURCE and copy to clipboard
	/// 3. Paste it in a text editor, and substitute all "\n" ad "\r" line ending characters with "\\n" and then
	/// 	again with a single "\n"
	/// </remarks>
	public class LocalizationES : LocalizationStore
	{
		/// <summary>
		/// Passes the dictionary straight to the LocalizationStore base without checking or keeping
		/// it here. LoadResources writes through a Dictionary member that this class does not
		/// declare, so it reaches this dictionary only through the base.
		/// </summary>
		public LocalizationES (GameDictionary dictionary)
			: base (dictionary)
		{
		}

		/// <summary>
		/// Adds every Spanish entry in a single statement. Values are mostly comma-separated. Each
		/// 218_ButtonContents item is an @(...) image reference, optionally followed by a word and
		/// an ESP code. Each 221_WordsAndImages item puts the word first. 224_Words is one
		/// concatenated string that alternates word and code, so splitting it on commas gives pairs
		/// such as ÁRBOLES then ESP_5. Most literals are verbatim, but the SEQUENCES messages use
		/// ordinary strings, so their \n becomes a real line break; in an @ string it would stay as
		/// a backslash and an n.
		/// </summary>
		public override void LoadResources ()
		{
			// Each AddResource sits after the nearest preceding InContext call, so moving a line
			// moves it to another context. The repeated keys 203_Message, 211_Numbers and
			// 218_ButtonContents differ only by that context. Each 222_Matrix holds 64 letters,
			// which read as eight rows of eight: the first eight in WRDSRCH.11 are
			// S,R,Q,U,E,S,O,C, containing QUESO. Each 223_Matrix is twelve strings of twelve
			// characters, with 0 marking an empty cell. In CRUCI.11, row 1 is S0000ACTRIZ0, which
			// gives ACTRIZ across, and column 0 of rows 1 to 6 spells SALIDA.
			Dictionary
				.InCulture(GameLanguage.Spanish)
				.AddResource("GameLoadingMessage1", @"Cargando, espere por favor")
				.AddResource("GameLoadingMessage2", @"Cargando...")
				.AddResource("MuteButtonText", @"Silencio")
				.AddResource("RepeatButtonText", @"Repetir")
				.AddResource("HelloMessage", 					@"Ciao!")
				.AddResource("DivideChar",						@"÷")
				.AddResource("MultyplyChar",					@"×")  
  				.AddResource("CarouselDescription_ABC",			@"Wee Kids ABC Word Games es un juego de palabras para niños muy excitante y ùnico"																								)
				.AddResource("CarouselDescription_Compilation1",@"Con Wee Kids Compilation el juego no acaba jamás!"																									)
				.AddResource("CarouselDescription_Compilation2",@"Con Wee Kids Compilation el juego no acaba jamás!"																									)
				.AddResource("CarouselDescription_Deluxe",		@"¡Wee Kids Deluxe es una colección completa de Apps dedicadas a los niños!"																							)
				.AddResource("CarouselDescription_DrawColor",	@"¡Wee Kids Draw&Color: Deja salir tu creatividad con el dibujo!"																										)
				.AddResource("CarouselDescription_Fun",			@"TE GUSTAN NUESTROS ESTICKERS Y NUESTROS PUZLES ??? ...DESCARGATE WEE KIDS FUN"																											)
				.AddResource("CarouselDescription_Game",		@"Otra aplicaciòn Brightleaf Studio ... Juegos educativos para niños."																										)
				.AddResource("CarouselDescription_Math",		@"¡Wee Kids Math es un juego didáctico para niños verdaderamente divertido!"																							)
				.AddResource("CarouselDescription_Mazes",		@"¡Wee Kids Mazes es un juego didáctico simplemente súper divertido!"																									)
				.AddResource("CarouselDescription_Memory",		@"¡Wee Kids Match for 2 es el más clásico de los juegos y siempre divertido!"																							)
				.AddResource("CarouselDescription_MathPath",	@"¡WEE KIDS MATH PATH: EJERCITARSE Y MEJORAR NUNCA HA SIDO TAN DIVERTIDO!"																								)
				.AddResource("CarouselDescription_Puzzle",		@"¡Wee Kids Puzzle es un juego clásico y siempre estimulante!"																											)
				.AddResource("CarouselDescription_Shapes",		@"¡Wee Kids Shapes es un juego didáctico muy simpático y divertido para los niños!"																						)
				.AddResource("CarouselDescription_Stickers",	@"¡Wee Kids Stickers es un juego didáctico siempre divertido!"																											)
				.AddResource("CarouselDescription_Sudoku",	    @"¡Wee Kids Sudoku es un juego didáctico verdaderamente divertido!"																										)
				.AddResource("CarouselDescription_WordSearch",	@"¡Wee Kids Worsearch es un juego didáctico para niños muy excitante!"																									)
				.AddResource("CarouselDescription_GuessWho",	@"Guess!? Who I am: desarrollar la capacidad de observación, la lógica y velocidad mental!"    																			)
				.AddResource("CarouselDescription_MonstersMixer",	@"Monsters Mixer: ¡Crea tu monstruo con esta divertidísima aplicación creativa!"    																			)
				.AddResource("CarouselDescription_BuildABear",	@"Desbloquea tus peluches favoritos de Build-A-Bear para que puedas comprarlos en la tienda. ¡Mira cómo cobran vida!"    							)
				.AddResource("CiaoGiochiamoInsieme",	        @"14_ESP"																																								)
				.AddResource("CompletaConIlSimboloEsatto",		@"ESP_338"																																								)
				.AddResource("CompletaLaSequenza",				@"ESP_351"																																								)
				.AddResource("CompletaLeCaselle",				@"15_ESP"																																								)
				.AddResource("ContiamoInsieme",					@"16_ESP"																																								)
				.AddResource("MaggioreDi",						@"ESP_339"																																								)
				.AddResource("MinoreDi",						@"ESP_340"																																								)
				.AddResource("UgualeA",							@"ESP_341"																																								)
				.AddResource("GiochiamoConLeAddizioni",			@"25_ESP"																																								)
				.AddResource("GiochiamoConLeSottrazioni",		@"26_ESP"																																								)
				.AddResource("OrdinaINumeriDa0A20",				@"35_ESP" 																																								)
				.AddResource("OsservaBene",						@"36_ESP" 																																								)
				.AddResource("ProntiPartenzaVia",				@"41_ESP" 																																								)
				.AddResource("ProvaAncora",						@"42_ESP" 																																								)
				.AddResource("TrovaIlNumero",					@"36_ESP"																																								)
				.AddResource("TrovaLeCoppie",					@"68_ESP"																																								)
				.AddResource("Meno",							@"ESP_344"																																								)
				.AddResource("Piu",								@"ESP_343"																																								)
				.AddResource("Uguale",							@"ESP_347"																																								)
				.AddResource("IndovinaLaParola",				@"ESP_337"																																								)
				.AddResource(LK.Numeri[00],			@"88_ESP")
				.AddResource(LK.Numeri[01],			@"89_ESP")
				.AddResource(LK.Numeri[02],			@"90_ESP")
				.AddResource(LK.Numeri[03],			@"91_ESP")
				.AddResource(LK.Numeri[04],			@"92_ESP")
				.AddResource(LK.Numeri[05],			@"93_ESP")
				.AddResource(LK.Numeri[06],			@"94_ESP")
				.AddResource(LK.Numeri[07],			@"95_ESP")
				.AddResource(LK.Numeri[08],			@"96_ESP")
				.AddResource(LK.Numeri[09],			@"97_ESP")
				.AddResource(LK.Numeri[10],			@"98_ESP")
				.AddResource(LK.Numeri[11],			@"99_ESP")
				.AddResource(LK.Numeri[12],			@"100_ESP")
				.AddResource(LK.Numeri[13],			@"101_ESP")
				.AddResource(LK.Numeri[14],			@"102_ESP")
				.AddResource(LK.Numeri[15],			@"103_ESP")
				.AddResource(LK.Numeri[16],			@"104_ESP")
				.AddResource(LK.Numeri[17],			@"105_ESP")
				.AddResource(LK.Numeri[18],			@"106_ESP")
				.AddResource(LK.Numeri[19],			@"107_ESP")
				.AddResource(LK.Numeri[20],			@"108_ESP")
				.AddResource("QualiParoleInizianoPer",			@"43_ESP"																																								)
  				.AddResource(LK.Lettere[00],		@"177A_ESP")
  				.AddResource(LK.Lettere[01],		@"177B_ESP")
  				.AddResource(LK.Lettere[02],		@"177C_ESP")
  				.AddResource(LK.Lettere[03],		@"177D_ESP")
  				.AddResource(LK.Lettere[04],		@"177E_ESP")
  				.AddResource(LK.Lettere[05],		@"177F_ESP")
  				.AddResource(LK.Lettere[06],		@"177G_ESP")
  				.AddResource(LK.Lettere[07],		@"177H_ESP")
				.AddResource(LK.Lettere[08],		@"177I_ESP")
  				.AddResource(LK.Lettere[09],		@"177J_ESP")
  				.AddResource(LK.Lettere[10],		@"177K_ESP")
  				.AddResource(LK.Lettere[11],		@"177L_ESP")
  				.AddResource(LK.Lettere[12],		@"177M_ESP")
  				.AddResource(LK.Lettere[13],		@"177N_ESP")
  				.AddResource(LK.Lettere[14],		@"177O_ESP")
  				.AddResource(LK.Lettere[15],		@"177P_ESP")
  				.AddResource(LK.Lettere[16],		@"177Q_ESP")
  				.AddResource(LK.Lettere[17],		@"177R_ESP")
  				.AddResource(LK.Lettere[18],		@"177S_ESP")
  				.AddResource(LK.Lettere[19],		@"177T_ESP")
  				.AddResource(LK.Lettere[20],		@"177U_ESP")
  				.AddResource(LK.Lettere[21],		@"177V_ESP")
  				.AddResource(LK.Lettere[22],		@"177W_ESP")
  				.AddResource(LK.Lettere[23],		@"177X_ESP")
  				.AddResource(LK.Lettere[24],		@"177Y_ESP")
  				.AddResource(LK.Lettere[25],		@"177Z_ESP")
				.AddResource("Bravissimo",										@"9_ESP"																																								)
				.AddResource("Bravo",											@"10_ESP"																																								)
				.AddResource("OttimoLavoro",									@"38_ESP"																																								)
				.AddResource("Perfetto",										@"39_ESP"																																								)
				.AddResource("Sorprendente",									@"60_ESP"																																								)
				.AddResource("Super",											@"62_ESP"																																								)
				.InContext("SEQUENCES.21")
					.AddResource("203_Message", "Del más bajo\n al más alto"																																			)
				.InContext("SEQUENCES.22")
					.AddResource("203_Message", "Del más pequeño\n al más grande"																																		)
				.InContext("SEQUENCES.23")
					.AddResource("203_Message", "Del más ligero\n al más pesado"																																		)
				.InContext("SEQUENCES.24")
					.AddResource("203_Message", "Del más corto\n al más largo"																																			)
				.InContext("SEQUENCES.25")
					.AddResource("203_Message", "Del más joven\n al más anciano"																																		)
				.InContext("PIANO.21")
					.AddResource("204_Notes",				@"La,Si,Do,Re,Mi,Fa,Sol,La,Si,Do"																																			)
					.AddResource("204_Sequence",			@"Secuencia:"																																								)
					.AddResource("204_SequenceCorrect",		@"Correcto!"																																								)
					.AddResource("204_SequencePlay",		@"Interpret!"																																								)
					.AddResource("204_SequenceWrong",		@"Incorrecto!"																																								)
				.InContext("PIANO.31")
					.AddResource("204_Notes",				@"La,Si,Do,Re,Mi,Fa,Sol,La,Si,Do"																																			)
				.InContext("NUMBERS010.11")
					.AddResource("211_Numbers",				@"UNO,DOS,TRES,CUATRO,CINCO,SEIS,SIETE,OCHO,NUEVE,DIEZ"																																	)
				.InContext("NUMBERS010.12")
					.AddResource("211_Numbers",				@"UNO,DOS,TRES,CUATRO,CINCO,SEIS,SIETE,OCHO,NUEVE,DIEZ"																																	)
				.InContext("NUMBERS010.13")
					.AddResource("211_Numbers",				@"UNO,DOS,TRES,CUATRO,CINCO,SEIS,SIETE,OCHO,NUEVE,DIEZ"																																	)	
				.InContext("NUMBERS020.11")
					.AddResource("214_Numbers",				@"UNO,DOS,TRES,CUATRO,CINCO,SEIS,SIETE,OCHO,NUEVE,DIEZ,ONCE,DOCE,TRECE,CATORCE,QUINCE,DIECISÉIS,DIECISIETE,DIECIOCHO,DIECINUEVE,VEINTE"																	)
				.InContext("NUMBERS020.12")
					.AddResource("214_Numbers",				@"UNO,DOS,TRES,CUATRO,CINCO,SEIS,SIETE,OCHO,NUEVE,DIEZ,ONCE,DOCE,TRECE,CATORCE,QUINCE,DIECISÉIS,DIECISIETE,DIECIOCHO,DIECINUEVE,VEINTE"																	)
				.InContext("NUMBERS020.13")
					.AddResource("214_Numbers",				@"UNO,DOS,TRES,CUATRO,CINCO,SEIS,SIETE,OCHO,NUEVE,DIEZ,ONCE,DOCE,TRECE,CATORCE,QUINCE,DIECISÉIS,DIECISIETE,DIECIOCHO,DIECINUEVE,VEINTE"																	)
				.InContext("Common")
					.AddResource("218_LettersCount",		@"26"																																										)
				.InContext("APE.11.1")
					.AddResource("218_LetterImage", 		@"@(218_A)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_uccello), Ave,ESP_286"																																															,
							@"@(218_albero), Árbol,ESP_5"																																																,
							@"@(218_aereo), Avión,ESP_3"																																																,
							@"@(218_cuscino), Almohada,ESP_87"																																															,
							@"@(218_ape)"																																																				,
							@"@(218_arancia)"
						})
				.InContext("APE.11.2")
					.AddResource("218_LetterImage", 		@"@(218_B)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_balena),Ballena,ESP_25"																																																,
							@"@(218_bicicletta), Bicicleta,ESP_33"																																														,
							@"@(218_nave), Barco,ESP_184"																																																,
							@"@(218_banana)"																																																			,
							@"@(218_bacio), Beso,ESP_23"																																																,
							@"@(218_nuvola)"
				      	})
				.InContext("APE.11.3")
					.AddResource("218_LetterImage", 		@"@(218_C)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_automobile), Coche,ESP_22"																																															,
							@"@(218_casa), Casa,ESP_54"																																																	,
							@"@(218_albero)"																																																			,
							@"@(218_cavallo), Caballo,ESP_58"																																															,
							@"@(218_ciliegia), Cereza,ESP_67"																																															,
							@"@(218_rosa)"
				      	})
				.InContext("APE.11.4")
					.AddResource("218_LetterImage", 		@"@(218_D)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_torta), Dulce,ESP_282"																																																,
							@"@(218_doccia), Ducha,ESP_92"																																																,
							@"@(218_tamburo)"																																																			,
							@"@(218_delfino), Delfín,ESP_89"																																															,
							@"@(218_dado), Dado,ESP_88"																																																	,
							@"@(218_trenino)"
				      	})
				.InContext("APE.11.5")		
					.AddResource("218_LetterImage", 		@"@(218_E)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_stella),EStrella,ESP_264"																																															,
							@"@(218_elefante), Elefante,ESP_97"																																															,
							@"@(218_eschimese),ESquimal,ESP_100"																																														,
							@"@(218_fungo)"																																																				,
							@"@(218_euro), Euro,ESP_101"																																																,
							@"@(218_erba)"
				      	})
				.InContext("APE.11.6")
					.AddResource("218_LetterImage", 		@"@(218_F)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_famiglia), Familia,ESP_103"																																															,
							@"@(218_fragola), Fresa,ESP_117"																																															,
							@"@(218_finestra)"																																																			,
							@"@(218_vaso)"																																																				,
							@"@(218_freccia), Flecha,ESP_118"																																															,
							@"@(218_fiore), Flor,ESP_108"
				      	})
				.InContext("APE.11.7")
					.AddResource("218_LetterImage", 		@"@(218_G)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_gufo)"																																																				,
							@"@(218_topo)"																																																				,
							@"@(218_gatto), Gato,ESP_125"																																																,
							@"@(218_gabbiano), Gaviota,ESP_121"																																														,
							@"@(218_gallina), Gallina,ESP_122"																																														,
							@"@(218_girasole), Girasol,ESP_131"
				      	})
				.InContext("APE.11.8")
					.AddResource("218_LetterImage", 		@"@(218_H)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_unicorno)"																																																			,
							@"@(218_polipo)"																																																			,
							@"@(218_foglia), Hoja,ESP_113"																																																,
							@"@(218_succo)"																																																				,
							@"@(218_erba), Hierba,ESP_99"																																																,
							@"@(218_gelato), Helado,ESP_126"
				      	})
				.InContext("APE.11.9")
					.AddResource("218_LetterImage", 		@"@(218_I)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_indiano), Indio,ESP_143"																																															,
							@"@(218_isola), Isla,ESP_145"																																																,
							@"@(218_iceberg), Iceberg,ESP_141"																																															,
							@"@(218_igloo), Iglú,ESP_142"																																																,
							@"@(218_imbuto)"																																																			,
							@"@(218_palma)"
				      	})
				.InContext("APE.11.10")
					.AddResource("218_LetterImage", 		@"@(218_J)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_giungla), Jungla,ESP_132"																																															,
							@"@(218_piselli), Judías,ESP_221"																																															,
							@"@(218_jeans)"																																																				,
							@"@(218_phon)"																																																				,
							@"@(218_maglione), Jersey,ESP_166"																																															,
							@"@(218_sgabello)"
				      	})
				.InContext("APE.11.11")
					.AddResource("218_LetterImage", 		@"@(218_K)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_kraphen), Krapfen,ESP_151"																																															,
							@"@(218_ketchup), Ketchup,ESP_147"																																															,
							@"@(218_casa)"																																																				,
							@"@(218_ostrica)"																																																			,
							@"@(218_cactus)"																																																			,
							@"@(218_karate), Kárate,ESP_146"
				      	})
				.InContext("APE.11.12")
					.AddResource("218_LetterImage", 		@"@(218_L)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_ruota)"																																																				,
							@"@(218_leone), León,ESP_155"																																																,
							@"@(218_luna), Luna,ESP_163"																																																,
							@"@(218_chiocciola)"																																																		,
							@"@(218_limone), Limón,ESP_160"																																																,
							@"@(218_lampada), Lámpara,ESP_153"
				      	})
				.InContext("APE.11.13")
					.AddResource("218_LetterImage", 		@"@(218_M)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_mano), Mano,ESP_170"																																																,
							@"@(218_maiale)"																																																			,
							@"@(218_farfalla), Mariposa,ESP_105"																																														,
							@"@(218_mela), Manzana,ESP_175"																																																,
							@"@(218_mucca)"																																																				,
							@"@(218_bambola), Muñeca,ESP_28"
				      	})
				.InContext("APE.11.14")
					.AddResource("218_LetterImage", 		@"@(218_N)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_neve), Nieve,ESP_186"																																																,
							@"@(218_nave)"																																																				,
							@"@(218_bambino), Niño,ESP_26"																																																,
							@"@(218_arancia)"																																																			,
							@"@(218_nuvola), Nube,ESP_189"																																																,
							@"@(218_naso), Nariz,ESP_183"
			      		})
				.InContext("APE.11.15")
					.AddResource("218_LetterImage", 		@"@(218_O)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_topo)"																																																				,
							@"@(218_orecchio), Oreja,ESP_194"																																															,
							@"@(218_occhio), Ojo,ESP_192"																																																,
							@"@(218_orso), Oso,ESP_197"																																																	,
							@"@(218_oca), Oca,ESP_190"																																																	,
							@"@(218_uva)"
			      		})
				.InContext("APE.11.16")
					.AddResource("218_LetterImage", 		@"@(218_P)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_leone)"																																																				,
							@"@(218_palla), Pelota,ESP_199"																																																,
							@"@(218_banana), Plátano,ESP_29"																																															,
							@"@(218_balena)"																																																			,
							@"@(218_pinguino), Pingüino,ESP_218"																																														,
							@"@(218_pulcino), Pollito,ESP_233"
			      		})
				.InContext("APE.11.17")
					.AddResource("218_LetterImage", 		@"@(218_Q)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_formaggio), Queso,ESP_115"																																															,
							@"@(218_balena)"																																																			,
							@"@(218_chiosco), Quiosco,ESP_65"																																															,
							@"@(218_kimono), Quimono,ESP_148"																																															,
							@"@(218_quattro)"																																																			,
							@"@(218_quadro)"
			      		})			      		
				.InContext("APE.11.18")
					.AddResource("218_LetterImage", 		@"@(218_R)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_ruota), Rueda,ESP_244"																																																,
							@"@(218_racchetta), Raqueta,ESP_236"																																														,
							@"@(218_rana), Rana,ESP_237"																																																,
							@"@(218_bacello)"																																																			,
							@"@(218_rosa), Rosa,ESP_243"																																																,
							@"@(218_quak)"
			      		})			      						      					
				.InContext("APE.11.19")
					.AddResource("218_LetterImage", 		@"@(218_S)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_cappello), Sombrero,ESP_51"																																															,
							@"@(218_stivali)"																																																			,
							@"@(218_sole), Sol,ESP_259"																																																	,
							@"@(218_semaforo), Semáforo,ESP_258"																																														,
							@"@(218_zaino)"																																																				,
							@"@(218_divano), Sofá,ESP_91"
			      		})			      						      				
				.InContext("APE.11.20")
					.AddResource("218_LetterImage", 		@"@(218_T)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_tamburo), Tambor,ESP_270"																																															,
							@"@(218_forchetta), Tenedor,ESP_114"																																														,
							@"@(218_trenino), Tren,ESP_284"																																																,
							@"@(218_topo)"																																																				,
							@"@(218_pentola)"																																																			,
							@"@(218_tigre), Tigre,ESP_280"
			      		})
				.InContext("APE.11.21")
					.AddResource("218_LetterImage", 		@"@(218_U)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_uva), Uva,ESP_292"																																																	,
							@"@(218_unicorno), Unicornio,ESP_288"																																														,
							@"@(218_unghia), Uña,ESP_287"																																																,
							@"@(218_sgabello)"																																																			,
							@"@(218_palma)"																																																				,
							@"@(218_uova)"
			      		})
				.InContext("APE.11.22")
					.AddResource("218_LetterImage", 		@"@(218_V)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_bicchiere), Vaso,ESP_32"																																															,
							@"@(218_mucca), Vaca,ESP_181"																																																,
							@"@(218_vulcano), Volcán,ESP_302"																																															,
							@"@(218_valigia)"																																																			,
							@"@(218_foglia)"																																																			,
							@"@(218_finestra), Ventana,ESP_107"
			      		})
				.InContext("APE.11.23")
					.AddResource("218_LetterImage", 		@"@(218_W)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_wafer), Wafer"																																																		,
							@"@(218_palla)"																																																				,
							@"@(218_vaso)"																																																				,
							@"@(218_frutto)"																																																			,
							@"@(218_pavone)"																																																			,
							@"@(218_windsurf), Windsurf,ESP_303"
		      			})
				.InContext("APE.11.24")
					.AddResource("218_LetterImage", 		@"@(218_X)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_ruota)"																																																				,
							@"@(218_vaso)"																																																				,
							@"@(218_xilofono), Xilófono,ESP_304"																																														,
							@"@(218_joypad)"																																																			,
							@"@(218_zaino)"																																																				,
							@"@(218_balena)"
			      		})
				.InContext("APE.11.25")
					.AddResource("218_LetterImage", 		@"@(218_Y)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_jolly)"																																																				,
							@"@(218_yeti), Yeti,ESP_305"																																																,
							@"@(218_yogurt), Yogur,ESP_307"																																																,
							@"@(218_yoga), Yoga,ESP_306"																																																,
							@"@(218_igloo)"																																																				,
							@"@(218_cavalluccioMarino)"
			      		})
				.InContext("APE.11.26")
					.AddResource("218_LetterImage", 		@"@(218_Z)"																																									)
					.AddResource("218_ButtonContents",
				  		new string[]
						{	
							@"@(218_stelle)"																																																			,
							@"@(218_volpe), Zorro,ESP_300"																																																,
							@"@(218_succo), Zumo,ESP_269"																																																,
							@"@(218_zebra)"																																																				,
							@"@(218_zoo), Zoo,ESP_312"																																																	,
							@"@(218_zoccolo), Zueco,ESP_311"
			      		})
				.InContext("RABBIT.11")
					.AddResource("219_Words",				@"A,Á,B,C,D,E,É,F,G,H,I,Í,J,K,L,M,N,Ñ,Ñ,O,Ó,P,Q,R,S,T,U,Ü,Ú,V,W,X,Y,Z"																																	)
				.InContext("MEMOABC.11")
					.AddResource("220_Words",				@"PEZ,CANGREJO,CORAL,PÓLIPO,SALVAVIDAS,HIPOCAMPO,ANCLA,CONCHA,DELFÍN,ESTRELLA DE MAR"																										)
				.InContext("MEMOABC.12")
					.AddResource("220_Words",				@"ABEJA,CERDO,CARACOL,OSO,SALTAMONTES,MOSQUITO,RATÓN,TIGRE,LEÓN,MARIPOSA"																																)
				.InContext("MEMOABC.13")
					.AddResource("220_Words",				@"BICICLETA,BARCO,JARRÓN,DADO,ZUECO,SOFÁ,COCHE,PARAGUAS,RELOJ,CASA"																																			)
				.InContext("MEMOABC.14")
					.AddResource("220_Words",				@"PIZZA,HOT-DOG,NARANJA,CEREZA,HUEVO,PLÁTANO,DULCE,HELADO,UVA,CARAMELO"																														)
				.InContext("WRDSCRMBL.11")
					.AddResource("221_WordsAndImages",
			    		new string[]
			    		{
							"albornoz, @(221_accappatoio),ESP_1"			,
							"agua, @(221_acqua),ESP_2"						,
							"avión, @(221_aereo),ESP_3"						,
							"aguja, @(221_ago),ESP_4"						,
							"árboles, @(221_alberi),ESP_5"					,
							"árbol, @(221_albero),ESP_6"					,
							"columpio, @(221_altalena),ESP_7"				,
							"alumno, @(221_alunno),ESP_8"					,
							"piña, @(221_ananas),ESP_9"						,
							"pato, @(221_anatra),ESP_10"					,
							"ángel, @(221_angelo),ESP_12"					,
							"sandía, @(221_anguria),ESP_13"					,
							"abeja, @(221_ape),ESP_14"						,
							"águila, @(221_aquila),ESP_15"					,
							"langosta, @(221_aragosta),ESP_16"				,
							"naranja, @(221_arancia),ESP_17"				,
							"armario, @(221_armadio),ESP_18"				,
							"arpa, @(221_arpa),ESP_19"						,
							"toalla, @(221_asciugamano),ESP_20"				,
							"asno, @(221_asino),ESP_21"						,
							"coche, @(221_auto),ESP_22"						,
							"beso, @(221_bacio),ESP_23"						,
							"bigote, @(221_baffi),ESP_24"					,
							"ballena, @(221_balena),ESP_25"					,
							"niña, @(221_bambina),ESP_26"					,
							"niño, @(221_bambino),ESP_27"					,
							"muñeca, @(221_bambola),ESP_28"					,
							"plátano, @(221_banana),ESP_29"					,
							"bandera, @(221_bandiera),ESP_30"				,
							"barca, @(221_barca),ESP_31"					,
							"vaso, @(221_bicchiere),ESP_32"					,
							"galletas, @(221_biscotti),ESP_34"				,
							"bistec, @(221_bistecca),ESP_35"				,
							"boca, @(221_bocca),ESP_36"						,
							"bosque, @(221_bosco),ESP_37"					,
							"botella, @(221_bottiglia),ESP_38"				,
							"brazo, @(221_braccio),ESP_39"					,
							"larva, @(221_bruco),ESP_40"					,
							"autobús, @(221_bus),ESP_41"					,
							"medias, @(221_calze),ESP_42"					,
							"camisa, @(221_camicia),ESP_43"					,
							"camión, @(221_camion),ESP_44"					,
							"camello, @(221_cammello),ESP_45"				,
							"campo, @(221_campagna),ESP_46"					,
							"vela, @(221_candela),ESP_47"					,
							"perro, @(221_cane),ESP_48"						,
							"canguro, @(221_canguro),ESP_49"				,
							"pelo, @(221_capelli),ESP_50"					,
							"sombrero, @(221_cappello),ESP_51"				,
							"cabra, @(221_capra),ESP_52"					,
							"casa, @(221_casa),ESP_54"						,
							"cascada, @(221_cascata),ESP_55"				,
							"cátedra, @(221_cattedra),ESP_56"				,
							"caballo, @(221_cavallo),ESP_58"				,
							"círculo, @(221_cerchio),ESP_60"				,
							"ciervo, @(221_cervo),ESP_61"					,
							"pepino, @(221_cetriolo),ESP_62"				,
							"clavo, @(221_chiodo),ESP_64"					,
							"quiosco, @(221_chiosco),ESP_65"				,
							"guitarra, @(221_chitarra),ESP_66"				,
							"cerezas, @(221_ciliegie),ESP_68"				,
							"cilindro, @(221_cilindro),ESP_69"				,
							"cinturón, @(221_cintura),ESP_70"				,
							"cebolla, @(221_cipolla),ESP_71"				,
							"circo, @(221_circo),ESP_72"					,
							"coco, @(221_cocco),ESP_73"						,
							"cola, @(221_coda),ESP_74"						,
							"collar, @(221_collana),ESP_75"					,
							"cuello, @(221_collo),ESP_76"					,
							"cuchillo, @(221_coltello),ESP_77"				,
							"conejo, @(221_coniglio),ESP_79"				,
							"cuerda, @(221_corda),ESP_81"					,
							"cuerpo, @(221_corpo),ESP_82"					,
							"cubo, @(221_cubo),ESP_83"						,
							"cuchara, @(221_cucchiaio),ESP_85"				,
							"corazón, @(221_cuore),ESP_86"					,
							"almohada, @(221_cuscino),ESP_87"				,
							"dado, @(221_dado),ESP_88"						,
							"delfín, @(221_delfino),ESP_89"					,
							"desierto, @(221_deserto),ESP_90"				,
							"sofá, @(221_divano),ESP_91"					,
							"ducha, @(221_doccia),ESP_92"					,
							"mujer, @(221_donna),ESP_94"					,
							"doctor, @(221_dottore),ESP_95"					,
							"dragón, @(221_drago),ESP_96"					,
							"elefante, @(221_elefante),ESP_97"				,
							"elfo, @(221_elfo),ESP_98"						,
							"hierba, @(221_erba),ESP_99"					,
							"judías, @(221_fagioli),ESP_102"				,
							"familia, @(221_famiglia),ESP_103"				,
							"fantasma, @(221_fantasma),ESP_104"				,
							"mariposa, @(221_farfalla),ESP_105"				,
							"hada, @(221_fata),ESP_106"						,
							"ventana, @(221_finestra),ESP_107"				,
							"flor, @(221_fiore),ESP_108"					,
							"flores, @(221_fiori),ESP_109"					,
							"silbato, @(221_fischietto),ESP_110"			,
							"río, @(221_fiume),ESP_111"						,
							"foca, @(221_foca),ESP_112"						,
							"hoja, @(221_foglia),ESP_113"					,
							"tenedor, @(221_forchetta),ESP_114"				,
							"queso, @(221_formaggio),ESP_115"				,
							"hormiga, @(221_formica),ESP_116"				,
							"fresa, @(221_fragola),ESP_117"					,
							"flecha, @(221_freccia),ESP_118"				,
							"seta, @(221_fungo),ESP_119"					,
							"fuego, @(221_fuoco),ESP_120"					,
							"gaviota, @(221_gabbiano),ESP_121"				,
							"gallina, @(221_gallina),ESP_122"				,
							"gallo, @(221_gallo),ESP_123"					,
							"pierna, @(221_gamba),ESP_124"					,
							"gato, @(221_gatto),ESP_125"					,
							"helado, @(221_gelato),ESP_126"					,
							"jaguar, @(221_giaguaro),ESP_127"				,
							"jardín, @(221_giardino),ESP_128"				,
							"rodilla, @(221_ginocchio),ESP_129"				,
							"jirafa, @(221_giraffa),ESP_130"				,
							"jungla, @(221_giungla),ESP_132"				,
							"gnomo, @(221_gnomo),ESP_133"					,
							"borrador, @(221_gomma),ESP_134"				,
							"falda, @(221_gonna),ESP_135"					,
							"gorila, @(221_gorilla),ESP_136"				,
							"cangrejo, @(221_granchio),ESP_137"				,
							"guantes, @(221_guanti),ESP_138"				,
							"búho, @(221_gufo),ESP_139"						,
							"lechuga, @(221_insalata),ESP_144"				,
							"isla, @(221_isola),ESP_145"					,
							"kiwi, @(221_kiwi),ESP_149"						,
							"koala, @(221_koala),ESP_150"					,
							"lago, @(221_lago),ESP_152"						,
							"lámpara, @(221_lampada),ESP_153"				,
							"leche, @(221_latte),ESP_154"					,
							"león, @(221_leone),ESP_155"					,
							"liebre, @(221_lepre),ESP_156"					,
							"cama, @(221_letto),ESP_157"					,
							"libro, @(221_libro),ESP_158"					,
							"limonada, @(221_limonata),ESP_159"				,
							"limón, @(221_limone),ESP_160"					,
							"lagartija, @(221_lucertola),ESP_161"			,
							"caracol, @(221_chiocciola),ESP_63"				,
							"luna, @(221_luna),ESP_163"						,
							"lobo, @(221_lupo),ESP_164"						,
							"maestra, @(221_maestra),ESP_165"				,
							"jersey, @(221_maglione),ESP_166"				,
							"mago, @(221_mago),ESP_167"						,
							"cerdo, @(221_maiale),ESP_168"					,
							"mango, @(221_mango),ESP_169"					,
							"mano, @(221_mano),ESP_170"						,
							"mar, @(221_mare),ESP_171"						,
							"marmota, @(221_marmotta),ESP_172"				,
							"lápiz, @(221_matita),ESP_173"					,
							"medusa, @(221_medusa),ESP_174"					,
							"manzana, @(221_mela),ESP_175"					,
							"estante, @(221_mensola),ESP_176"				,
							"miel, @(221_miele),ESP_177"					,
							"montaña, @(221_montagna),ESP_178"				,
							"moras, @(221_more),ESP_179"					,
							"monstruo, @(221_mostro),ESP_180"				,
							"vaca, @(221_mucca),ESP_181"					,
							"bollitos, @(221_muffins),ESP_182"				,
							"nariz, @(221_naso),ESP_183"					,
							"nido, @(221_nido),ESP_187"						,
							"barco, @(221_nave),ESP_184"					,
							"niebla, @(221_nebbia),ESP_185"					,
							"nieve, @(221_neve),ESP_186"					,
							"nuez, @(221_noce),ESP_188"						,
							"nube, @(221_nuvola),ESP_189"					,
							"oca, @(221_oca),ESP_190"						,
							"ojos, @(221_occhi),ESP_191"					,
							"orejas, @(221_orecchie),ESP_194"				,
							"reloj, @(221_orologio),ESP_196"				,
							"oso, @(221_orso),ESP_197"						,
							"payaso, @(221_pagliaccio),ESP_198"				,
							"pelota, @(221_palla),ESP_199"					,
							"globos, @(221_palloncini),ESP_200"				,
							"palma, @(221_palma),ESP_201"					,
							"panda, @(221_panda),ESP_202"					,
							"pan, @(221_pane),ESP_203"						,
							"panocha, @(221_pannocchia),ESP_204"			,
							"papaya, @(221_papaya),ESP_205"					,
							"papagayo, @(221_pappagallo),ESP_206"			,
							"parque, @(221_parco),ESP_207"					,
							"patata, @(221_patata),ESP_208"					,
							"pavón, @(221_pavone),ESP_209"					,
							"oveja, @(221_pecora),ESP_210"					,
							"olla, @(221_pentola),ESP_211"					,
							"pera, @(221_pera),ESP_212"						,
							"peine, @(221_pettine),ESP_214"					,
							"planetas, @(221_pianeti),ESP_215"				,
							"plato, @(221_piatto),ESP_216"					,
							"pie, @(221_piede),ESP_217"						,
							"pingüino, @(221_pinguino),ESP_218"				,
							"lluvia, @(221_pioggia),ESP_219"				,
							"pirámide, @(221_piramide),ESP_220"				,
							"pintor, @(221_pittore),ESP_222"				,
							"pólipo, @(221_polipo),ESP_224"					,
							"pulgar, @(221_pollice),ESP_225"				,
							"pollo, @(221_pollo),ESP_226"					,
							"tomate, @(221_pomodoro),ESP_227"				,
							"puerta, @(221_porta),ESP_228"					,
							"príncipe, @(221_principe),ESP_229"				,
							"princesa, @(221_principessa),ESP_230"			,
							"mapache, @(221_procione),ESP_231"				,
							"ciruela, @(221_prugna),ESP_232"				,
							"pollito, @(221_pulcino),ESP_233"				,
							"turón, @(221_puzzola),ESP_234"					,
							"cuaderno, @(221_quaderno),ESP_235"				,
							"raqueta, @(221_racchetta),ESP_236"				,
							"rana, @(221_rana),ESP_237"						,
							"rey, @(221_re),ESP_238"						,
							"reina, @(221_regina),ESP_239"					,
							"remo, @(221_remo),ESP_240"						,
							"regla, @(221_righello),ESP_241"				,
							"arroz, @(221_riso),ESP_242"					,
							"rueda, @(221_ruota),ESP_244"					,
							"jabón, @(221_sapone),ESP_246"					,
							"sabana, @(221_savana),ESP_247"					,
							"zapatos, @(221_scarpe),ESP_248"				,
							"esqueleto, @(221_scheletro),ESP_249"			,
							"espalda, @(221_schiena),ESP_250"				,
							"bufanda, @(221_sciarpa),ESP_251"				,
							"mono, @(221_scimmia),ESP_252"					,
							"tobogán, @(221_scivolo),ESP_253"				,
							"ardilla, @(221_scoiattolo),ESP_254"			,
							"escoba, @(221_scopa),ESP_255"					,
							"escuela, @(221_scuola),ESP_256"				,
							"silla, @(221_sedia),ESP_257"					,
							"semáforo, @(221_semaforo),ESP_258"				,
							"sol, @(221_sole),ESP_259"						,
							"cepillo, @(221_spazzola),ESP_260"				,
							"playa, @(221_spiaggia),ESP_261"				,
							"tiburón, @(221_squalo),ESP_262"				,
							"charca, @(221_stagno),ESP_263"					,
							"botas, @(221_stivali),ESP_267"					,
							"bruja, @(221_strega),ESP_268"					,
							"zumo, @(221_succo),ESP_269"					,
							"tambor, @(221_tamburo),ESP_270"				,
							"tortuga, @(221_tartaruga),ESP_271"				,
							"mesa, @(221_tavolo),ESP_272"					,
							"taza, @(221_tazza),ESP_273"					,
							"teatro, @(221_teatro),ESP_274"					,
							"teléfono, @(221_telefono),ESP_275"				,
							"tormenta, @(221_temporale),ESP_276"			,
							"tierra, @(221_terra),ESP_277"					,
							"cabeza, @(221_testa),ESP_278"					,
							"techo, @(221_tetto),ESP_279"					,
							"tigre, @(221_tigre),ESP_280"					,
							"ratón, @(221_topo),ESP_281"					,
							"tarta, @(221_torta),ESP_282"					,
							"tren, @(221_treno),ESP_284"					,
							"trompeta, @(221_tromba),ESP_285"				,
							"ave, @(221_uccello),ESP_286"					,
							"uña, @(221_unghia),ESP_287"					,
							"hombre, @(221_uomo),ESP_289"					,
							"huevos, @(221_uova),ESP_290"					,
							"uva, @(221_uva),ESP_292"						,
							"maleta, @(221_valigia),ESP_293"				,
							"bañera, @(221_vasca),ESP_294"					,
							"viento, @(221_vento),ESP_296"					,
							"vestido, @(221_vestitoDonna),ESP_297"			,
							"violeta, @(221_viola),ESP_298"					,
							"violín, @(221_violino),ESP_299"				,
							"zorro, @(221_volpe),ESP_300"					,
							"almeja, @(221_vongola),ESP_301"				,
							"volcán, @(221_vulcano),ESP_302"				,
							"mochila, @(221_zaino),ESP_308"					,
							"mosquito, @(221_zanzara),ESP_309"				,
							"cebra, @(221_zebra),ESP_310"					,
							"azúcar, @(221_zucchero),ESP_313"				,
							"sopa, @(221_zuppa),ESP_314",
					    })
				.InContext("WRDSRCH.11")
					.AddResource("222_Words",				@"ABUELA,BAJO,JOROBA,MEDIAS,PAPEL,QUESO,RELOJ,ROJO,SETENTA,SOL,TARDE,VELA"																														)
					.AddResource("222_Matrix",
							@"S,R,Q,U,E,S,O,C,J,E,R,J,V,A,B,G,O,L,T,M,L,K,A,O,R,O,E,E,E,U,J,P,O,J,U,D,N,O,O,A,B,B,R,I,R,T,L,P,A,A,N,A,T,E,A,E,T,H,G,S,V,S,O,L")
				.InContext("WRDSRCH.12")
					.AddResource("222_Words",				@"ARMARIO,BATIDO,CANSADO,DIA,EQUIPO,HOMBRE,MANZANA,MAYO,PIERNA,SOPA,TIERRA,VIOLETA"																												)
					.AddResource("222_Matrix",
							@"V,T,B,A,T,I,D,O,I,P,I,E,R,N,A,T,O,D,H,O,M,B,R,E,L,M,A,N,Z,A,N,A,E,Q,U,I,P,O,Y,S,T,I,E,R,R,A,Y,O,A,R,M,A,R,I,O,P,C,A,N,S,A,D,O,A")
				.InContext("WRDSRCH.13")
					.AddResource("222_Words",				@"FUERA,GENIO,GENTES,GUITARRA,ISLA,MANCHA,NOTICIAS,OCHO,PAZ,RÍO,SANDÍA,TIEMPO"																																)
					.AddResource("222_Matrix",
							@"N,S,A,N,D,Í,A,G,O,C,H,O,R,Í,O,U,T,I,E,M,P,O,W,I,I,G,E,N,T,E,S,T,C,G,E,N,I,O,A,A,I,S,L,A,P,A,Z,R,A,M,A,N,C,H,A,R,S,F,U,E,R,A,K,A")
				.InContext("WRDSRCH.14")
					.AddResource("222_Words",				@"AZÚCAR,BARCO,CIEN,COLLAR,LETRAS,MOTOS,PEOR,PERRO,PULGAR,RINCÓN,SUEÑO,CERO"																																)
					.AddResource("222_Matrix",
							@"P,U,L,G,A,R,Q,H,U,A,Z,Ú,C,A,R,L,S,U,E,Ñ,O,P,R,M,I,N,X,R,L,E,I,O,C,I,E,N,L,R,N,T,B,C,Z,B,A,R,C,O,J,P,E,O,R,O,Ó,S,L,E,T,R,A,S,N,R")
				.InContext("WRDSRCH.15")
					.AddResource("222_Words",				@"ABUELO,ALBA,AÑOS,BIDÓN,CAMA,CINCO,COLORES,FÁBULA,LECHE,MARTES,PEZ,TOALLA"																																	)
					.AddResource("222_Matrix",
							@"M,C,O,L,O,R,E,S,A,A,C,B,I,D,Ó,N,R,Ñ,I,G,E,T,R,F,T,O,N,H,C,O,I,Á,E,S,C,A,M,A,S,B,S,E,O,R,P,L,G,U,L,A,B,U,E,L,O,L,A,L,B,A,Z,A,K,A")
				.InContext("WRDSRCH.16")
					.AddResource("222_Words",				@"ARENA,CALLE,CARACOL,LLUVIA,NIDO,NOCHE,OLLA,PARQUE,RUEDA,TROMPETA,UÑA,ZUMO"																																	)
					.AddResource("222_Matrix",
							@"T,R,O,M,P,E,T,A,C,A,R,A,C,O,L,R,A,Z,U,M,O,L,P,Q,L,B,E,O,X,L,A,N,L,O,D,U,Q,A,R,O,E,I,A,A,Ñ,B,Q,C,N,A,R,E,N,A,U,H,L,L,U,V,I,A,E,E")
				.InContext("WRDSRCH.17")
					.AddResource("222_Words",				@"ABURRIDO,HORA,MAL,MEJOR,MONO,MUÑECA,NAVÍO,NIEVE,OCHENTA,PADRE,PIEDRA,TAZA"																																)
					.AddResource("222_Matrix",
							@"E,P,P,A,D,R,E,J,O,M,R,M,E,J,O,R,C,O,Y,O,T,A,Z,A,H,N,I,E,V,E,D,X,E,O,N,A,V,Í,O,M,N,H,P,I,E,D,R,A,T,M,U,Ñ,E,C,A,L,A,B,U,R,R,I,D,O")
				.InContext("WRDSRCH.18")
					.AddResource("222_Words",				@"ABRIL,AGUA,AIRE,CAMPO,COCHE,COLA,COLUMPIO,DULCE,ENERGIA,HADA,NADA,PISTAS"																																	)
					.AddResource("222_Matrix",
							@"E,A,G,U,A,E,E,K,N,P,C,C,B,I,G,Z,E,I,O,A,R,N,R,I,R,S,C,M,I,A,Z,E,G,T,H,P,L,D,J,Z,I,A,E,O,H,A,D,A,A,S,C,D,U,L,C,E,C,O,L,U,M,P,I,O")
				.InContext("WRDSRCH.19")
					.AddResource("222_Words",				@"BLANCO,CAMISA,DADO,ENERO,ESPADA,HIERBA,MATA,MIEL,PEINE,PIÑA,REGLA,SEMANA"																																	)
					.AddResource("222_Matrix",
							@"H,I,E,R,B,A,M,K,O,M,S,N,E,L,I,S,S,C,P,P,E,G,E,B,E,M,A,T,A,R,L,L,M,Q,D,M,L,Z,O,A,A,B,A,P,I,Ñ,A,N,N,D,A,D,O,S,Y,C,A,P,E,I,N,E,A,O")
				.InContext("WRDSRCH.1A")
					.AddResource("222_Words",				@"DOCTOR,FAMILIA,LUZ,MIEDO,ORDEN,PAN,PLAYA,RANA,SIETE,TELA,TIENDAS,ZORRO"																																		)
					.AddResource("222_Matrix",
							@"O,T,I,E,N,D,A,S,Z,R,Q,V,L,U,Z,V,O,T,D,O,C,T,O,R,R,S,I,E,T,E,O,M,R,W,Y,C,N,L,N,I,O,P,L,A,Y,A,Q,E,R,A,N,A,P,W,E,D,F,A,M,I,L,I,A,O")
				.InContext("WRDSRCH.1B")
					.AddResource("222_Words",				@"ABEJA,BANCO,CIUDAD,CUENTO,DERECHA,ESTANTE,HOJA,JUEVES,NARIZ,NOTA,OBRA,VASO"																																			)
					.AddResource("222_Matrix",
							@"C,D,E,R,E,C,H,A,J,I,A,B,E,J,A,O,U,Z,U,L,S,A,C,C,E,R,Q,D,T,N,N,U,V,A,S,O,A,R,A,E,E,Y,N,B,N,D,R,N,S,I,J,R,T,D,I,T,H,O,J,A,E,U,Z,O")
				.InContext("WRDSRCH.1C")
					.AddResource("222_Words",				@"ARROZ,AZUL,BOSQUE,CUERDA,ESTRELLA,FELIZ,GIRASOL,HIERRO,LIBRO,PARTES,PATO,RAJA"																																				)
					.AddResource("222_Matrix",
							@"E,P,A,R,T,E,S,C,S,F,R,A,J,A,H,U,T,E,R,N,P,Z,I,E,R,L,O,L,A,U,E,R,E,I,Z,I,T,L,R,D,L,Z,S,B,O,L,R,A,L,G,I,R,A,S,O,L,A,Q,B,O,S,Q,U,E")
				.InContext("WRDSRCH.1D")
					.AddResource("222_Words",				@"ABAJO,CASA,FUERZA,GRADA,LOCO,MAR,MUJER,PESADA,RADIO,SESO,TEMA,TRISTE"																																			)
					.AddResource("222_Matrix",
							@"P,R,A,D,I,O,C,O,E,N,G,M,V,Q,A,T,S,M,R,U,Z,Z,S,R,A,B,A,J,O,S,A,I,D,M,D,E,M,E,L,S,A,Q,A,R,A,S,O,T,T,E,M,A,R,O,C,E,F,U,E,R,Z,A,O,H")
				.InContext("WRDSRCH.1E")
					.AddResource("222_Words",				@"ABRIR,CENA,LUGAR,MESES,PIEDRA,RASCA,SIGLO,SILLA,TAJADA,TIBIO,VUELTA,ZUECO"																																		)
					.AddResource("222_Matrix",
							@"Z,R,A,S,C,A,X,D,P,U,M,H,E,B,T,P,V,L,E,Y,N,R,A,I,U,U,S,C,A,I,J,E,E,G,E,I,O,R,A,D,L,A,S,O,G,G,D,R,T,R,S,I,L,L,A,A,A,T,I,B,I,O,O,S")
				.InContext("WRDSRCH.1F")
					.AddResource("222_Words",				@"ACERA,CALLE,DOS,HECHO,MUROS,MUSEO,NUNCA,PIANO,RAYO,SESENTA,SIGNO,TIERRA"																																			)
					.AddResource("222_Matrix",
							@"D,H,X,M,U,R,O,S,T,E,A,N,U,N,C,A,I,C,P,M,G,M,H,P,E,H,A,I,U,D,O,S,R,O,S,L,A,S,R,T,R,A,Y,O,L,N,E,G,A,C,E,R,A,E,O,O,C,S,E,S,E,N,T,A")
				.InContext("WRDSRCH.1G")
					.AddResource("222_Words",				@"AGUA,ARENA,BARCA,FLORES,GORRA,HOGAR,NUBE,ONDA,PILLO,RECIO,SIMPLE,TIRO"																																			)
					.AddResource("222_Matrix",
							@"P,I,L,L,O,K,T,F,R,F,S,I,M,P,L,E,V,L,U,U,T,I,R,O,H,O,G,A,R,A,X,R,N,R,O,G,N,G,X,O,U,E,R,E,C,I,O,N,B,S,R,A,G,U,A,D,E,A,A,B,A,R,C,A")
				.InContext("WRDSRCH.1H")
					.AddResource("222_Words",				@"ALGO,BIEN,CAJA,FUEGO,GLOBOS,IDIOMA,JULIO,PARADO,PINTA,RISA,SOBRE,TOPE"																																			)
					.AddResource("222_Matrix",
							@"I,G,R,P,Q,G,Z,L,I,L,T,I,B,I,E,N,D,O,O,N,S,O,K,O,I,B,P,T,D,A,G,J,O,O,E,A,J,L,I,U,M,S,R,C,A,J,A,L,A,A,S,O,B,R,E,I,P,V,L,F,U,E,G,O")
				.InContext("WRDSRCH.1I")
					.AddResource("222_Words",				@"BAILE,CANTAR,GENTE,LARVA,LAZO,ORO,PLANETA,PLATO,REBOTO,SOLA,TODA,VAHO"																																		)
					.AddResource("222_Matrix",
							@"P,L,A,N,E,T,A,O,L,B,C,A,N,T,A,R,A,A,A,X,A,T,G,O,T,S,R,I,L,I,E,F,O,O,U,V,L,L,N,T,U,L,P,T,A,E,T,O,V,A,H,O,Z,W,E,D,D,R,E,B,O,T,O,A")
				.InContext("WRDSRCH.1J")
					.AddResource("222_Words",				@"BOLLO,BRAZO,DURO,JUEGO,LIBRO,MAPA,PAUSA,PLAN,ROSTRO,TOMATE,VELA,VERBO"																																			)
					.AddResource("222_Matrix",
							@"T,B,O,L,L,O,P,I,P,R,M,J,V,E,L,A,P,A,X,A,T,Q,O,J,L,Z,U,A,P,B,L,U,A,O,M,S,R,A,I,E,N,O,C,E,A,U,B,G,T,E,V,V,D,U,R,O,R,O,S,T,R,O,O,Q")
				.InContext("WRDSRCH.1K")
					.AddResource("222_Words",				@"BUENO,CUATRO,DOBLE,FALDA,FEO,PALMA,PELO,PERFIL,PLUMA,RED,SUAVE,VIDA"																																				)
					.AddResource("222_Matrix",
							@"I,P,E,R,F,I,L,D,C,U,A,T,R,O,B,O,P,Q,S,G,H,F,U,B,P,L,O,U,A,E,E,L,C,E,U,D,A,O,N,E,P,A,L,M,A,V,O,Y,V,A,M,O,A,R,E,D,F,P,K,K,V,I,D,A")
				.InContext("WRDSRCH.1L")
					.AddResource("222_Words",				@"ACASO,CINEMA,DESEO,GOMA,HILO,LUNA,NOGAL,POCO,SALIDA,SALTO,TALLE,VUELO"																																			)
					.AddResource("222_Matrix",
							@"P,O,C,O,L,U,N,A,J,H,I,L,O,H,O,V,R,N,N,O,S,S,S,U,G,O,E,Q,A,D,A,E,O,G,M,C,L,E,L,L,M,A,A,S,T,S,I,O,A,L,Y,F,O,E,D,M,T,A,L,L,E,O,A,Z")
				.InContext("WRDSRCH.1M")
					.AddResource("222_Words",				@"AMIGO,CAER,CREMA,FLOR,HUMO,LUNES,PERNO,PIEL,ROCA,SED,TARDE,YERRO"																																					)
					.AddResource("222_Matrix",
							@"T,A,R,D,E,O,Z,Y,F,L,O,R,R,C,Q,T,C,B,U,R,H,A,P,L,P,R,E,N,R,E,I,D,E,Y,E,X,E,R,E,H,R,G,U,M,A,S,L,U,N,R,O,C,A,J,N,M,O,A,M,I,G,O,I,O")
				.InContext("WRDSRCH.1N")
					.AddResource("222_Words",				@"BRINCO,BUSCAR,CAPAZ,ERROR,LOBO,PASO,POYO,PRIMO,SELVA,SIN,TECHO,VASO"																																				)
					.AddResource("222_Matrix",
							@"O,D,B,R,I,N,C,O,C,A,P,A,Z,B,U,T,B,U,S,C,A,R,R,L,P,F,I,V,P,O,Y,O,B,R,L,O,R,A,S,B,F,E,I,R,P,A,S,O,S,L,E,M,V,S,I,N,T,E,C,H,O,C,Y,N")
				.InContext("WRDSRCH.1O")
					.AddResource("222_Words",				@"COMIDA,DEDO,ENTRAR,FARO,FAVOR,GOTA,MANO,OCASO,PERLA,SER,TARRO,VERDAD"																																				)
					.AddResource("222_Matrix",
							@"F,O,C,A,S,O,G,J,M,A,P,E,R,L,A,R,F,M,R,G,O,T,A,E,L,A,C,O,M,I,D,A,N,N,V,E,R,D,A,D,P,O,R,O,V,O,Q,E,N,E,T,A,R,R,O,D,S,E,N,T,R,A,R,O")
				.InContext("CRUCI.11")
					.AddResource("223_Words",				@"ADIÓS,FRUTA,JAMÓN,NIÑOS,ACTRIZ,SALIDA,BANDERA,GALLETA,HERMANA,LECTURA,DIRECTOR,ENCANTADO"																																)
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"00000G00F000"	,
							@"S0000ACTRIZ0"	,
							@"A0000L00U000"	,
							@"L0H00LECTURA"	,
							@"I0E00E00A00D"	,
							@"DIRECTOR0N0I"	,
							@"A0M00A000I0Ó"	,
							@"00A0000J0Ñ0S"	,
							@"0ENCANTADO00"	,
							@"00A0000M0S00"	,
							@"0000000Ó0000"	,
							@"00000BANDERA"
						})
				.InContext("CRUCI.12")
					.AddResource("223_Words",				@"AMIGO,LÁPIZ,TARTA,ALUMNO,BONITA,HELADO,GRACIAS,ESCALERA,VAINILLA,CHOCOLATE,INGENIERO,RESTAURANTE"																										)
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"000V0000B000"	,
							@"I00ALUMNO00R"	,
							@"N00I0000N00E"	,
							@"G00N0LÁPIZ0S"	,
							@"E00I0000T00T"	,
							@"N00L000TARTA"	,
							@"I00L0H00000U"	,
							@"ESCALERA000R"	,
							@"R0000L0M000A"	,
							@"O00GRACIAS0N"	,
							@"00000D0G000T"	,
							@"000CHOCOLATE"
						})
				.InContext("CRUCI.13")
					.AddResource("223_Words",				@"BIEN,SOBRE,DIENTE,JARDÍN,REGALO,TOMATE,ARTISTA,COMPRAR,POLICÍA,ENSALADA,MECÁNICO,SIMPÁTICO"																															)
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"00COMPRAR000"	,
							@"0000000R0000"	,
							@"00SIMPÁTICO0"	,
							@"J0O0000I000R"	,
							@"A0BIEN0S000E"	,
							@"R0R0000T0P0G"	,
							@"DIENTE0A0O0A"	,
							@"Í000O0000L0L"	,
							@"N000MECÁNICO"	,
							@"0000A0000C00"	,
							@"0000T0000Í00"	,
							@"0000ENSALADA"
						})
				.InContext("CRUCI.14")
					.AddResource("223_Words",				@"CAJA,REINA,MALETA,NOMBRE,PUEBLO,PUERTA,TAMBOR,BALLENA,NOVENTA,PLANETA,RISOTADA,VESTIDOS"																														)
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"NOMBRE000000"	,
							@"0000E0N000P0"	,
							@"VESTIDOS00U0"	,
							@"0000N0V000E0"	,
							@"00PLANETA0B0"	,
							@"000000N000L0"	,
							@"000000TAMBOR"	,
							@"0PUERTA0A000"	,
							@"00000000L0C0"	,
							@"0000BALLENA0"	,
							@"00000000T0J0"	,
							@"000RISOTADA0"
						})
				.InContext("CRUCI.15")
					.AddResource("223_Words",				@"BESO,DIEZ,CARNE,OVILLO,PADRES,VIDRIO,ARDILLA,TENEDOR,ALMOHADA,EMOCIONES,MERMELADA,NATURALEZA"																												)
					
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"TENEDOR00000"	,
							@"00A00V0CARNE"	,
							@"00T00I00000M"	,
							@"00U00L00BESO"	,
							@"0ARDILLA000C"	,
							@"V0A00O0L000I"	,
							@"I0L0000M000O"	,
							@"DIEZ000O000N"	,
							@"R0Z0000H000E"	,
							@"I0A000PADRES"	,
							@"O000000D0000"	,
							@"0MERMELADA00"
						})
				.InContext("CRUCI.16")
					.AddResource("223_Words",				@"PIE,GRIS,HIJA,JULIO,CUELLO,PELOTA,NARANJA,OBJETOS,CANGREJO,ENFADADO,PAPELERA,SEMILLAS"																												)
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"0N00000H0000"	,
							@"0A0P000I0000"	,
							@"0R0I000JULIO"	,
							@"PAPELERA000B"	,
							@"0N000000000J"	,
							@"0J00G000000E"	,
							@"CANGREJO0P0T"	,
							@"U000I0000E0O"	,
							@"E000SEMILLAS"	,
							@"L00000000O00"	,
							@"L00000000T00"	,
							@"O000ENFADADO"
						})
				.InContext("CRUCI.17")
					.AddResource("223_Words",				@"DOCE,FLOR,GATO,MESA,SEIS,CLAVOS,FLECHA,MINUTOS,PALABRA,SOMBRERO,CABALLERO,MARIQUITA"								 										)
					.AddResource("223_Matrix",
						new string[]
				  		{
							@"0P0000000S0M"	,
							@"0A00000G0E0A"	,
							@"0L00000A0I0R"	,
							@"0A0MINUTOS0I"	,
							@"0B0E000O000Q"	,
							@"0R0S0000D00U"	,
							@"CABALLERO00I"	,
							@"L0000000C00T"	,
							@"A00000FLECHA"	,
							@"V00000L00000"	,
							@"O00000O00000"	,
							@"SOMBRERO0000"
						})
				.InContext("GUESS.11")		
					.AddResource("224_Keys",				@"A,Á,B,C,D,E,É,F,G,H,I,Í,J,K,L,M,N,Ñ,Ñ,O,Ó,P,Q,R,S,T,U,Ü,Ú,V,W,X,Y,Z"																																)
					.AddResource("224_Words",
						"ÁRBOLES,ESP_5," +
						"ALBORNOZ,ESP_1," +
						"AGUA,ESP_2," +
						"AVIÓN,ESP_3," +
						"AGUJA,ESP_4," +
						"ÁRBOL,ESP_6," +
						"COLUMPIO,ESP_7," +
						"ALUMNO,ESP_8," +
						"PIÑA,ESP_9," +
						"PATO,ESP_10," +
						"ÁNGEL,ESP_12," +
						"SANDÍA,ESP_13," +
						"ABEJA,ESP_14," +
						"ÁGUILA,ESP_15," +
						"LANGOSTA,ESP_16," +
						"NARANJA,ESP_17," +
						"ARMARIO,ESP_18," +
						"ARPA,ESP_19," +
						"TOALLA,ESP_20," +
						"ASNO,ESP_21," +
						"COCHE,ESP_22," +
						"BESO,ESP_23," +
						"BIGOTE,ESP_24," +
						"BALLENA,ESP_25," +
						"NIÑA,ESP_26," +
						"NIÑO,ESP_27," +
						"MUÑECA,ESP_28," +
						"PLÁTANO,ESP_29," +
						"BANDERA,ESP_30," +
						"BARCA,ESP_31," +
						"VASO,ESP_32," +
						"GALLETAS,ESP_34," +
						"BISTEC,ESP_35," +
						"BOCA,ESP_36," +
						"BOSQUE,ESP_37," +
						"BOTELLA,ESP_38," +
						"BRAZO,ESP_39," +
						"LARVA,ESP_40," +
						"AUTOBÚS,ESP_41," +
						"MEDIAS,ESP_42," +
						"CAMISA,ESP_43," +
						"CAMIÓN,ESP_44," +
						"CAMELLO,ESP_45," +
						"CAMPO,ESP_46," +
						"VELA,ESP_47," +
						"PERRO,ESP_48," +
						"CANGURO,ESP_49," +
						"PELO,ESP_50," +
						"SOMBRERO,ESP_51," +
						"CABRA,ESP_52," +
						"CASA,ESP_54," +
						"CASCADA,ESP_55," +
						"CÁTEDRA,ESP_56," +
						"CABALLO,ESP_58," +
						"CÍRCULO,ESP_60," +
						"CIERVO,ESP_61," +
						"PEPINO,ESP_62," +
						"CLAVO,ESP_64," +
						"QUIOSCO,ESP_65," +
						"GUITARRA,ESP_66," +
						"CEREZA,ESP_67," +
						"CEREZAS,ESP_68," +
						"CILINDRO,ESP_69," +
						"CINTURÓN,ESP_70," +
						"CEBOLLA,ESP_71," +
						"CIRCO,ESP_72," +
						"COCO,ESP_73," +
						"COLA,ESP_74," +
						"COLLAR,ESP_75," +
						"CUELLO,ESP_76," +
						"CUCHILLO,ESP_77," +
						"COMETA,ESP_265," +
						"CONEJO,ESP_79," +
						"CUERDA,ESP_81," +
						"CUERPO,ESP_82," +
						"CUBO,ESP_83," +
						"CUCHARA,ESP_85," +
						"CORAZÓN,ESP_86," +
						"ALMOHADA,ESP_87," +
						"DADO,ESP_88," +
						"DELFÍN,ESP_89," +
						"DESIERTO,ESP_90," +
						"SOFÁ,ESP_91," +
						"DUCHA,ESP_92," +
						"MUJER,ESP_94," +
						"DOCTOR,ESP_95," +
						"DRAGÓN,ESP_96," +
						"ELEFANTE,ESP_97," +
						"ELFO,ESP_98," +
						"HIERBA,ESP_99," +
						"JUDÍAS,ESP_102," +
						"JUDÍAS,ESP_221," +
						"FAMILIA,ESP_103," +
						"FANTASMA,ESP_104," +
						"MARIPOSA,ESP_105," +
						"HADA,ESP_106," +
						"VENTANA,ESP_107," +
						"FLOR,ESP_108," +
						"FLORES,ESP_109," +
						"SILBATO,ESP_110," +
						"RÍO,ESP_111," +
						"FOCA,ESP_112," +
						"HOJA,ESP_113," +
						"TENEDOR,ESP_114," +
						"QUESO,ESP_115," +
						"HORMIGA,ESP_116," +
						"FRESA,ESP_117," +
						"FLECHA,ESP_118," +
						"SETA,ESP_119," +
						"FUEGO,ESP_120," +
						"GAVIOTA,ESP_121," +
						"GALLINA,ESP_122," +
						"GALLO,ESP_123," +
						"PIERNA,ESP_124," +
						"GATO,ESP_125," +
						"HELADO,ESP_126," +
						"JAGUAR,ESP_127," +
						"JARDÍN,ESP_128," +
						"RODILLA,ESP_129," +
						"JIRAFA,ESP_130," +
						"GIRASOL,ESP_131," +
						"JUNGLA,ESP_132," +
						"GNOMO,ESP_133," +
						"BORRADOR,ESP_134," +
						"FALDA,ESP_135," +
						"GORILA,ESP_136," +
						"CANGREJO,ESP_137," +
						"GUANTES,ESP_138," +
						"BÚHO,ESP_139," +
						"LECHUGA,ESP_144," +
						"KIWI,ESP_149," +
						"KOALA,ESP_150," +
						"LAGO,ESP_152," +
						"LÁMPARA,ESP_153," +
						"LECHE,ESP_154," +
						"LEÓN,ESP_155," +
						"LIEBRE,ESP_156," +
						"CAMA,ESP_157," +
						"LIBRO,ESP_158," +
						"LIMONADA,ESP_159," +
						"LIMÓN,ESP_160," +
						"CARACOL,ESP_63," +
						"CARACOL,ESP_162," +
						"LUNA,ESP_163," +
						"LOBO,ESP_164," +
						"MAESTRA,ESP_165," +
						"JERSEY,ESP_166," +
						"MAGO,ESP_167," +
						"CERDO,ESP_168," +
						"MANGO,ESP_169," +
						"MANO,ESP_170," +
						"MAR,ESP_171," +
						"MARMOTA,ESP_172," +
						"LÁPIZ,ESP_173," +
						"MEDUSA,ESP_174," +
						"MANZANA,ESP_175," +
						"ESTANTE,ESP_176," +
						"MIEL,ESP_177," +
						"MONTAÑA,ESP_178," +
						"MORAS,ESP_179," +
						"MONSTRUO,ESP_180," +
						"VACA,ESP_181," +
						"BOLLITOS,ESP_182," +
						"NARIZ,ESP_183," +
						"NIDO,ESP_187," +
						"BARCO,ESP_184," +
						"NIEBLA,ESP_185," +
						"NIEVE,ESP_186," +
						"NOGAL,ESP_188," +
						"NUBE,ESP_189," +
						"OCA,ESP_190," +
						"OJOS,ESP_191," +
						"OREJAS,ESP_194," +
						"RELOJ,ESP_196," +
						"OSO,ESP_197," +
						"PAYASO,ESP_198," +
						"PELOTA,ESP_199," +
						"GLOBOS,ESP_200," +
						"PALMA,ESP_201," +
						"PANDA,ESP_202," +
						"PAN,ESP_203," +
						"PANOCHA,ESP_204," +
						"PAPAYA,ESP_205," +
						"PAPAGAYO,ESP_206," +
						"PARQUE,ESP_207," +
						"PATATA,ESP_208," +
						"PAVÓN,ESP_209," +
						"OVEJA,ESP_210," +
						"OLLA,ESP_211," +
						"PERA,ESP_212," +
						"PEINE,ESP_214," +
						"PLANETAS,ESP_215," +
						"PLATO,ESP_216," +
						"PIE,ESP_217," +
						"PINGÜINO,ESP_218," +
						"LLUVIA,ESP_219," +
						"PIRÁMIDE,ESP_220," +
						"PINTOR,ESP_222," +
						"PÓLIPO,ESP_224," +
						"PULGAR,ESP_225," +
						"POLLO,ESP_226," +
						"TOMATE,ESP_227," +
						"PUERTA,ESP_228," +
						"PRÍNCIPE,ESP_229," +
						"PRINCESA,ESP_230," +
						"MAPACHE,ESP_231," +
						"CIRUELA,ESP_232," +
						"POLLITO,ESP_233," +
						"TURÓN,ESP_234," +
						"CUADERNO,ESP_235," +
						"RAQUETA,ESP_236," +
						"RANA,ESP_237," +
						"REY,ESP_238," +
						"REINA,ESP_239," +
						"REMO,ESP_240," +
						"REGLA,ESP_241," +
						"ARROZ,ESP_242," +
						"ROSA,ESP_243," +
						"RUEDA,ESP_244," +
						"JABÓN,ESP_246," +
						"SABANA,ESP_247," +
						"ZAPATOS,ESP_248," +
						"ESPALDA,ESP_250," +
						"BUFANDA,ESP_251," +
						"MONO,ESP_252," +
						"TOBOGÁN,ESP_253," +
						"ARDILLA,ESP_254," +
						"ESCOBA,ESP_255," +
						"ESCUELA,ESP_256," +
						"SILLA,ESP_257," +
						"SEMÁFORO,ESP_258," +
						"SOL,ESP_259," +
						"CEPILLO,ESP_260," +
						"PLAYA,ESP_261," +
						"TIBURÓN,ESP_262," +
						"CHARCA,ESP_263," +
						"ESTRELLA,ESP_264," +
						"BOTAS,ESP_267," +
						"BRUJA,ESP_268," +
						"ZUMO,ESP_269," +
						"TAMBOR,ESP_270," +
						"TORTUGA,ESP_271," +
						"MESA,ESP_272," +
						"TAZA,ESP_273," +
						"TEATRO,ESP_274," +
						"TELÉFONO,ESP_275," +
						"TORMENTA,ESP_276," +
						"TIERRA,ESP_277," +
						"CABEZA,ESP_278," +
						"TECHO,ESP_279," +
						"TIGRE,ESP_280," +
						"RATÓN,ESP_281," +
						"TARTA,ESP_282," +
						"TREN,ESP_284," +
						"TROMPETA,ESP_285," +
						"AVE,ESP_286," +
						"UÑA,ESP_287," +
						"HOMBRE,ESP_289," +
						"HUEVOS,ESP_290," +
						"UVA,ESP_292," +
						"MALETA,ESP_293," +
						"VIENTO,ESP_296," +
						"VESTIDO,ESP_297," +
						"VIOLETA,ESP_298," +
						"VIOLÍN,ESP_299," +
						"ZORRO,ESP_300," +
						"ALMEJA,ESP_301," +
						"VOLCÁN,ESP_302," +
						"MOCHILA,ESP_308," +
						"MOSQUITO,ESP_309," +
						"CEBRA,ESP_310," +
						"ZUECO,ESP_311," +
						"AZÚCAR,ESP_313," +
						"SOPA,ESP_314")
					;
		}
	}
}
