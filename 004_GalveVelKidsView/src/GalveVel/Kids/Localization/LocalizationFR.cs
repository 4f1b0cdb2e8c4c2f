/*
 * Registers the French text and identifier tables for a set of children's games in a shared
 * dictionary. The constructor hands a GameDictionary to LocalizationStore, and the LoadResources
 * override later fills that dictionary in one long fluent chain. The chain first selects French,
 * then maps two glyphs, then adds global entries, and finally switches through named contexts for
 * each game. The values are either plain display text or delimited records that the games split
 * apart, such as comma lists, fixed-size letter grids and "@(name)" tokens. The records only work
 * if the value formats and the context names stay exactly as they are.
 */
using System;
using System.Collections.Generic;
using GalveVel.Core.Localization;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// Holds no fields of its own. All of its data reaches the dictionary through the single
	/// LoadResources override. The French culture is chosen inside that method rather than in the
	/// constructor, so building an instance adds no entries until LoadResources is called. Changing
	/// a key or context name here only has an effect if every reader uses the same string. Many of
	/// those names are plain literals in this file, such as "APE.11.7" or "222_Matrix", and some
	/// come from the LK.Numeri and LK.Lettere tables.
	/// </summary>
	public class LocalizationFR : LocalizationStore
    {
        /// <summary>
        /// Adds no logic beyond forwarding dictionary to the LocalizationStore constructor.
        /// LoadResources later reaches the dictionary through the inherited Dictionary member
        /// instead of a field set here. An instance is therefore ready for LoadResources as soon as
        /// it is built, and nothing in this class needs to be called first. Whatever the base
        /// constructor does with a null dictionary also decides what happens here, because this
        /// constructor adds no check of its own.
        /// </summary>
        public LocalizationFR(GameDictionary dictionary)
            : base
            (
                dictionary
            )
        { 
        }

        /// <summary>
        /// Makes every addition through a single expression on this.Dictionary. Each call in the
        /// chain is made on whatever the previous call returned. InCulture and the MapCustomGlyph
        /// calls come before any AddResource, so the culture and glyph settings are in place before
        /// the first entry is added. The same key is often added many times, for example
        /// 203_Message in five SEQUENCES contexts and 218_ButtonContents in 25 APE contexts. Only
        /// the InContext argument before each group keeps those entries apart, so moving an
        /// AddResource above or below an InContext call changes which game and level it belongs to.
        /// </summary>
        public override void LoadResources()
        {
            // Entries before the first InContext call use fixed keys, or LK.Numeri[0..20] and
            // LK.Lettere[0..25], and these map to display text or short identifiers such as
            // "88_FR" or "177A_FR". Several list formats follow. 218_ButtonContents holds either
            // just an image token or "image, word, id", where id is a FRA_ number or the text
            // Empty; spaces after commas are kept as written. 222_Matrix holds 64 letters read
            // eight per row, so MIEL and COQ fall in row one and DESSUS in row eight. Each
            // 223_Matrix is twelve 12-character rows with '0' for blank cells, so column one of
            // CRUCI.11 spells FABLE downward.
            this.Dictionary
                .InCulture(GameLanguage.French)
                .MapCustomGlyph("Œ", '¼') // Ucase French diphgong Œ
                .MapCustomGlyph("œ", '½') // Lcase French diphgong œ

                .AddResource("GameLoadingMessage1", "Chargement, veuillez patienter")
        	    .AddResource("GameLoadingMessage2", "Chargement...")
                .AddResource("MuteButtonText", "Muet")
                .AddResource("RepeatButtonText", "Répéter")
                .AddResource("HelloMessage", "Ciao!")

                .AddResource("DivideChar", "÷")
                .AddResource("MultyplyChar", "×")

				.AddResource("CarouselDescription_ABC", "Wee Kids ABC Word Games est un jeu de mots éducatif et passionant pour enfants!")
				.AddResource("CarouselDescription_Compilation1", "Avec Wee Kids Compilation le jeu ne se termine jamais!")
				.AddResource("CarouselDescription_Compilation2", "Avec Wee Kids Compilation le jeu ne se termine jamais!")
				.AddResource("CarouselDescription_Deluxe", "Wee Kids Deluxe est une collection complète d'applications dédiées des enfants!")
				.AddResource("CarouselDescription_DrawColor", "Donne libre cours à ta  créativité avec Wee Kids Draw&Color")
				.AddResource("CarouselDescription_Fun", "Si tu aimes nos Stickers et nos puzzles ... choisi WeeKids Fun")
				.AddResource("CarouselDescription_Game", "Une autre app de Lumi&Tales ... Jeux educatifs pour enfants!")
				.AddResource("CarouselDescription_Math", "Wee Kids Math est un jeu éducatif vraiment amusant!")
				.AddResource("CarouselDescription_Mazes", "Wee Kids Mazes est un jeu éducatif juste super amusant!")
				.AddResource("CarouselDescription_Memory", "Wee Kids Match for 2 est un jeu simple et toujours très amusant!")
				.AddResource("CarouselDescription_MathPath", "Il n'est jamais été si amusant de s'exercer et s'amèliorer avec les numéros!")
				.AddResource("CarouselDescription_Puzzle", "Wee Kids Puzzle est un jeu traditionnel et toujours stimulant!")
				.AddResource("CarouselDescription_Shapes", "Wee Kids Shapes est un jeu éducatif pour les enfants, sympathique et amusant!")
				.AddResource("CarouselDescription_Stickers", "Wee Kids Stickers est un jeu éducatif très plaisant!")
				.AddResource("CarouselDescription_Sudoku", "Wee Kids Sudoku est un jeu éducatif très amusant!")
				.AddResource("CarouselDescription_WordSearch", "Wee Kids Wordsearch: un jeu educatif pour les enfants.")
				.AddResource("CarouselDescription_GuessWho", "Guess!? Who I am: développer des habiletés d'observation, la logique et la vitesse mentale!")
				.AddResource("CarouselDescription_MonstersMixer", "Monsters Mixer: Crée ton monstre avec cette application très divertissante et créative!")
				.AddResource("CarouselDescription_BuildABear", "Déverrouillez toutes vos peluches préférées Build-A-Bear achetées en magasin, et regardez vos amis prendre vie.")

                .AddResource("CiaoGiochiamoInsieme", "14_FR")
                .AddResource("CompletaConIlSimboloEsatto", "FRA_363")
                .AddResource("CompletaLaSequenza", "FRA_376")
                .AddResource("CompletaLeCaselle", "15_FR")
                .AddResource("ContiamoInsieme", "16_FR")
                .AddResource("MaggioreDi", "FRA_364")
                .AddResource("MinoreDi", "FRA_365")
                .AddResource("UgualeA", "FRA_366")
                .AddResource("GiochiamoConLeAddizioni", "25_FR")
                .AddResource("GiochiamoConLeSottrazioni", "26_FR")
                .AddResource("OrdinaINumeriDa0A20", "35_FR")
                .AddResource("OsservaBene", "36_FR")
                .AddResource("ProntiPartenzaVia", "41_FR")
                .AddResource("ProvaAncora", "42_FR")
                .AddResource("TrovaIlNumero", "36_FR")
                .AddResource("TrovaLeCoppie", "68_FR")
                .AddResource("Meno", "FRA_369")
                .AddResource("Piu", "FRA_368")
                .AddResource("Uguale", "FRA_372") 
                .AddResource("IndovinaLaParola", "FRA_362")
                .AddResource(LK.Numeri[0], "88_FR")
                .AddResource(LK.Numeri[1], "89_FR")
                .AddResource(LK.Numeri[2], "90_FR")
                .AddResource(LK.Numeri[3], "91_FR")
                .AddResource(LK.Numeri[4], "92_FR")
                .AddResource(LK.Numeri[5], "93_FR")
                .AddResource(LK.Numeri[6], "94_FR")
                .AddResource(LK.Numeri[7], "95_FR")
                .AddResource(LK.Numeri[8], "96_FR")
                .AddResource(LK.Numeri[9], "97_FR")
                .AddResource(LK.Numeri[10], "98_FR")
                .AddResource(LK.Numeri[11], "99_FR")
                .AddResource(LK.Numeri[12], "100_FR")
                .AddResource(LK.Numeri[13], "101_FR")
                .AddResource(LK.Numeri[14], "102_FR")
                .AddResource(LK.Numeri[15], "103_FR")
                .AddResource(LK.Numeri[16], "104_FR")
                .AddResource(LK.Numeri[17], "105_FR")
                .AddResource(LK.Numeri[18], "106_FR")
                .AddResource(LK.Numeri[19], "107_FR")
                .AddResource(LK.Numeri[20], "108_FR")
                .AddResource("QualiParoleInizianoPer", "43_FR")
                .AddResource(LK.Lettere[0], "177A_FR")
                .AddResource(LK.Lettere[1], "177B_FR")
                .AddResource(LK.Lettere[2], "177C_FR")
                .AddResource(LK.Lettere[3], "177D_FR")
                .AddResource(LK.Lettere[4], "177E_FR")
                .AddResource(LK.Lettere[5], "177F_FR")
                .AddResource(LK.Lettere[6], "177G_FR")
                .AddResource(LK.Lettere[7], "177H_FR")
                .AddResource(LK.Lettere[8], "177I_FR")
                .AddResource(LK.Lettere[9], "177J_FR")
                .AddResource(LK.Lettere[10], "177K_FR")
                .AddResource(LK.Lettere[11], "177L_FR")
                .AddResource(LK.Lettere[12], "177M_FR")
                .AddResource(LK.Lettere[13], "177N_FR")
                .AddResource(LK.Lettere[14], "177O_FR")
                .AddResource(LK.Lettere[15], "177P_FR")
                .AddResource(LK.Lettere[16], "177Q_FR")
                .AddResource(LK.Lettere[17], "177R_FR")
                .AddResource(LK.Lettere[18], "177S_FR")
                .AddResource(LK.Lettere[19], "177T_FR")
                .AddResource(LK.Lettere[20], "177U_FR")
                .AddResource(LK.Lettere[21], "177V_FR")
                .AddResource(LK.Lettere[22], "177W_FR")
                .AddResource(LK.Lettere[23], "177X_FR")
                .AddResource(LK.Lettere[24], "177Y_FR")
                .AddResource(LK.Lettere[25], "177Z_FR")

                .AddResource("Bravissimo", "9_FR")
                .AddResource("Bravo", "10_FR")
                .AddResource("OttimoLavoro", "38_FR")
                .AddResource("Perfetto", "39_FR")
                .AddResource("Sorprendente", "60_FR")
                .AddResource("Super", "62_FR")

                #region Sequences

                .InContext("SEQUENCES.21")
                    .AddResource("203_Message", "Du plus bas\n au plus haut")
                .InContext("SEQUENCES.22")
                    .AddResource("203_Message", "Du plus petit\n au plus grand")
                .InContext("SEQUENCES.23")
                    .AddResource("203_Message", "Du plus léger\n au plus lourd")
                .InContext("SEQUENCES.24")
                    .AddResource("203_Message", "Du plus court\n au plus long")
                .InContext("SEQUENCES.25")
                    .AddResource("203_Message", "Du plus jeune\n au plus âgé")

                #endregion
                #region Piano

                .InContext("PIANO.21")
                    .AddResource("204_Notes", "La,Si,Ut,Re,Mi,Fa,Sol,La,Si,Ut")
                    .AddResource("204_Sequence", "Séquence:")
                    .AddResource("204_SequenceCorrect", "Exacte!")
                    .AddResource("204_SequencePlay", "Interprète!")
                    .AddResource("204_SequenceWrong", "Erroné!")
                .InContext("PIANO.31")
                    .AddResource("204_Notes", "La,Si,Ut,Re,Mi,Fa,Sol,La,Si,Ut")

                #endregion
                #region Memory Challenge

                .InContext("NUMBERS010.11")    
                    .AddResource("211_Numbers", "UN,DEUX,TROIS,QUATRE,CINQ,SIX,SEPT,HUIT,NEUF,DIX")
                .InContext("NUMBERS010.12")    
                    .AddResource("211_Numbers", "UN,DEUX,TROIS,QUATRE,CINQ,SIX,SEPT,HUIT,NEUF,DIX")
                .InContext("NUMBERS010.13")    
                    .AddResource("211_Numbers", "UN,DEUX,TROIS,QUATRE,CINQ,SIX,SEPT,HUIT,NEUF,DIX")

                 #endregion

                 #region Memory Challenge 2

                .InContext("NUMBERS020.11")
                    .AddResource("214_Numbers", "UN,DEUX,TROIS,QUATRE,CINQ,SIX,SEPT,HUIT,NEUF,DIX,ONZE,DOUZE,TREIZE,QUATORZE,QUINZE,SEIZE,DIX-SEPT,DIX-HUIT,DIX-NEUF,VINGT")
                .InContext("NUMBERS020.12")
                    .AddResource("214_Numbers", "UN,DEUX,TROIS,QUATRE,CINQ,SIX,SEPT,HUIT,NEUF,DIX,ONZE,DOUZE,TREIZE,QUATORZE,QUINZE,SEIZE,DIX-SEPT,DIX-HUIT,DIX-NEUF,VINGT")
                .InContext("NUMBERS020.13")
                    .AddResource("214_Numbers", "UN,DEUX,TROIS,QUATRE,CINQ,SIX,SEPT,HUIT,NEUF,DIX,ONZE,DOUZE,TREIZE,QUATORZE,QUINZE,SEIZE,DIX-SEPT,DIX-HUIT,DIX-NEUF,VINGT")
                
                #endregion

                #region Sequential Order

                .InContext("Common")
                    .AddResource("218_LettersCount", "25")

                .InContext("APE.11.1")
                    .AddResource("218_LetterImage", "@(218_A)")
                    .AddResource("218_ButtonContents", 
                        "@(218_ananas), Ananas,FRA_9",  
                        "@(218_ape), Abeille,FRA_13",  
                        "@(218_albero), Arbre,FRA_5", 
                        "@(218_arcobaleno), Arc en ciel,FRA_16", 
                        "@(218_leone)",
                        "@(218_arancia)")

                .InContext("APE.11.2")
                    .AddResource("218_LetterImage", "@(218_B)")
                    .AddResource("218_ButtonContents", 
                        "@(218_pentola)",
                        "@(218_carriola), Broutte,FRA_57", 
                        "@(218_banana), Banane,FRA_27", 
                        "@(218_bicicletta), Bicyclette,FRA_32", 
                        "@(218_bambola)", 
                        "@(218_palla), Ballon,FRA_212")

                .InContext("APE.11.3")
                    .AddResource("218_LetterImage", "@(218_C)")
                    .AddResource("218_ButtonContents", 
                        "@(218_fungo), Champignon,FRA_125", 
                        "@(218_albero)", 
                        "@(218_gufo), Chouette,FRA_150", 
                        "@(218_rosa)", 
                        "@(218_ciliegia), Cerise,FRA_70", 
                        "@(218_divano), Canapé,FRA_94")

                .InContext("APE.11.4")
                    .AddResource("218_LetterImage", "@(218_D)")
                    .AddResource("218_ButtonContents", 
                        "@(218_doccia), Douche,FRA_95", 
                        "@(218_divano)", 
                        "@(218_drago), Dragon,FRA_98", 
                        "@(218_delfino), Dauphin,FRA_90", 
                        "@(218_dado), Dé,FRA_89", 
                        "@(218_trenino)")

                .InContext("APE.11.5")
                    .AddResource("218_LetterImage", "@(218_E)")
                    .AddResource("218_ButtonContents", 
                        "@(218_erba)", 
                        "@(218_elefante), Eléphant,FRA_99", 
                        "@(218_eschimese), Esquimau,FRA_103", 
                        "@(218_fungo)", 
                        "@(218_euro), Euro,FRA_104", 
                        "@(218_scoiattolo), Écureuil,FRA_276")

                .InContext("APE.11.6")
                    .AddResource("218_LetterImage", "@(218_F)")
                    .AddResource("218_ButtonContents", 
                        "@(218_finestra), Fenêtre,FRA_110", 
                        "@(218_foglia), Feuille,FRA_116", 
                        "@(218_foresta), Forêt,FRA_119", 
                        "@(218_valigia)", 
                        "@(218_farfalla)", 
                        "@(218_forchetta), Fourchette,FRA_118")

                .InContext("APE.11.7")
                    .AddResource("218_LetterImage", "@(218_G)")
                    .AddResource("218_ButtonContents", 
                        "@(218_torta), Gâteau,FRA_310", 
                        "@(218_topo)", 
                        "@(218_rana), Grenouille,FRA_253", 
                        "@(218_gufo)", 
                        "@(218_gomma), Gomme,FRA_144", 
                        "@(218_gelato), Glace,FRA_133")

                .InContext("APE.11.8")
                    .AddResource("218_LetterImage", "@(218_H)")
                    .AddResource("218_ButtonContents", 
                        "@(218_vaso)", 
                        "@(218_polipo)", 
                        "@(218_hotel), Hôtel,FRA_154", 
                        "@(218_girasole)", 
                        "@(218_hockey), Hockey,FRA_151", 
                        "@(218_hostess), Hôtesse de l'air,Empty")

                .InContext("APE.11.9")
                    .AddResource("218_LetterImage", "@(218_I)")
                    .AddResource("218_ButtonContents", 
                        "@(218_palma)", 
                        "@(218_isola), Île,FRA_159", 
                        "@(218_iceberg), Iceberg,FRA_155", 
                        "@(218_indiano), Indien,FRA_157", 
                        "@(218_igloo), Iglou,FRA_156", 
                        "@(218_imbuto)")

                .InContext("APE.11.10")
                    .AddResource("218_LetterImage", "@(218_J)")
                    .AddResource("218_ButtonContents", 
                        "@(218_jeans), Jeans,FRA_160", 
                        "@(218_jolly), Joker,FRA_161", 
                        "@(218_tanica), Jerrycan,FRA_297", 
                        "@(218_phon)", 
                        "@(218_insalata)", 
                        "@(218_sgabello)")

                .InContext("APE.11.11")
                    .AddResource("218_LetterImage", "@(218_K)")
                    .AddResource("218_ButtonContents", 
                        "@(218_kraphen)", 
                        "@(218_koala), Koala,FRA_164", 
                        "@(218_canguro), Kangourou,FRA_50", 
                        "@(218_cactus)", 
                        "@(218_casa)", 
                        "@(218_karate), Karate,FRA_162")

                .InContext("APE.11.12")
                    .AddResource("218_LetterImage", "@(218_L)")
                    .AddResource("218_ButtonContents", 
                        "@(218_coniglio), Lapin,FRA_82",  
                        "@(218_leone), Lion,FRA_168", 
                        "@(218_unicorno), Licorne,FRA_314", 
                        "@(218_libro), Livre,FRA_171", 
                        "@(218_lampada)", 
                        "@(218_racchetta)")

                .InContext("APE.11.13")
                    .AddResource("218_LetterImage", "@(218_M)")
                    .AddResource("218_ButtonContents", 
                        "@(218_mela)", 
                        "@(218_gabbiano), Mouette,FRA_127", 
                        "@(218_mano), Main,FRA_184", 
                        "@(218_casa), Maison,FRA_58", 
                        "@(218_zanzara), Moustique,FRA_334", 
                        "@(218_maiale)")

                .InContext("APE.11.14")
                    .AddResource("218_LetterImage", "@(218_N)")
                    .AddResource("218_ButtonContents", 
                        "@(218_nuvole), Nuage,FRA_202", 
                        "@(218_cocco), Noix de coco,Empty", 
                        "@(218_neve), Neige,FRA_197", 
                        "@(218_ruota)", 
                        "@(218_nave)", 
                        "@(218_naso), Nez,FRA_195")

                .InContext("APE.11.15")
                    .AddResource("218_LetterImage", "@(218_O)")
                    .AddResource("218_ButtonContents", 
                        "@(218_topo)", 
                        "@(218_orologio)", 
                        "@(218_occhio), Œil,FRA_205", 
                        "@(218_orso), Ours,FRA_210", 
                        "@(218_unghia), Ongle,FRA_313", 
                        "@(218_arancia), Orange,FRA_15")

                .InContext("APE.11.16")
                    .AddResource("218_LetterImage", "@(218_P)")
                    .AddResource("218_ButtonContents", 
                        "@(218_farfalla), Papillon,FRA_108", 
                        "@(218_pinguino), Pingouin,FRA_235", 
                        "@(218_ombrello), Parapluie,FRA_207", 
                        "@(218_balena)", 
                        "@(218_pulcino), Poussin,FRA_248", 
                        "@(218_foresta)")

                .InContext("APE.11.17")
                    .AddResource("218_LetterImage", "@(218_Q)")
                    .AddResource("218_ButtonContents", 
                        "@(218_quattro), Quatre,Empty", 
                        "@(218_14), Quatorze, Empty", 
                        "@(218_quadro)", 
                        "@(218_40), Quarante, Empty", 
                        "@(218_polipo)", 
                        "@(218_coda), Queue,FRA_77")

                .InContext("APE.11.18")
                    .AddResource("218_LetterImage", "@(218_R)")
                    .AddResource("218_ButtonContents", 
                        "@(218_ruota), Roue,FRA_263", 
                        "@(218_racchetta), Raquette,FRA_252", 
                        "@(218_rana)", "@(218_papera)", 
                        "@(218_rosa), Rose, FRA_262", 
                        "@(218_uva), Raisin,FRA_319")

                .InContext("APE.11.19")
                    .AddResource("218_LetterImage", "@(218_S)")
                    .AddResource("218_ButtonContents", 
                        "@(218_scheletro), Squelette,FRA_271", 
                        "@(218_zanzara)", 
                        "@(218_sapone), Savon,FRA_267", 
                        "@(218_stivali)", 
                        "@(218_cavalletta), Sauterelle,FRA_61", 
                        "@(218_sole), Soleil,FRA_282")

                .InContext("APE.11.20")
                    .AddResource("218_LetterImage", "@(218_T)")
                    .AddResource("218_ButtonContents", 
                        "@(218_tamburo), Tambour,FRA_296", 
                        "@(218_girasole), Tournesol,FRA_141", 
                        "@(218_trenino), Train, Empty", 
                        "@(218_zaino)", 
                        "@(218_pentola)", 
                        "@(218_tigre), Tigre,FRA_306")
                    
               .InContext("APE.11.21")
                    .AddResource("218_LetterImage", "@(218_U)")
                    .AddResource("218_ButtonContents", 
                        "@(218_1), Un, Empty", 
                        "@(218_utensili), Utensiles, Empty", 
                        "@(218_unghia)",  
                        "@(218_sgabello)", 
                        "@(218_fabbrica), Usine,FRA_105", 
                        "@(218_unicorno)")
                    
               .InContext("APE.11.22")
                    .AddResource("218_LetterImage", "@(218_V)")
                    .AddResource("218_ButtonContents", 
                        "@(218_vaso), Vase,FRA_321", 
                        "@(218_valigia), Valise,FRA_320", 
                        "@(218_vulcano), Volcan,FRA_328", 
                        "@(218_vento), Vent,FRA_324", 
                        "@(218_scale)", 
                        "@(218_poltrona)")
                    
               .InContext("APE.11.23")
                    .AddResource("218_LetterImage", "@(218_X)")
                    .AddResource("218_ButtonContents", 
                        "@(218_ruota)", 
                        "@(218_vaso)", 
                        "@(218_xilofono), Xylophone,FRA_329",  
                        "@(218_joypad)", 
                        "@(218_zaino)", 
                        "@(218_balena)")

               .InContext("APE.11.24")
                    .AddResource("218_LetterImage", "@(218_Y)")
                    .AddResource("218_ButtonContents", 
                        "@(218_unghia)",  
                        "@(218_yeti), Yeti,FRA_330", 
                        "@(218_yogurt), Yaourt,FRA_332", 
                        "@(218_yoga), Yoga,FRA_331", 
                        "@(218_uva)", 
                        "@(218_cavalluccioMarino)")
                    
               .InContext("APE.11.25")
                    .AddResource("218_LetterImage", "@(218_Z)")
                    .AddResource("218_ButtonContents", 
                        "@(218_zip), Zip, Empty", 
                        "@(218_zanzara)", 
                        "@(218_0), Zéro, Empty",  
                        "@(218_zoo), Zoo,FRA_339", 
                        "@(218_zebra), Zèbre,FRA_335", 
                        "@(218_zoccolo)")

                #endregion

                #region Rabbit Race
                .InContext("RABBIT.11")
                    .AddResource("219_Words", "A,Â,B,C,Ç,D,E,É,È,Ê,F,G,H,I,Î,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,Œ")
                #endregion        

                #region WordMemory

               .InContext("MEMOABC.11")
                    .AddResource("220_Words", @"poisson,crabe,corail,polype,bouée,cheval-marin,ancre,coquille,dauphin,étoile de mer")
               .InContext("MEMOABC.12")
                    .AddResource("220_Words", @"abeille,cochon,limaçon,ours,sauterelle,moustique,souris,tigre,lion,papillon")
               .InContext("MEMOABC.13")
                    .AddResource("220_Words", @"vélo,bateau,pot,dé,sabot,canapé,voiture,parapluie,montre,maison")
               .InContext("MEMOABC.14")
                    .AddResource("220_Words", @"pizza,hot-dog,orange,cerise,oeuf,banane,gâteau,glace,raisin,bonbon")
                #endregion

                #region WordScramble

               .InContext("WRDSCRMBL.11")
                    .AddResource("221_WordsAndImages", 
                        @"eau, @(221_acqua), FRA_1",
                        @"avion, @(221_aereo), FRA_2",
                        @"aiguille, @(221_ago), FRA_3",
                        @"arbres, @(221_alberi), FRA_4",
                        @"arbre, @(221_albero), FRA_5",
                        @"abricot, @(221_albicocca), FRA_6",
                        @"balançoire, @(221_altalena), FRA_7",
                        @"élève, @(221_alunno), FRA_8",
                        @"ananas, @(221_ananas), FRA_9",
                        @"canard, @(221_anatra), FRA_10",
                        @"ange, @(221_angelo), FRA_12",
                        @"abeille, @(221_ape), FRA_13",
                        @"aigle, @(221_aquila), FRA_14",
                        @"orange, @(221_arancia), FRA_15",
                        @"armoire, @(221_armadio), FRA_17",
                        @"harpe, @(221_arpa), FRA_18",
                        @"âne, @(221_asino), FRA_19",
                        @"voiture, @(221_auto), FRA_20",
                        @"baiser, @(221_bacio), FRA_21",
                        @"baleine, @(221_balena), FRA_22",
                        @"danseuse, @(221_ballerina), FRA_23",
                        @"enfant, @(221_bambina), FRA_24",
                        @"poupée, @(221_bambola), FRA_26",
                        @"banane, @(221_banana), FRA_27",
                        @"drapeau, @(221_bandiera), FRA_28",
                        @"bateau, @(221_barca), FRA_29",
                        @"blanc, @(221_bianco), FRA_30",
                        @"verre, @(221_bicchiere), FRA_31",
                        @"vélo, @(221_bicicletta), FRA_32",
                        @"biscuits, @(221_biscotti), FRA_33",
                        @"steak, @(221_bistecca), FRA_34",
                        @"bleu, @(221_blu), FRA_35",
                        @"bouche, @(221_bocca), FRA_36",
                        @"bois, @(221_bosco), FRA_37",
                        @"bras, @(221_braccio), FRA_38",
                        @"chenille, @(221_bruco), FRA_39",
                        @"beurre, @(221_burro), FRA_40",
                        @"bus, @(221_bus), FRA_41",
                        @"café, @(221_caffe), FRA_42",
                        @"chemise, @(221_camicia), FRA_43",
                        @"camion, @(221_camion), FRA_44",
                        @"chameau, @(221_cammello), FRA_45",
                        @"campagne, @(221_campagna), FRA_46",
                        @"cloche, @(221_campana), FRA_47",
                        @"bougie, @(221_candela), FRA_48",
                        @"chien, @(221_cane), FRA_49",
                        @"cheveux, @(221_capelli), FRA_51",
                        @"chapeau, @(221_cappello), FRA_52",
                        @"chèvre, @(221_capra), FRA_53",
                        @"bonbons, @(221_caramelle), FRA_55",
                        @"carotte, @(221_carota), FRA_56",
                        @"maison, @(221_casa), FRA_58",
                        @"cascade, @(221_cascata), FRA_59",
                        @"chaire, @(221_cattedra), FRA_60",
                        @"cheval, @(221_cavallo), FRA_62",
                        @"cercle, @(221_cerchio), FRA_64",
                        @"cerf, @(221_cervo), FRA_65",
                        @"limaçon, @(221_chiocciola), FRA_66",
                        @"clou, @(221_chiodo), FRA_67",
                        @"guitare, @(221_chitarra), FRA_68",
                        @"cerises, @(221_ciliegie), FRA_71",
                        @"cylindre, @(221_cilindro), FRA_72",
                        @"ceinture, @(221_cintura), FRA_73",
                        @"chocolat, @(221_cioccolato), FRA_74",
                        @"oignon, @(221_cipolla), FRA_75",
                        @"cirque, @(221_circo), FRA_76",
                        @"queue, @(221_coda), FRA_77",
                        @"collier, @(221_collana ), FRA_78",
                        @"cou, @(221_collo), FRA_79",
                        @"couteau, @(221_coltello), FRA_80",
                        @"comète, @(221_stellaCometa), FRA_290",
                        @"coquille, @(221_conchiglia), FRA_81",
                        @"lapin, @(221_coniglio), FRA_82",
                        @"corde, @(221_corda), FRA_84",
                        @"cube, @(221_cubo), FRA_85",
                        @"cuillère, @(221_cucchiaio), FRA_86",
                        @"cœur, @(221_cuore), FRA_87",
                        @"coussin, @(221_cuscino), FRA_88",
                        @"dé, @(221_dado), FRA_89",
                        @"dauphin, @(221_delfino), FRA_90",
                        @"dents, @(221_denti), FRA_91",
                        @"desert, @(221_deserto), FRA_92",
                        @"canapé, @(221_divano), FRA_94",
                        @"douche, @(221_doccia), FRA_95",
                        @"femme, @(221_donna), FRA_96",
                        @"médecin, @(221_dottore), FRA_97",
                        @"dragon, @(221_drago), FRA_98",
                        @"éléphant, @(221_elefante), FRA_99",
                        @"elfe, @(221_elfo), FRA_100",
                        @"herbe, @(221_erba), FRA_101",
                        @"hexagone, @(221_esagono ), FRA_102",
                        @"haricots, @(221_fagioli), FRA_106",
                        @"famille, @(221_famiglia), FRA_107",
                        @"papillon, @(221_farfalla), FRA_108",
                        @"fée, @(221_fata), FRA_109",
                        @"fenêtre, @(221_finestra), FRA_110",
                        @"fleur, @(221_fiore), FRA_111",
                        @"fleurs, @(221_fiori), FRA_112",
                        @"sifflet, @(221_fischietto), FRA_113",
                        @"rivière, @(221_fiume), FRA_114",
                        @"phoque, @(221_foca), FRA_115",
                        @"feuille, @(221_foglia), FRA_116",
                        @"ciseaux, @(221_forbici), FRA_117",
                        @"fromage, @(221_formaggio), FRA_120",
                        @"fourmi, @(221_formica), FRA_121",
                        @"fraise, @(221_fragola), FRA_122",
                        @"flèche, @(221_freccia), FRA_123",
                        @"fruit, @(221_frutta), FRA_124",
                        @"feu, @(221_fuoco), FRA_126",
                        @"mouette, @(221_gabbiano), FRA_127",
                        @"poule, @(221_gallina), FRA_128",
                        @"coq, @(221_gallo), FRA_129",
                        @"jambe, @(221_gamba), FRA_130",
                        @"crevette, @(221_gamberetto), FRA_131",
                        @"chat, @(221_gatto), FRA_132",
                        @"glace, @(221_gelato), FRA_133",
                        @"veste, @(221_giacca), FRA_134",
                        @"blouson, @(221_giaccone), FRA_135",
                        @"jaguar, @(221_giaguaro), FRA_136",
                        @"jaune, @(221_giallo), FRA_137",
                        @"jardin, @(221_giardino), FRA_138",
                        @"genou, @(221_ginocchio), FRA_139",
                        @"girafe, @(221_giraffa), FRA_140",
                        @"jungle, @(221_giungla), FRA_142",
                        @"gnome, @(221_gnomo), FRA_143",
                        @"gomme, @(221_gomma), FRA_144",
                        @"jupe, @(221_gonna), FRA_145",
                        @"gorille, @(221_gorilla), FRA_146",
                        @"crabe, @(221_granchio), FRA_147",
                        @"gris, @(221_grigio), FRA_148",
                        @"gants, @(221_guanti), FRA_149",
                        @"salade, @(221_insalata), FRA_158",
                        @"île, @(221_isola), FRA_159",
                        @"kiwi, @(221_kiwi), FRA_163",
                        @"koala, @(221_koala), FRA_164",
                        @"lac, @(221_lago), FRA_165",
                        @"lampe, @(221_lampada), FRA_166",
                        @"lait, @(221_latte), FRA_167",
                        @"lion, @(221_leone), FRA_168",
                        @"lièvre, @(221_lepre), FRA_169",
                        @"lit, @(221_letto), FRA_170",
                        @"livre, @(221_libro), FRA_171",
                        @"limonade, @(221_limonata), FRA_172",
                        @"citron, @(221_limone), FRA_173",
                        @"lézard, @(221_lucertola), FRA_174",
                        @"lune, @(221_luna), FRA_175",
                        @"loup, @(221_lupo), FRA_176",
                        @"boucher, @(221_macelleria), FRA_177",
                        @"enseignant, @(221_maestra), FRA_178",
                        @"t-shirt, @(221_maglietta), FRA_179",
                        @"pull, @(221_maglione), FRA_180",
                        @"magicien, @(221_mago), FRA_181",
                        @"cochon, @(221_maiale), FRA_182",
                        @"mangue, @(221_mango), FRA_183",
                        @"main, @(221_mano), FRA_184",
                        @"mer, @(221_mare), FRA_185",
                        @"marmotte, @(221_marmotta), FRA_186",
                        @"crayon, @(221_matita), FRA_187",
                        @"méduse, @(221_medusa), FRA_188",
                        @"pomme, @(221_mela), FRA_189",
                        @"étagère, @(221_mensola), FRA_190",
                        @"miel, @(221_miele), FRA_191",
                        @"montagne, @(221_montagna), FRA_192",
                        @"monstre, @(221_mostro), FRA_193",
                        @"vache, @(221_mucca), FRA_194",
                        @"nez, @(221_naso), FRA_195",
                        @"navire, @(221_nave), FRA_196",
                        @"neige, @(221_neve), FRA_197",
                        @"noix, @(221_noce), FRA_198",
                        @"nœud, @(221_nodo), FRA_200",
                        @"nuage, @(221_nuvola), FRA_201",
                        @"nuages, @(221_nuvole), FRA_202",
                        @"oie, @(221_oca), FRA_203",
                        @"yeux, @(221_occhi), FRA_204",
                        @"huile, @(221_olio), FRA_206",
                        @"oreilles, @(221_orecchie), FRA_208",
                        @"montre, @(221_orologio), FRA_209",
                        @"ours, @(221_orso), FRA_210",
                        @"clown, @(221_pagliaccio), FRA_211",
                        @"ballon, @(221_palla), FRA_212",
                        @"palmier, @(221_palma), FRA_213",
                        @"ventre, @(221_pancia), FRA_214",
                        @"panda, @(221_panda), FRA_215",
                        @"pain, @(221_pane), FRA_216",
                        @"pantalon, @(221_pantaloni), FRA_217",
                        @"papaye, @(221_papaya), FRA_218",
                        @"parc, @(221_parco), FRA_219",
                        @"paon, @(221_pavone), FRA_220",
                        @"brebis, @(221_pecora), FRA_221",
                        @"stylo, @(221_penna), FRA_222",
                        @"casserole, @(221_pentola), FRA_223",
                        @"poivre, @(221_pepe), FRA_224",
                        @"poivron, @(221_peperoni), FRA_225",
                        @"poire, @(221_pera), FRA_226",
                        @"pêche, @(221_pesca), FRA_227",
                        @"poisson, @(221_pesceAnimale), FRA_229",
                        @"peigne, @(221_pettine), FRA_230",
                        @"planètes, @(221_pianeti), FRA_231",
                        @"assiette, @(221_piatto), FRA_232",
                        @"pied, @(221_piede), FRA_233",
                        @"pyjama, @(221_pigiama), FRA_234",
                        @"pingouin, @(221_pinguino), FRA_235",
                        @"pluie, @(221_pioggia), FRA_236",
                        @"pyramide, @(221_piramide), FRA_237",
                        @"peintre, @(221_pittore), FRA_238",
                        @"poulpe, @(221_polipo), FRA_240",
                        @"pouce, @(221_pollice), FRA_241",
                        @"poulet, @(221_pollo), FRA_242",
                        @"fauteuil, @(221_poltrona), FRA_243",
                        @"tomate, @(221_pomodoro), FRA_244",
                        @"porte, @(221_porta), FRA_245",
                        @"prince, @(221_principe), FRA_246",
                        @"prune, @(221_prugna), FRA_247",
                        @"poussin, @(221_pulcino), FRA_248",
                        @"putois, @(221_puzzola), FRA_249",
                        @"cahier, @(221_quaderno), FRA_250",
                        @"roi, @(221_re), FRA_254",
                        @"reine, @(221_regina), FRA_255",
                        @"rame, @(221_remo), FRA_256",
                        @"hérisson, @(221_riccio), FRA_257",
                        @"règle, @(221_righello), FRA_258",
                        @"riz, @(221_riso), FRA_259",
                        @"losange, @(221_rombo), FRA_260",
                        @"roue, @(221_ruota), FRA_263",
                        @"sel, @(221_sale), FRA_265",
                        @"savon, @(221_sapone), FRA_267",
                        @"savane, @(221_savana), FRA_268",
                        @"échelle, @(221_scalaPioli), FRA_269",
                        @"escalier, @(221_scale), FRA_270",
                        @"dos, @(221_schiena), FRA_272",
                        @"écharpe, @(221_sciarpa), FRA_273",
                        @"singe, @(221_scimmia), FRA_274",
                        @"bol, @(221_scodella), FRA_275",
                        @"écureuil, @(221_scoiattolo), FRA_276",
                        @"balai, @(221_scopa), FRA_277",
                        @"école, @(221_scuola), FRA_278",
                        @"chaise, @(221_sedia), FRA_279",
                        @"serpent, @(221_serpente), FRA_281",
                        @"soleil, @(221_sole), FRA_282",
                        @"espace, @(221_spazio), FRA_283",
                        @"brosse, @(221_spazzola), FRA_284",
                        @"plage, @(221_spiaggia), FRA_285",
                        @"épinards, @(221_spinaci), FRA_286",
                        @"requin, @(221_squalo), FRA_287",
                        @"étain, @(221_stagno), FRA_288",
                        @"bottes, @(221_stivali), FRA_292",
                        @"sorcière, @(221_strega), FRA_293",
                        @"jus, @(221_succo), FRA_294",
                        @"dinde, @(221_tacchino), FRA_295",
                        @"tambour, @(221_tamburo), FRA_296",
                        @"tortue, @(221_tartaruga), FRA_298",
                        @"table, @(221_tavolo), FRA_299",
                        @"tasse, @(221_tazza), FRA_300",
                        @"théatre, @(221_teatro), FRA_301",
                        @"orage, @(221_temporale), FRA_302",
                        @"terre, @(221_terra), FRA_303",
                        @"tête, @(221_testa), FRA_304",
                        @"toit, @(221_tetto), FRA_305",
                        @"tigre, @(221_tigre), FRA_306",
                        @"souris, @(221_topo), FRA_308",
                        @"gâteau, @(221_torta), FRA_310",
                        @"train, @(221_treno), FRA_311",
                        @"oiseau, @(221_uccello), FRA_312",
                        @"ongle, @(221_unghia), FRA_313",
                        @"homme, @(221_uomo), FRA_315",
                        @"œufs, @(221_uova), FRA_316",
                        @"raisin, @(221_uva), FRA_319",
                        @"valise, @(221_valigia), FRA_320",
                        @"pot, @(221_vaso), FRA_321",
                        @"éventail, @(221_ventaglio), FRA_323",
                        @"vent, @(221_vento), FRA_324",
                        @"robe , @(221_vestitoDonna), FRA_325",
                        @"violon, @(221_violino), FRA_326",
                        @"renard, @(221_volpe), FRA_327",
                        @"volcan, @(221_vulcano), FRA_328",
                        @"sac, @(221_zaino), FRA_333",
                        @"zèbre, @(221_zebra), FRA_335",
                        @"sabot, @(221_zoccolo), FRA_337",
                        @"sucre, @(221_zucchero), FRA_340",
                        @"soupe, @(221_zuppa), FRA_341")

                #endregion

                #region Word Search

               .InContext("WRDSRCH.11")
                    .AddResource("222_Words", @"COQ,DESSUS,JOUET,MATIN,MIEL,OISEAU,ORAGE,VAGUE,VAPEUR")
                    .AddResource("222_Matrix", @"M,I,E,L,C,O,Q,O,Q,V,G,A,N,K,M,I,L,N,A,I,M,W,T,S,D,S,T,G,Y,E,X,E,V,A,P,E,U,R,Q,A,M,Y,G,O,R,E,U,U,X,W,J,O,R,A,G,E,D,E,S,S,U,S,Z,K")
               .InContext("WRDSRCH.12")
                    .AddResource("222_Words", @"ANGE,BOIS,CAPRICE,FORCE,JAMAIS,MASQUE,PLAINE,SALLE,SIÈCLE")
                    .AddResource("222_Matrix", @"J,M,A,S,Q,U,E,T,A,F,K,B,O,L,E,E,M,O,K,P,O,L,N,E,A,R,C,W,C,I,L,E,I,C,Q,È,A,L,S,H,S,E,I,L,A,C,M,A,C,S,P,S,A,N,G,E,C,A,P,R,I,C,E,E")
               .InContext("WRDSRCH.13")
                    .AddResource("222_Words", @"CHIFFRES,ÉTROIT,FILLE,MOUCHE,PAPIER,PENSÉE,ROSE,SAVEUR,TARTINE")
                    .AddResource("222_Matrix", @"I,É,P,P,P,L,E,P,M,T,J,A,H,L,L,E,O,R,U,P,L,K,S,N,U,O,V,I,T,O,B,S,C,I,F,E,R,R,H,É,H,T,A,R,T,I,N,E,E,S,A,V,E,U,R,P,C,H,I,F,F,R,E,S")
               
               .InContext("WRDSRCH.14")
                    .AddResource("222_Words", @"ARBRES,FOLIE,GARÇON,GAUCHE,MARI,RUINE,SABLE,TANTE,VÉRITÉ")
                    .AddResource("222_Matrix", @"M,A,E,D,J,F,R,T,A,J,R,J,D,O,U,A,R,F,U,B,E,L,I,N,I,C,E,L,R,I,N,T,F,Z,B,P,O,E,E,E,G,A,U,C,H,E,S,H,S,G,A,R,Ç,O,N,D,V,É,R,I,T,É,A,Z")
               .InContext("WRDSRCH.15")
                    .AddResource("222_Words", @"DOUTE,ÉPAULE,HISTOIRE,HIVER,LIBERTÉ,MARCHER,ROUTE,SAUCE,TITRE")
                    .AddResource("222_Matrix", @"H,I,V,E,R,É,M,S,T,W,V,T,D,P,A,S,V,I,X,E,O,A,R,A,A,G,T,G,U,U,C,U,U,C,E,R,T,L,H,C,R,O,U,T,E,E,E,E,H,I,S,T,O,I,R,E,L,I,B,E,R,T,É,B")
               .InContext("WRDSRCH.16")
                    .AddResource("222_Words", @"ÉQUIPE,FROID,GARDERIE,HÉROS,JOKER,MAGIE,REFUGE,RIEN,TOUCHE")
                    .AddResource("222_Matrix", @"G,R,E,F,U,G,E,J,A,W,H,M,C,H,Y,O,R,F,É,Z,C,G,É,K,D,T,R,U,F,L,Q,E,E,T,O,O,J,C,U,R,R,T,S,X,I,L,I,J,I,R,I,E,N,D,P,S,E,M,A,G,I,E,E,P")
               .InContext("WRDSRCH.17")
                    .AddResource("222_Words", @"AIR,AMIS,ÉPINGLE,ÉTÉ,JOUEUR,MAGAZIN,MOT,RESPECT,SILENCE")
                    .AddResource("222_Matrix", @"J,P,R,A,P,F,É,R,O,M,J,I,É,B,P,E,U,A,G,R,T,G,I,S,E,G,T,M,É,A,N,P,U,A,F,W,O,F,G,E,R,Z,S,Q,T,T,L,C,S,I,L,E,N,C,E,T,U,N,I,A,M,I,S,H")
               .InContext("WRDSRCH.18")
                    .AddResource("222_Words", @"BOUGIE,CUISINE,NEIGE,PARTOUT,PRENDRE,SECRET,THÈME,VACANCES,VERRE")
                    .AddResource("222_Matrix", @"V,A,C,A,N,C,E,S,N,P,A,R,T,O,U,T,E,C,U,I,S,I,N,E,I,V,K,T,H,È,M,E,G,E,S,E,C,R,E,T,E,R,D,K,E,K,U,B,P,R,E,N,D,R,E,X,R,E,B,O,U,G,I,E")
               .InContext("WRDSRCH.19")
                    .AddResource("222_Words", @"BATEAU,CIEL,ÉTOILE,FAIBLE,GÂTEAU,NOUVEAU,PAS,SEMAINE,TOUR")
                    .AddResource("222_Matrix", @"N,S,E,M,A,I,N,E,O,G,É,T,O,I,L,E,U,J,Â,W,F,B,N,E,V,L,Q,T,I,G,Y,P,E,C,H,A,E,G,T,A,A,R,F,Y,J,A,O,S,U,C,I,E,L,Z,U,W,B,A,T,E,A,U,R,Y")
               .InContext("WRDSRCH.1A")
                    .AddResource("222_Words", @"CLOUS,HOMME,MANGER,NAGER,PIÈCE,PLUIE,SERPENT,SIÉGE,VIE")
                    .AddResource("222_Matrix", @"N,S,E,R,P,E,N,T,C,W,M,E,D,L,N,J,L,C,I,G,Y,H,A,M,O,V,Q,I,B,X,G,A,U,T,P,I,È,C,E,N,S,H,O,M,M,E,R,G,K,A,G,S,I,É,G,E,P,L,U,I,E,G,T,R")
               .InContext("WRDSRCH.1B")
                    .AddResource("222_Words", @"BOIRE,CHOCOLAT,FRAISE,POINT,RISQUE,SALE,SOLEIL,TOUJOURS,VIEX")
                    .AddResource("222_Matrix", @"T,P,B,Y,R,K,B,C,O,N,O,V,Y,E,Y,H,U,K,I,I,N,W,F,O,J,Z,R,E,N,Y,R,C,O,B,E,X,W,T,A,O,U,O,S,O,L,E,I,L,R,S,A,L,E,X,S,A,S,R,I,S,Q,U,E,T")
               .InContext("WRDSRCH.1C")
                    .AddResource("222_Words", @"BONBONS,FENÊTRE,HEURE,JOUR,MERCI,SEPT,TRANCHE,UNIQUE,VILLE")
                    .AddResource("222_Matrix", @"W,U,N,I,Q,U,E,F,E,C,S,N,S,A,R,E,M,L,G,N,M,E,G,N,J,O,U,R,E,C,P,Ê,U,H,E,U,R,E,J,T,T,R,A,N,C,H,E,R,O,Z,G,V,I,L,L,E,B,O,N,B,O,N,S,U")
               .InContext("WRDSRCH.1D")
                    .AddResource("222_Words", @"ACTEUR,CLASSE,JOUR,NUIT,PHOTOS,REGARD,SOUFFLE,TITRE,YEUX")
                    .AddResource("222_Matrix", @"A,C,T,E,U,R,E,X,C,S,E,A,C,L,U,R,J,L,K,N,F,E,P,E,K,O,A,F,Y,C,H,G,W,U,U,S,Y,K,O,A,Z,O,G,R,S,U,T,R,S,N,U,I,T,E,O,D,T,I,T,R,E,P,S,I")
               .InContext("WRDSRCH.1E")
                    .AddResource("222_Words", @"CHAT,DOIGTS,ESPRIT,FOIS,GENOUX,HEURE,HIER,LINGE,VITE")
                    .AddResource("222_Matrix", @"C,D,O,I,G,T,S,Q,G,H,D,Y,X,T,Y,I,E,L,A,A,W,E,P,E,N,I,U,T,T,S,B,H,O,N,G,I,S,P,Y,E,U,G,V,I,E,R,F,U,X,E,O,H,H,I,E,R,U,F,C,Y,W,T,K,E")
               .InContext("WRDSRCH.1F")
                    .AddResource("222_Words", @"AIDE,BOIS,DEUX,FILLE,HOMME,JEUNE,MONDE,SÉJOUR,VAGUE")
                    .AddResource("222_Matrix", @"S,W,I,M,J,W,S,T,É,D,E,U,X,S,F,J,J,W,M,O,N,D,E,S,O,E,G,V,E,M,I,A,U,K,U,M,A,O,N,I,R,A,M,N,B,G,Y,D,Y,O,L,S,E,S,U,E,H,F,I,L,L,E,G,E")
               .InContext("WRDSRCH.1G")
                    .AddResource("222_Words", @"CHANT,FAIRE,LIEN,MURS,NOIR,SALLE,SILENCE,TAILLE,VIVRE")
                    .AddResource("222_Matrix", @"S,I,L,E,N,C,E,R,I,A,O,N,O,F,K,J,V,T,L,L,I,A,T,C,S,A,O,L,R,I,S,H,V,I,V,R,E,R,Q,A,G,L,N,G,U,E,U,N,P,L,R,M,Q,M,H,T,E,E,I,C,L,I,E,N")
               .InContext("WRDSRCH.1H")
                    .AddResource("222_Words", @"DESSIN,MERCI,MOIS,OBJET,ORDRE,PÈRE,RIRE,TOUR,VOISIN")
                    .AddResource("222_Matrix", @"P,C,M,E,R,C,I,D,O,L,J,P,I,O,A,J,T,R,K,R,R,B,V,E,O,P,D,C,E,J,O,N,U,È,U,R,R,E,I,M,R,R,X,D,E,T,S,O,D,E,S,S,I,N,I,I,J,W,D,O,Y,R,N,S")
               .InContext("WRDSRCH.1I")
                    .AddResource("222_Words", @"AMIES,ARBRES,ÉGARD,FUTUR,HUIT,LIGNE,MUSCLE,TOUT,VISAGE")
                    .AddResource("222_Matrix", @"V,F,V,É,G,A,R,D,N,U,I,F,H,U,I,T,M,T,S,W,E,F,C,A,U,U,A,N,U,K,B,R,S,R,G,M,T,R,T,B,C,I,E,O,I,U,D,R,L,F,R,C,O,E,I,E,E,C,L,T,Y,S,S,S")
               .InContext("WRDSRCH.1J")
                    .AddResource("222_Words", @"BEAU,DÉLICES,ÉCRAN,GAUCHE,IMAGES,LOIN,PETIT,QUEUE,ROUTE")
                    .AddResource("222_Matrix", @"I,M,A,G,E,S,V,B,R,D,Z,L,L,K,G,Z,P,O,É,A,A,G,A,X,R,H,U,L,S,C,U,L,B,P,E,T,I,T,C,O,E,W,Y,G,E,C,H,I,A,Q,U,E,U,E,E,N,U,É,C,R,A,N,T,S")
               .InContext("WRDSRCH.1K")
                    .AddResource("222_Words", @"BRUIT,ÉCOLE,ENFANT,FEUILLE,MOTS,POINT,PORT,SOURIRE,VOIX")
                    .AddResource("222_Matrix", @"F,P,O,I,N,T,B,E,S,E,T,D,F,O,R,F,E,N,U,O,U,I,U,X,N,V,L,I,R,E,I,E,F,L,W,U,L,O,T,P,A,X,O,O,V,L,V,O,N,S,C,Y,K,Q,E,R,T,É,M,O,T,S,U,T")
               .InContext("WRDSRCH.1L")
                    .AddResource("222_Words", @"BOIRE,CAFÉ,CHALEUR,GROUPE,MILLE,PASSÉ,PIANO,SOIR,VIEUX")
                    .AddResource("222_Matrix", @"F,V,M,U,C,A,F,É,S,M,I,L,L,E,G,C,O,Q,O,W,E,É,R,H,I,Y,K,R,S,W,O,A,R,I,I,S,B,Q,U,L,X,O,A,L,C,B,P,E,B,P,I,A,N,O,E,U,V,I,E,U,X,Q,L,R")
               .InContext("WRDSRCH.1M")
                    .AddResource("222_Words", @"ÉPOQUE,FRAIS,ONCLE,POCHE,RAISON,ROUGE,SOLEIL,SUITE,VILLE")
                    .AddResource("222_Matrix", @"R,F,R,A,I,S,I,B,S,A,V,A,X,P,O,R,S,É,I,T,S,T,N,O,U,P,L,S,A,U,C,U,I,O,L,X,O,D,L,G,T,Q,E,K,U,N,E,E,E,U,S,O,L,E,I,L,O,E,U,P,O,C,H,E")
               .InContext("WRDSRCH.1N")
                    .AddResource("222_Words", @"CHAMBRE,ÉTAGE,FEU,MÈRE,PEAU,PORTRAIT,RIEN,VERRE,VITESSE")
                    .AddResource("222_Matrix", @"V,I,T,E,S,S,E,A,É,T,A,G,E,R,P,Y,K,F,Z,K,B,V,F,P,Y,E,Y,M,Z,E,G,E,D,U,A,F,M,R,K,A,G,H,I,M,È,R,E,U,C,K,N,R,I,E,N,T,P,O,R,T,R,A,I,T")
               .InContext("WRDSRCH.1O")
                    .AddResource("222_Words", @"BOULE,CADEAUX,DANSE,DEUX,MOITIÉ,OMBRE,PARTIR,RETOUR,SECRET")
                    .AddResource("222_Matrix", @"R,O,S,E,C,R,E,T,P,E,M,R,N,L,C,N,A,Y,T,B,U,K,A,U,R,Q,Z,O,R,M,D,D,T,W,B,C,U,E,E,E,I,J,R,Z,R,R,A,U,R,D,A,N,S,E,U,X,M,O,I,T,I,É,X,J")

                #endregion

                #region Crossword

                .InContext("CRUCI.11")
                    .AddResource("223_Words", @"LOIR,BOIRE,FABLE,GLACE,HERBE,TRAIN,DEHORS,ESPACE,LUMIÈRE,ASSIETTE,CÉRÉALES")
                    .AddResource("223_Matrix", 
                        @"0000H0G00000",
                        @"0000E0L00000",
                        @"F0CÉRÉALES00",
                        @"A000B0C00E00",
                        @"BOIRE0E00N0L",
                        @"L0000D000T0U",
                        @"ESPACE000I0M",
                        @"00000H0T0M0I",
                        @"0000LOIR0E0È",
                        @"00000R0A0N0R",
                        @"0000ASSIETTE",
                        @"0000000N0000")
                .InContext("CRUCI.12")
                    .AddResource("223_Words", @"DOIGT,FRÈRE,JEUDI,LAPIN,ROBOT,SABLE,POÉSIE,VALISE,BEIGNET,CHANSON,MINUTES,GRENOUILLE")
                    .AddResource("223_Matrix", 
                        @"00JEUDI00G00",
                        @"0F000O000R00",
                        @"0R00MINUTES0",
                        @"0È000G000N00",
                        @"0ROBOT000O00",
                        @"0E00000C0U00",
                        @"0000V00H0I00",
                        @"L000A0SABLE0",
                        @"A000L00N0L00",
                        @"POÉSIE0S0E00",
                        @"I000S00O0000",
                        @"N00BEIGNET00")
                .InContext("CRUCI.13")
                    .AddResource("223_Words", @"FEU,BIEN,LUNE,SOIR,TENTE,DRAGON,JARDIN,POUDRE,ANIMAUX,OCTOBRE,CHAUSSONS,PRINTEMPS")
                    .AddResource("223_Matrix", 
                        @"JARDIN00F000",
                        @"000R0000E000",
                        @"000ANIMAUX00",
                        @"0P0G00000000",
                        @"0R0OCTOBRE00",
                        @"BIEN00000000",
                        @"0N00000000T0",
                        @"0T0000L000E0",
                        @"0E0CHAUSSONS",
                        @"0M0000N0O0T0",
                        @"0POUDRE0I0E0",
                        @"0S000000R000")
                .InContext("CRUCI.14")
                    .AddResource("223_Words", @"AUBE,BOÎTE,MUSÉE,PLAGE,TACHE,CAHIER,TORTUE,DÉJEUNER,SORCIÈRE,VENDREDI,RECHERCHE,RESTAURANT")
                    .AddResource("223_Matrix", 
                        @"TORTUE0P0000",
                        @"000A000L0000",
                        @"S00C00CAHIER",
                        @"O00H000G000E",
                        @"R0VENDREDI0C",
                        @"C0000É00000H",
                        @"I0M00J00000E",
                        @"È0U00E00000R",
                        @"RESTAURANT0C",
                        @"E0É00N0U000H",
                        @"00E00E0BOÎTE",
                        @"00000R0E0000")
                .InContext("CRUCI.15")
                    .AddResource("223_Words", @"FÉE,PÔLE,TOIT,GENOU,STYLO,CANAPÉ,SAMEDI,VIANDE,FROMAGE,MAGICIEN,PLANÈTES,RHINOCÉROS")
                    .AddResource("223_Matrix", 
                        @"0000STYLO0F0",
                        @"0000A00000É0",
                        @"0000MAGICIEN",
                        @"0PÔLE0E00000",
                        @"C000D0N00F00",
                        @"A0RHINOCÉROS",
                        @"N00000U00O00",
                        @"A00000000M00",
                        @"PLANÈTES0A00",
                        @"É0000O000G00",
                        @"0000VIANDE00",
                        @"00000T000000")
                .InContext("CRUCI.16")
                    .AddResource("223_Words", @"FILS,LOIN,YEUX,ROUGE,SINGE,VOILE,CANARD,JUNGLE,MANÈGE,DÉCEMBRE,PERROQUET,TÉLÉPHONE")
                    .AddResource("223_Matrix", 
                        @"00M0T0000000",
                        @"00A0É0000000",
                        @"JUNGLE00L0P0",
                        @"00È0É0D0O0E0",
                        @"00G0P0É0I0R0",
                        @"00E0H0CANARD",
                        @"0000O0E000O0",
                        @"00F0N0M0Y0Q0",
                        @"VOILE0B0E0U0",
                        @"00L000ROUGE0",
                        @"00SINGE0X0T0",
                        @"000000000000")
                .InContext("CRUCI.17")
                    .AddResource("223_Words", @"MOT,GRIS,SAUT,VENT,ÉLÈVE,ONCLE,RATON,PIÈCES,THÉÂTRE,DIMANCHE,LIBRAIRIE,COCCINELLE")
                    .AddResource("223_Matrix", 
                        @"0C000000P000",
                        @"0O00D0GRIS00",
                        @"0C00I000È000",
                        @"0C00M000C000",
                        @"LIBRAIRIE000",
                        @"0N00N0A0SAUT",
                        @"0E00C0T0000H",
                        @"0L00H0O0000É",
                        @"ÉLÈVE0N0000Â",
                        @"0E0E00000MOT",
                        @"000N0000000R",
                        @"000T000ONCLE")
                #endregion

                #region Guess Who

                .InContext("GUESS.11")
                    .AddResource("224_Keys", "A,Â,B,C,Ç,D,E,É,È,Ê,F,G,H,I,Î,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,Œ")
                    .AddResource("224_Words", @"EAU,FRA_1,AVION,FRA_2,AIGUILLE,FRA_3,ARBRES,FRA_4,ARBRE,FRA_5,ABRICOT,FRA_6,BALANÇOIRE,FRA_7,ÉLÈVE,FRA_8,ANANAS,FRA_9,CANARD,FRA_10,ANGE,FRA_12,ABEILLE,FRA_13,AIGLE,FRA_14,ORANGE,FRA_15,ORANGE,FRA_15,ARMOIRE,FRA_17,HARPE,FRA_18,ÂNE,FRA_19,VOITURE,FRA_20,BAISER,FRA_21,BALEINE,FRA_22,DANSEUSE,FRA_23,ENFANT,FRA_24,ENFANT,FRA_25,ENFANT,FRA_24,ENFANT,FRA_25,POUPÉE,FRA_26,BANANE,FRA_27,DRAPEAU,FRA_28,BATEAU,FRA_29,BLANC,FRA_30,VERRE,FRA_31,VÉLO,FRA_32,BISCUITS,FRA_33,STEAK,FRA_34,BLEU,FRA_35,BOUCHE,FRA_36,BOIS,FRA_37,BRAS,FRA_38,CHENILLE,FRA_39,BEURRE,FRA_40,BUS,FRA_41,CAFÉ,FRA_42,CHEMISE,FRA_43,CAMION,FRA_44,CHAMEAU,FRA_45,CAMPAGNE,FRA_46,CLOCHE,FRA_47,BOUGIE,FRA_48,CHIEN,FRA_49,CHEVEUX,FRA_51,CHAPEAU,FRA_52,CHÈVRE,FRA_53,BONBONS,FRA_55,CAROTTE,FRA_56,MAISON,FRA_58,CASCADE,FRA_59,CHAIRE,FRA_60,CHEVAL,FRA_62,CERCLE,FRA_64,CERF,FRA_65,LIMAÇON,FRA_66,CLOU,FRA_67,GUITARE,FRA_68,CERISES,FRA_71,CYLINDRE,FRA_72,CEINTURE,FRA_73,CHOCOLAT,FRA_74,OIGNON,FRA_75,CIRQUE,FRA_76,QUEUE,FRA_77,COLLIER,FRA_78,COU,FRA_79,COUTEAU,FRA_80,COMÈTE,FRA_290,COQUILLE,FRA_81,LAPIN,FRA_82,CORDE,FRA_84,CUBE,FRA_85,CUILLÈRE,FRA_86,CŒUR,FRA_87,COUSSIN,FRA_88,DÉ,FRA_89,DAUPHIN,FRA_90,DENTS,FRA_91,DESERT,FRA_92,DOIGT,FRA_93,CANAPÉ,FRA_94,DOUCHE,FRA_95,FEMME,FRA_96,MÉDECIN,FRA_97,DRAGON,FRA_98,ELFE,FRA_100,HERBE,FRA_101,HEXAGONE,FRA_102,HARICOTS,FRA_106,FAMILLE,FRA_107,PAPILLON,FRA_108,FÉE,FRA_109,FENÊTRE,FRA_110,FLEUR,FRA_111,FLEURS,FRA_112,SIFFLET,FRA_113,RIVIÈRE,FRA_114,PHOQUE,FRA_115,FEUILLE,FRA_116,CISEAUX,FRA_117,FROMAGE,FRA_120,FOURMI,FRA_121,FRAISE,FRA_122,FLÈCHE,FRA_123,FRUIT,FRA_124,FEU,FRA_126,FEU,FRA_280,MOUETTE,FRA_127,POULE,FRA_128,COQ,FRA_129,JAMBE,FRA_130,CREVETTE,FRA_131,CHAT,FRA_132,GLACE,FRA_133,VESTE,FRA_134,BLOUSON,FRA_135,JAGUAR,FRA_136,JAUNE,FRA_137,JARDIN,FRA_138,GENOU,FRA_139,GIRAFE,FRA_140,JUNGLE,FRA_142,GNOME,FRA_143,GOMME,FRA_144,JUPE,FRA_145,GORILLE,FRA_146,CRABE,FRA_147,GRIS,FRA_148,GANTS,FRA_149,SALADE,FRA_158,ÎLE,FRA_159,KIWI,FRA_163,KOALA,FRA_164,LAC,FRA_165,LAMPE,FRA_166,LAIT,FRA_167,LION,FRA_168,LIÈVRE,FRA_169,LIT,FRA_170,LIVRE,FRA_171,LIMONADE,FRA_172,CITRON,FRA_173,LÉZARD,FRA_174,LUNE,FRA_175,LOUP,FRA_176,BOUCHER,FRA_177,ENSEIGNANT,FRA_178,T-SHIRT,FRA_179,PULL,FRA_180,MAGICIEN,FRA_181,COCHON,FRA_182,MANGUE,FRA_183,MAIN,FRA_184,MER,FRA_185,MARMOTTE,FRA_186,CRAYON,FRA_187,MÉDUSE,FRA_188,POMME,FRA_189,ÉTAGÈRE,FRA_190,MIEL,FRA_191,MONTAGNE,FRA_192,MONSTRE,FRA_193,VACHE,FRA_194,NEZ,FRA_195,NAVIRE,FRA_196,NEIGE,FRA_197,NOIX,FRA_198,NŒUD,FRA_200,NUAGE,FRA_201,NUAGES,FRA_202,OIE,FRA_203,YEUX,FRA_204,HUILE,FRA_206,OREILLES,FRA_208,MONTRE,FRA_209,OURS,FRA_210,CLOWN,FRA_211,BALLON,FRA_212,PALMIER,FRA_213,VENTRE,FRA_214,PANDA,FRA_215,PAIN,FRA_216,PANTALON,FRA_217,PAPAYE,FRA_218,PARC,FRA_219,PAON,FRA_220,BREBIS,FRA_221,STYLO,FRA_222,CASSEROLE,FRA_223,POIVRE,FRA_224,POIVRON,FRA_225,POIRE,FRA_226,PÊCHE,FRA_227,POISSON,FRA_228,POISSON,FRA_229,PEIGNE,FRA_230,PLANÈTES,FRA_231,ASSIETTE,FRA_232,PIED,FRA_233,PYJAMA,FRA_234,PINGOUIN,FRA_235,PLUIE,FRA_236,PYRAMIDE,FRA_237,PEINTRE,FRA_238,POULPE,FRA_240,POUCE,FRA_241,POULET,FRA_242,FAUTEUIL,FRA_243,TOMATE,FRA_244,PORTE,FRA_245,PRINCE,FRA_246,PRUNE,FRA_247,POUSSIN,FRA_248,PUTOIS,FRA_249,CAHIER,FRA_250,ROI,FRA_254,REINE,FRA_255,RAME,FRA_256,HÉRISSON,FRA_257,RÈGLE,FRA_258,RIZ,FRA_259,LOSANGE,FRA_260,ROSE,FRA_261,ROSE,FRA_262,ROSE,FRA_261,ROSE,FRA_262,ROUE,FRA_263,SAC,FRA_264,SAC,FRA_333,SEL,FRA_265,SAVON,FRA_267,SAVANE,FRA_268,ÉCHELLE,FRA_269,ESCALIER,FRA_270,DOS,FRA_272,ÉCHARPE,FRA_273,SINGE,FRA_274,BOL,FRA_275,ÉCUREUIL,FRA_276,BALAI,FRA_277,ÉCOLE,FRA_278,CHAISE,FRA_279,FEU,FRA_126,FEU,FRA_280,SERPENT,FRA_281,SOLEIL,FRA_282,ESPACE,FRA_283,BROSSE,FRA_284,PLAGE,FRA_285,ÉPINARDS,FRA_286,REQUIN,FRA_287,ÉTAIN,FRA_288,ÉTOILE,FRA_289,BOTTES,FRA_292,SORCIÈRE,FRA_293,JUS,FRA_294,DINDE,FRA_295,TAMBOUR,FRA_296,TORTUE,FRA_298,TABLE,FRA_299,TASSE,FRA_300,THÉATRE,FRA_301,ORAGE,FRA_302,TERRE,FRA_303,TÊTE,FRA_304,TOIT,FRA_305,TIGRE,FRA_306,SOURIS,FRA_308,GÂTEAU,FRA_309,GÂTEAU,FRA_310,TRAIN,FRA_311,OISEAU,FRA_312,ONGLE,FRA_313,HOMME,FRA_315,ŒUFS,FRA_316,RAISIN,FRA_319,VALISE,FRA_320,POT,FRA_321,POT,FRA_322,ÉVENTAIL,FRA_323,VENT,FRA_324,VIOLON,FRA_326,RENARD,FRA_327,VOLCAN,FRA_328,ZÈBRE,FRA_335,SABOT,FRA_337,SABOT,FRA_338,SUCRE,FRA_340,SOUPE,FRA_341");

                #endregion
        }
    }
}
