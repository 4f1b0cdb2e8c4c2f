/*
 * Fills the English culture of a game dictionary with resources: interface text, keys whose values
 * name voice clips, and per-game data such as word lists, letter grids and button contents.
 * LocalizationEN derives from LocalizationStore, hands its GameDictionary to the base constructor
 * and does all its work in LoadResources. That method selects English on this.Dictionary first. It
 * then adds resources in a fixed order through fluent AddResource calls, storing each returned
 * dictionary in a local variable before the next segment. Plain keys come first. Game data
 * follows, with each group preceded by an InContext call that names its context.
 */
using System;

using GalveVel.Core.Localization;

namespace GalveVel.Kids.Localization
{
    /// <summary>
    /// Declares no fields or helpers of its own. Its behaviour is the constructor forwarding the
    /// dictionary and the LoadResources override that writes the English entries below.
    /// </summary>
    public class LocalizationEN : LocalizationStore
    {
        /// <summary>
        /// Passes the dictionary straight to LocalizationStore and adds or checks nothing, so no
        /// English entries exist after construction alone; they are all written by LoadResources.
        /// </summary>
        public LocalizationEN(GameDictionary dictionary)
            : base(dictionary)
        {
        }

        /// <summary>
        /// Writes the English resources in one pass and returns nothing. Every value is a literal
        /// or is derived from a loop counter, so a second call adds the same keys with the same
        /// values again. The work is split into several statements, and each continues from the
        /// dictionary the previous one returned. That keeps every segment built on the result of
        /// the InCulture(GameLanguage.English) call. A new segment should likewise start from the
        /// local dictionary variable.
        /// </summary>
        public override void LoadResources()
        {
            // InCulture is called before any AddResource, so the whole first chain runs on the
            // dictionary it returns for GameLanguage.English. Values here take three forms:
            // display text, one-character symbols, and short tokens such as "14_ENG" or "ENG_349".
            // In these tokens the digits appear before or after ENG depending on the key. The
            // symbols are built with char.ToString(), so '÷'.ToString() yields the one-character
            // string "÷". CarouselDescription_Compilation1 and CarouselDescription_Compilation2
            // hold identical text but are separate entries, so editing one leaves the other
            // unchanged.
            GameDictionary dictionary = this.Dictionary.InCulture(GameLanguage.English)
                .AddResource("GameLoadingMessage1", "Loading, please wait")
                .AddResource("GameLoadingMessage2", "Loading...")
                .AddResource("MuteButtonText", "Mute")
                .AddResource("RepeatButtonText", "Repeat")
                .AddResource("HelloMessage", "Ciao!")
                .AddResource("DivideChar", '÷'.ToString())
                .AddResource("MultyplyChar", '×'.ToString())
                .AddResource("CarouselDescription_ABC", "Wee Kids ABC - words educational games for kids, truly exciting and unique!")
                .AddResource("CarouselDescription_Compilation1", "An amazing children's games collection for an endless fun!")
                .AddResource("CarouselDescription_Compilation2", "An amazing children's games collection for an endless fun!")
                .AddResource("CarouselDescription_Deluxe", "Wee Kids Deluxe is the complete collection of Apps dedicated to children's intellectual growth!")
                .AddResource("CarouselDescription_DrawColor", "Wee Kids Draw&Color: express your creativity and talent, become an artist!")
                .AddResource("CarouselDescription_Fun", "Wee Kids Fun: developing your observation skills and shape recognition!")
                .AddResource("CarouselDescription_Game", "Wee Kids Games: this app helps children to discover and learn.")
                .AddResource("CarouselDescription_Math", "Wee Kids Math is a truly fun and educational game for children!")
                .AddResource("CarouselDescription_Mazes", "Wee Kids Mazes is simply a super fun and educational game!")
                .AddResource("CarouselDescription_Memory", "Wee Kids Match for 2 is a classic and endlessly fun game!")
                .AddResource("CarouselDescription_MathPath", "Wee Kids Math Paths: practice and improve math skills, train oral calculation.")
                .AddResource("CarouselDescription_Puzzle", "Wee Kids Puzzle is an amazing stimulating game! Get comfortable and have fun!")
                .AddResource("CarouselDescription_Shapes", "Wee Kids Shapes is a delightfully fun and educational game for children!")
                .AddResource("CarouselDescription_Stickers", "Wee Kids Stickers: match every image with its shadow! How fast you are?")
                .AddResource("CarouselDescription_Sudoku", "Wee Kids Sudoku is very fun! Develop your logical thinking and observation!")
                .AddResource("CarouselDescription_WordSearch", "Wee Kids Wordsearch: practice searching for words hidden in the grids!")
                .AddResource("CarouselDescription_GuessWho", "Guess!? Who I am: develop observation skills, logic and mental speed!")
                .AddResource("CarouselDescription_MonstersMixer", "Monsters Mixer: Build your own fabulous Monster!")
                .AddResource("CarouselDescription_BuildABear", "Unlock all your favorite Build-A-Bear Furry Friends you purchase in the store, and watch your friends come to life.")
                .AddResource("StoreRestoreProductsButton", "Restore all purchases")
                .AddResource("StoreRestoreProductsDescription", "Click OK in order to restore for free all contents already purchased on other Apple devices with the same Apple ID.")
                .AddResource("CiaoGiochiamoInsieme", "14_ENG")
                .AddResource("CompletaConIlSimboloEsatto", "ENG_349")
                .AddResource("CompletaLaSequenza", "ENG_362")
                .AddResource("CompletaLeCaselle", "15_ENG")
                .AddResource("ContiamoInsieme", "16_ENG")
                .AddResource("MaggioreDi", "ENG_350")
                .AddResource("MinoreDi", "ENG_351")
                .AddResource("UgualeA", "ENG_352")
                .AddResource("GiochiamoConLeAddizioni", "25_ENG")
                .AddResource("GiochiamoConLeSottrazioni", "26_ENG")
                .AddResource("OrdinaINumeriDa0A20", "35_ENG")
                .AddResource("OsservaBene", "36_ENG")
                .AddResource("ProntiPartenzaVia", "41_ENG")
                .AddResource("ProvaAncora", "42_ENG")
                .AddResource("TrovaIlNumero", "36_ENG")
                .AddResource("TrovaLeCoppie", "68_ENG")
                .AddResource("Meno", "ENG_355")
                .AddResource("Piu", "ENG_354")
                .AddResource("Uguale", "ENG_358")
                .AddResource("IndovinaLaParola", "ENG_348");

            // Number voice clips go from 88_ENG (zero) to 108_ENG (twenty)
            for (int i = 0; i <= 20; i++)
                dictionary = dictionary.AddResource(LK.Numeri[i], String.Format("{0}_ENG", 88 + i));

            // Runs after the number loop above. That loop adds one key per index 0 through 20 read
            // from LK.Numeri, so LK.Numeri must accept all 21 indexes. For i = 5 the value is
            // String.Format("{0}_ENG", 88 + 5), which is "93_ENG". Each loop pass reassigns
            // dictionary with the returned value, the same pattern this line follows. The key
            // added here therefore continues the same chain before the letter loop starts.
            dictionary = dictionary.AddResource("QualiParoleInizianoPer", "43_ENG");

            // Letter voice clips go from 177A_ENG to 177Z_ENG
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // The bound comes from alphabet.Length, which is 26, so indexes 0 to 25 are read from
            // LK.Lettere and it must accept all of them. The letter in the value comes from the
            // alphabet constant, not from LK.Lettere. For example, i = 12 gives alphabet[12] =
            // 'M', so key LK.Lettere[12] gets value "177M_ENG". The pairing is purely by index, so
            // reordering or shortening the alphabet constant changes which value each LK.Lettere
            // key receives.
            for (int i = 0; i < alphabet.Length; i++)
                dictionary = dictionary.AddResource(LK.Lettere[i], String.Format("177{0}_ENG", alphabet[i]));

            // The first six keys are still added without a context; from SEQUENCES.21 on, each
            // InContext call precedes the resources listed for it. The same key can recur under
            // different contexts, as "203_Message" does under SEQUENCES.21 to SEQUENCES.25 with a
            // different message each time. Those messages contain "\n", which splits each into two
            // lines. PIANO.21 carries five keys and PIANO.31 only "204_Notes", both with the same
            // ten comma-separated note names. NUMBERS010 contexts list ten words and NUMBERS020
            // contexts twenty. The chain ends in context "Common" with "218_LettersCount" set to
            // "26", equal to the number of APE.11 contexts added next.
            dictionary = dictionary
                .AddResource("Bravissimo", "9_ENG")
                .AddResource("Bravo", "10_ENG")
                .AddResource("OttimoLavoro", "38_ENG")
                .AddResource("Perfetto", "39_ENG")
                .AddResource("Sorprendente", "60_ENG")
                .AddResource("Super", "62_ENG")
                .InContext("SEQUENCES.21").AddResource("203_Message", "From the shortest\n to the tallest")
                .InContext("SEQUENCES.22").AddResource("203_Message", "From the smallest\n to the biggest")
                .InContext("SEQUENCES.23").AddResource("203_Message", "From the lightest\n to the heaviest")
                .InContext("SEQUENCES.24").AddResource("203_Message", "From the shortest\n to the longest")
                .InContext("SEQUENCES.25").AddResource("203_Message", "From the youngest\n to the oldest")
                .InContext("PIANO.21")
                    .AddResource("204_Notes", "A,B,C,D,E,F,G,A,B,C")
                    .AddResource("204_Sequence", "Sequence:")
                    .AddResource("204_SequenceCorrect", "Correct!")
                    .AddResource("204_SequencePlay", "Play!")
                    .AddResource("204_SequenceWrong", "Wrong!")
                .InContext("PIANO.31").AddResource("204_Notes", "A,B,C,D,E,F,G,A,B,C")
                .InContext("NUMBERS010.11").AddResource("211_Numbers", "ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN")
                .InContext("NUMBERS010.12").AddResource("211_Numbers", "ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN")
                .InContext("NUMBERS010.13").AddResource("211_Numbers", "ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN")
                .InContext("NUMBERS020.11").AddResource("214_Numbers", "ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN,ELEVEN,TWELVE,THIRTEEN,FOURTEEN,FIFTEEN,SIXTEEN,SEVENTEEN,EIGHTEEN,NINETEEN,TWENTY")
                .InContext("NUMBERS020.12").AddResource("214_Numbers", "ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN,ELEVEN,TWELVE,THIRTEEN,FOURTEEN,FIFTEEN,SIXTEEN,SEVENTEEN,EIGHTEEN,NINETEEN,TWENTY")
                .InContext("NUMBERS020.13").AddResource("214_Numbers", "ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,TEN,ELEVEN,TWELVE,THIRTEEN,FOURTEEN,FIFTEEN,SIXTEEN,SEVENTEEN,EIGHTEEN,NINETEEN,TWENTY")
                .InContext("Common").AddResource("218_LettersCount", "26");

            // Adds one context per letter, APE.11.1 to APE.11.26, with the number after the last
            // dot following alphabet order. For example, APE.11.3 gets "218_LetterImage" =
            // "@(218_C)". Each "218_ButtonContents" array holds six strings. A string is either a
            // lone "@(name)" or three comma-separated parts: "@(name)", an English word and a
            // token. Only the three-part strings carry a word, and how many appear per letter
            // varies: one in APE.11.24 against four in APE.11.9. Two entries hold the text "Empty"
            // in the position where the others have an ENG_ token.
            dictionary = dictionary
                .InContext("APE.11.1")
                    .AddResource("218_LetterImage", "@(218_A)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_angelo), Angel,ENG_2", "@(218_formica), Ant,ENG_3", "@(218_automobile)", "@(218_tamburo)", "@(218_freccia), Arrow,ENG_7", "@(218_mela), Apple,ENG_4" })
                .InContext("APE.11.2")
                    .AddResource("218_LetterImage", "@(218_B)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_telefono)", "@(218_stivali), Boots,ENG_27", "@(218_bicicletta), Bike,ENG_21", "@(218_palla), Ball,ENG_9", "@(218_ape), Bee,ENG_18", "@(218_penna)" })
                .InContext("APE.11.3")
                    .AddResource("218_LetterImage", "@(218_C)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_ciliegia), Cherry,ENG_48", "@(218_casa)", "@(218_mucca), Cow,Empty", "@(218_rosa)", "@(218_nuvole), Clouds,ENG_56", "@(218_gatto), Cat,ENG_43" })
                .InContext("APE.11.4")
                    .AddResource("218_LetterImage", "@(218_D)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_delfino), Dolphin,ENG_76", "@(218_dado), Dice,ENG_71", "@(218_trenino)", "@(218_bambola), Doll,ENG_75", "@(218_dinosauro), Dinosaur,ENG_72", "@(218_albero)" })
                .InContext("APE.11.5")
                    .AddResource("218_LetterImage", "@(218_E)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_elefante), Elephant,ENG_90", "@(218_occhio), Eye,ENG_93", "@(218_uova), Eggs,ENG_89", "@(218_igloo)", "@(218_aquila), Eagle,ENG_85", "@(218_valigia)" })
                .InContext("APE.11.6")
                    .AddResource("218_LetterImage", "@(218_F)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_forchetta), Fork,ENG_104", "@(218_rana), Frog,ENG_106", "@(218_farfalla)", "@(218_vulcano)", "@(218_bandiera), Flag,ENG_100", "@(218_piede), Foot,ENG_103" })
                .InContext("APE.11.7")
                    .AddResource("218_LetterImage", "@(218_G)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_fantasma), Ghost,ENG_109", "@(218_cavalletta), Grasshopper,ENG_119", "@(218_uva), Grapes,ENG_117", "@(218_gufo)", "@(218_erba), Grass,ENG_118", "@(218_gallina)" })
                .InContext("APE.11.8")
                    .AddResource("218_LetterImage", "@(218_H)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_palma)", "@(218_hotel), Hotel,ENG_134", "@(218_casa), House,ENG_135", "@(218_unicorno)", "@(218_gallina), Hen,ENG_128", "@(218_cavallo), Horse,ENG_131" })
                .InContext("APE.11.9")
                    .AddResource("218_LetterImage", "@(218_I)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_imbuto)", "@(218_igloo), Igloo,ENG_137", "@(218_gelato), IceCream,ENG_136", "@(218_isola), Island,ENG_139", "@(218_iguana), Iguana,ENG_138", "@(218_nuvola)" })
                .InContext("APE.11.10")
                    .AddResource("218_LetterImage", "@(218_J)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_jolly), Joker,ENG_143", "@(218_jeans), Jeans,ENG_142", "@(218_zucca)", "@(218_valigia)", "@(218_marmellata), Jam,ENG_141", "@(218_maglione), Jumper,ENG_145" })
                .InContext("APE.11.11")
                    .AddResource("218_LetterImage", "@(218_K)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_chiavi), Key,ENG_149", "@(218_re), King,ENG_150", "@(218_canguro), Kangaroo,ENG_147", "@(218_cometa)", "@(218_candela)", "@(218_nodo), Knot,ENG_155" })
                .InContext("APE.11.12")
                    .AddResource("218_LetterImage", "@(218_L)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_cactus)", "@(218_foglia), Leaf,ENG_161", "@(218_leone), Lion,ENG_166", "@(218_lampada), Lamp,ENG_160", "@(218_scalaAPioli), Ladder, ENG_157", "@(218_pesce)" })
                .InContext("APE.11.13")
                    .AddResource("218_LetterImage", "@(218_M)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_luna), Moon,ENG_175", "@(218_naso)", "@(218_mostro), Monster,ENG_174", "@(218_topo),Mouse,ENG_178", "@(218_girasole)", "@(218_zanzara), Mosquito,ENG_176" })
                .InContext("APE.11.14")
                    .AddResource("218_LetterImage", "@(218_N)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_unghia), Nail,ENG_183", "@(218_fungo)", "@(218_collana), Necklace,ENG_185", "@(218_pomodoro)", "@(218_nido), Nest,ENG_187", "@(218_blocknotes), Notebook, ENG_189" })
                .InContext("APE.11.15")
                    .AddResource("218_LetterImage", "@(218_O)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_barca)", "@(218_arancia), Orange,ENG_194", "@(218_polipo), Octopus,ENG_192", "@(218_gufo), Owl,ENG_195", "@(218_remo), Oar,ENG_191", "@(218_volpe)" })
                .InContext("APE.11.16")
                    .AddResource("218_LetterImage", "@(218_P)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_bosco)", "@(218_ananas), Pineapple,ENG_212", "@(218_pinguino), Penguin,ENG_207", "@(218_pulcino)", "@(218_cuscino), Pillow,ENG_211", "@(218_pentola), Pot,ENG_219" })
                .InContext("APE.11.17")
                    .AddResource("218_LetterImage", "@(218_Q)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_regina), Queen,ENG_226", "@(218_bruco)", "@(218_quak), Quack, ENG_225", "@(218_piuma), Quill,ENG_227", "@(218_gatto)", "@(218_copertaPatchWork), Quilt, Empty" })
                .InContext("APE.11.18")
                    .AddResource("218_LetterImage", "@(218_R)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_rosa), Rose, ENG_240", "@(218_gomma), Rubber,ENG_241", "@(218_anello), Ring,ENG_235", "@(218_chiocciola)", "@(218_gallo), Rooster,ENG_238", "@(218_lampada)" })
                .InContext("APE.11.19")
                    .AddResource("218_LetterImage", "@(218_S)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_neve), Snow,ENG_266", "@(218_pulcino)", "@(218_scarpe), Shoes,ENG_257", "@(218_panino), Sandwich,ENG_243", "@(218_maiale)", "@(218_nave), Ship,ENG_255" })
                .InContext("APE.11.20")
                    .AddResource("218_LetterImage", "@(218_T)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_albero), Tree,ENG_294", "@(218_tigre), Tiger,ENG_288", "@(218_trenino), Train, ENG_293", "@(218_banana)", "@(218_bambola)", "@(218_pollice), Thumb,ENG_287" })
                .InContext("APE.11.21")
                    .AddResource("218_LetterImage", "@(218_U)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_hockey)", "@(218_formica)", "@(218_uniforme), Uniform,ENG_300", "@(218_fiore)", "@(218_muro)", "@(218_ombrello), Umbrella,ENG_299" })
                .InContext("APE.11.22")
                    .AddResource("218_LetterImage", "@(218_V)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_vaso), Vase,ENG_302", "@(218_vulcano), Volcano,ENG_305", "@(218_cornice)", "@(218_unicorno)", "@(218_canottiera), Vest,ENG_303", "@(218_violino), Violin,ENG_304" })
                .InContext("APE.11.23")
                    .AddResource("218_LetterImage", "@(218_W)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_finestra), Window,ENG_314", "@(218_ruota), Wheel,ENG_311", "@(218_palma)", "@(218_remo)", "@(218_noce), Walnut,ENG_190", "@(218_cascata), Waterfall,ENG_309" })
                .InContext("APE.11.24")
                    .AddResource("218_LetterImage", "@(218_X)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_scheletro)", "@(218_fragola)", "@(218_xilofono), Xylophone,ENG_320", "@(218_gelato)", "@(218_bicchiere)", "@(218_chiavi)" })
                .InContext("APE.11.25")
                    .AddResource("218_LetterImage", "@(218_Y)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_yogurt), Yoghurt,ENG_322", "@(218_yoga), Yoga,ENG_321", "@(218_yoyo), Yoyo, ENG_323", "@(218_phon)", "@(218_lucertola)", "@(218_stellaMarina)" })
                .InContext("APE.11.26")
                    .AddResource("218_LetterImage", "@(218_Z)")
                    .AddResource("218_ButtonContents", new string[] { "@(218_tamburo)", "@(218_zebra), Zebra,ENG_324", "@(218_zip), Zip, ENG_325", "@(218_insalata)", "@(218_sapone)", "@(218_hotel)" });

            // RABBIT.11 stores the 26 letters A to Z as one comma-separated string, and MEMOABC.11
            // to MEMOABC.14 store ten lowercase words each. WRDSCRMBL.11 instead uses a string
            // array. Each element packs a word, an "@(221_name)" string and a token, separated by
            // comma and space, as in "water, @(221_acqua), ENG_308 ". Elements like this one end
            // with a space after the token, so splitting on commas leaves spaces around the parts.
            // The tokens match those used for the same words elsewhere in this method. For
            // example, ENG_308 sits beside WATER in GUESS.11, and ENG_90 sits beside Elephant in
            // APE.11.5.
            dictionary = dictionary
                .InContext("RABBIT.11").AddResource("219_Words", "A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z")
                .InContext("MEMOABC.11").AddResource("220_Words", "fish,crab,coral,octopus,lifebuoy,seahorse,anchor,shell,dolphin,starfish")
                .InContext("MEMOABC.12").AddResource("220_Words", "bee,pig,snail,bear,grasshopper,mosquito,mouse,tiger,lion,butterfly")
                .InContext("MEMOABC.13").AddResource("220_Words", "bike,ship,vase,dice,clog,sofa,car,umbrella,clock,house")
                .InContext("MEMOABC.14").AddResource("220_Words", "pizza,hotdog,orange,cherry,egg,banana,cake,icecream,grapes,candy")
                .InContext("WRDSCRMBL.11").AddResource("221_WordsAndImages", new string[]
                {
                    "water, @(221_acqua), ENG_308 ", "tree, @(221_albero), ENG_294 ", "plane, @(221_aereo), ENG_214 ", "trees, @(221_alberi), ENG_295 ",
                    "swing, @(221_altalena), ENG_283 ", "pupil, @(221_alunno), ENG_223 ", "pineapple, @(221_ananas), ENG_212 ", "duck, @(221_anatra), ENG_83 ",
                    "bee, @(221_ape), ENG_18 ", "lobster, @(221_aragosta), ENG_168 ", "orange, @(221_arancia), ENG_194 ", "wardrobe, @(221_armadio), ENG_54 ",
                    "donkey, @(221_asino), ENG_77 ", "whale, @(221_balena), ENG_310 ", "banana, @(221_banana), ENG_11 ", "boat, @(221_barca), ENG_24 ",
                    "cookies, @(221_biscotti), ENG_23 ", "steak, @(221_bistecca), ENG_277 ", "mouth, @(221_bocca), ENG_179 ", "arm, @(221_braccio), ENG_6 ",
                    "butter, @(221_burro), ENG_34 ", "shirt, @(221_camicia), ENG_256 ", "truck, @(221_camion), ENG_296 ", "camel, @(221_cammello), ENG_37 ",
                    "candle, @(221_candela), ENG_38 ", "dog, @(221_cane), ENG_74 ", "kangaroo, @(221_canguro), ENG_147 ", "hair, @(221_capelli), ENG_121 ",
                    "hat, @(221_cappello), ENG_125 ", "goat, @(221_capra), ENG_114 ", "carrot, @(221_carota), ENG_42 ", "house, @(221_casa), ENG_135 ",
                    "waterfall, @(221_cascata), ENG_309 ", "horse, @(221_cavallo), ENG_131 ", "deer, @(221_cervo), ENG_67 ", "cherries, @(221_ciliegie), ENG_47 ",
                    "belt, @(221_cintura), ENG_20 ", "onion, @(221_cipolla), ENG_193 ", "neck, @(221_collo), ENG_184 ", "knife, @(221_coltello), ENG_153 ",
                    "rabbit, @(221_coniglio), ENG_229 ", "heart, @(221_cuore), ENG_127 ", "dolphin, @(221_delfino), ENG_76 ", "desert, @(221_deserto), ENG_68 ",
                    "sofa, @(221_divano), ENG_269 ", "shower, @(221_doccia), ENG_258 ", "woman, @(221_donna), ENG_318 ", "dragon, @(221_drago), ENG_80 ",
                    "elephant, @(221_elefante), ENG_90 ", "elf, @(221_elfo), ENG_91 ", "grass, @(221_erba), ENG_118 ", "beens, @(221_fagioli), ENG_15 ",
                    "family, @(221_famiglia), ENG_96 ", "butterfly, @(221_farfalla), ENG_35 ", "fairy, @(221_fata), ENG_95 ", "window, @(221_finestra), ENG_314 ",
                    "flowers, @(221_fiori), ENG_101 ", "river, @(221_fiume), ENG_236 ", "seal, @(221_foca), ENG_250 ", "scissors, @(221_forbici), ENG_246 ",
                    "ant, @(221_formica), ENG_3 ", "mushroom, @(221_fungo), ENG_181 ", "seagull, @(221_gabbiano), ENG_249 ", "hen, @(221_gallina), ENG_128 ",
                    "leg, @(221_gamba), ENG_162 ", "cat, @(221_gatto), ENG_43 ", "icecream, @(221_gelato), ENG_136 ", "koala, @(221_koala), ENG_156 ",
                    "garden, @(221_giardino), ENG_108 ", "giraffe, @(221_giraffa), ENG_110 ", "jungle, @(221_giungla), ENG_146 ", "skirt, @(221_gonna), ENG_261 ",
                    "gorilla, @(221_gorilla), ENG_116 ", "crab, @(221_granchio), ENG_63 ", "gloves, @(221_guanti), ENG_113 ", "owl, @(221_gufo), ENG_195 ",
                    "island, @(221_isola), ENG_139 ", "lake, @(221_lago), ENG_159 ", "milk, @(221_latte), ENG_172 ", "lion, @(221_leone), ENG_166 ",
                    "hare, @(221_lepre), ENG_123 ", "bed, @(221_letto), ENG_17 ", "book, @(221_libro), ENG_25 ", "lemonade, @(221_limonata), ENG_164 ",
                    "lemon, @(221_limone), ENG_163 ", "moon, @(221_luna), ENG_175 ", "wolf, @(221_lupo), ENG_317 ", "sweater, @(221_maglione), ENG_145 ",
                    "wizard, @(221_mago), ENG_316 ", "pig, @(221_maiale), ENG_210 ", "hand, @(221_mano), ENG_122 ", "sea, @(221_mare), ENG_248 ",
                    "pencil, @(221_matita), ENG_206 ", "apple, @(221_mela), ENG_4 ", "shelf, @(221_mensola), ENG_253 ", "mountain, @(221_montagna), ENG_177 ",
                    "nose, @(221_naso), ENG_188 ", "ship, @(221_nave), ENG_255 ", "fog, @(221_nebbia), ENG_102 ", "snow, @(221_neve), ENG_266 ",
                    "cloud, @(221_nuvola), ENG_55 ", "goose, @(221_oca), ENG_115 ", "eye, @(221_occhi), ENG_94 ", "ears, @(221_orecchie), ENG_86 ",
                    "clock, @(221_orologio), ENG_307 ", "bear, @(221_orso), ENG_16 ", "hospital, @(221_ospedale), ENG_132 ", "ball, @(221_palla), ENG_9 ",
                    "panda, @(221_panda), ENG_197 ", "bread, @(221_pane), ENG_30 ", "park, @(221_parco), ENG_198 ", "potato, @(221_patata), ENG_220 ",
                    "peacock, @(221_pavone), ENG_201 ", "sheep, @(221_pecora), ENG_252 ", "pen, @(221_penna), ENG_205 ", "pot, @(221_pentola), ENG_219 ",
                    "pepperoni, @(221_peperoni), ENG_208 ", "pear, @(221_pera), ENG_202 ", "peach, @(221_pesca), ENG_200 ", "comb, @(221_pettine), ENG_59 ",
                    "plate, @(221_piatto), ENG_216 ", "feet, @(221_piede), ENG_103 ", "penguin, @(221_pinguino), ENG_207 ", "rain, @(221_pioggia), ENG_231 ",
                    "piramid, @(221_piramide), ENG_224 ", "pea, @(221_piselli), ENG_204 ", "octopus, @(221_polipo), ENG_192 ", "chicken, @(221_pollo), ENG_50 ",
                    "tomato, @(221_pomodoro), ENG_291 ", "door, @(221_porta), ENG_79 ", "prince, @(221_principe), ENG_221 ", "raccoon, @(221_procione), ENG_230 ",
                    "plum, @(221_prugna), ENG_217 ", "skunk, @(221_puzzola), ENG_262 ", "frog, @(221_rana), ENG_106 ", "queen, @(221_regina), ENG_226 ",
                    "ruler, @(221_righello), ENG_242 ", "rice, @(221_riso), ENG_234 ", "rhombus, @(221_rombo), ENG_70 ", "rose, @(221_rosaFiore), ENG_240 ",
                    "soap, @(221_sapone), ENG_267 ", "shoes, @(221_scarpe), ENG_257 ", "scarf, @(221_sciarpa), ENG_244 ", "monkey, @(221_scimmia), ENG_173 ",
                    "ramp, @(221_scivolo), ENG_263 ", "broom, @(221_scopa), ENG_31 ", "school, @(221_scuola), ENG_245 ", "chair, @(221_sedia), ENG_44 ",
                    "space, @(221_spazio), ENG_271 ", "beach, @(221_spiaggia), ENG_14 ", "spinach, @(221_spinaci), ENG_272 ", "shark, @(221_squalo), ENG_251 ",
                    "pond, @(221_stagno), ENG_218 ", "tired, @(221_stanco), ENG_289 ", "stars, @(221_stelle), ENG_276 ", "boots, @(221_stivali), ENG_27 ",
                    "witch, @(221_strega), ENG_315 ", "juice, @(221_succo), ENG_144 ", "table, @(221_tavolo), ENG_284 ", "cup, @(221_tazza), ENG_65 ",
                    "earth, @(221_terra), ENG_87 ", "head, @(221_testa), ENG_126 ", "roof, @(221_tetto), ENG_237 ", "tiger, @(221_tigre), ENG_288 ",
                    "mouse, @(221_topo), ENG_178 ", "cake, @(221_torta), ENG_36 ", "train, @(221_treno), ENG_293 ", "bird, @(221_uccello), ENG_22 ",
                    "man, @(221_uomo), ENG_171 ", "eggs, @(221_uova), ENG_89 ", "grapes, @(221_uva), ENG_117 ", "suitcase, @(221_valigia), ENG_280 ",
                    "wind, @(221_vento), ENG_313 ", "snake, @(221_serpente), ENG_265 ", "fox, @(221_volpe), ENG_105 ", "mosquito, @(221_zanzara), ENG_176 ",
                    "zebra, @(221_zebra), ENG_324 ", "soup, @(221_zuppa), ENG_270 "
                });

            // Each WRDSRCH context pairs "222_Words", a comma-separated word list, with
            // "222_Matrix", a single comma-separated string of letters. In WRDSRCH.11 the list has
            // twelve words and the matrix 64 letters. Read as eight rows of eight, the first row
            // TRAINCAN begins with TRAIN and the last row PBSFTREE ends with TREE, both listed
            // words. Changing a word therefore needs the matching letters changed in the matrix.
            // Context suffixes run 11 to 19 and then continue 1A to 1O, giving 24 contexts in all.
            dictionary = dictionary
                .InContext("WRDSRCH.11")
                    .AddResource("222_Words", "APPLE,BOOK,CLOUD,GRAPES,HOUSE,IGUANA,NECKLACE,ORANGE,QUEEN,ROOSTER,TRAIN,TREE")
                    .AddResource("222_Matrix", "T,R,A,I,N,C,A,N,A,O,Y,I,Q,L,T,E,P,O,G,G,U,O,D,C,P,S,R,U,E,U,H,K,L,T,A,A,E,D,O,L,E,E,P,N,N,O,U,A,X,R,E,A,B,G,S,C,P,B,S,F,T,R,E,E")
                .InContext("WRDSRCH.12")
                    .AddResource("222_Words", "BANK,BELT,DESERT,FEAR,JANUARY,KING,SAIL,TOMATO,VEST,VIOLIN,WATER,ZEBRA")
                    .AddResource("222_Matrix", "T,O,M,A,T,O,Q,A,V,I,O,L,I,N,R,A,E,F,K,L,V,B,B,D,S,E,I,Q,E,B,A,E,T,A,N,Z,Q,E,N,S,S,R,G,J,F,L,K,E,E,G,I,W,A,T,E,R,J,A,N,U,A,R,Y,T")
                .InContext("WRDSRCH.13")
                    .AddResource("222_Words", "AIR,BASKET,COINS,DEER,ENGINE,FARM,GARDEN,HONEY,JUNGLE,PEACH,PLANET,SINGER")
                    .AddResource("222_Matrix", "J,U,N,G,L,E,F,P,C,S,P,C,P,N,A,E,D,I,H,L,O,G,R,A,H,N,T,N,A,I,M,C,O,G,T,P,D,N,N,H,N,E,A,I,R,E,E,S,E,R,B,A,S,K,E,T,Y,G,A,R,D,E,N,R")
                .InContext("WRDSRCH.14")
                    .AddResource("222_Words", "ANGEL,BOTTLE,CHEESE,DIAMOND,FOOT,HARE,JUICE,LADDER,MUSIC,PURPLE,SWORD,TEN")
                    .AddResource("222_Matrix", "M,U,S,I,C,B,L,Z,S,W,O,R,D,O,A,C,H,S,J,K,Y,T,D,H,A,N,G,E,L,T,D,E,R,F,O,O,T,L,E,E,E,J,U,I,C,E,R,S,P,U,R,P,L,E,N,E,D,I,A,M,O,N,D,K")
                .InContext("WRDSRCH.15")
                    .AddResource("222_Words", "ARROW,BUS,CURTAIN,DONUT,GRASS,KNOT,LIZARD,PARK,PARROT,RACE,TOWEL,YOGA")
                    .AddResource("222_Matrix", "P,G,P,A,R,K,X,K,C,A,R,Y,O,G,A,T,U,L,R,A,W,B,D,O,R,I,A,R,S,U,O,W,T,Z,R,R,O,S,N,E,A,A,A,P,R,T,U,L,I,R,C,K,N,O,T,Z,N,D,E,L,S,J,W,N")
                .InContext("WRDSRCH.16")
                    .AddResource("222_Words", "BOX,CANDLE,DRAGON,FLAG,GUITAR,JACKET,LEAF,MONTH,POND,QUILL,SHIP,TRUCK")
                    .AddResource("222_Matrix", "J,A,C,K,E,T,L,D,L,Q,R,P,S,H,I,P,E,U,G,B,L,Q,E,Y,A,I,U,O,F,L,T,M,F,L,I,X,D,P,R,O,F,L,T,N,Q,O,U,N,D,R,A,G,O,N,C,T,X,C,R,G,E,D,K,H")
                .InContext("WRDSRCH.17")
                    .AddResource("222_Words", "ANT,BANANA,CHAIR,CORNER,HEART,LADYBIRD,MILK,PEOPLE,ROBOT,SLICE,TEACHER,WOOD")
                    .AddResource("222_Matrix", "T,P,C,O,R,N,E,R,S,E,H,R,O,B,O,T,L,O,A,E,W,O,O,D,I,P,I,C,A,C,A,M,C,L,R,H,H,R,N,I,E,E,L,B,P,E,T,L,B,A,N,A,N,A,R,K,L,A,D,Y,B,I,R,D")
                .InContext("WRDSRCH.18")
                    .AddResource("222_Words", "BAKERY,DREAM,FIRE,GOOSE,PEACE,RAINBOW,SEVEN,SUNSET,THUMB,WALNUT,WOMAN,ZIP")
                    .AddResource("222_Matrix", "B,A,K,E,R,Y,S,I,Z,D,R,E,A,M,U,P,O,T,F,Y,I,F,N,E,S,H,I,K,N,W,S,A,E,U,R,A,B,O,E,C,V,M,E,P,O,M,T,E,E,B,I,G,W,A,M,A,N,Z,W,A,L,N,U,T")
                .InContext("WRDSRCH.19")
                    .AddResource("222_Words", "APRICOT,BALL,CIRCLE,DINNER,FOX,KNIGHT,LEFT,OCTOPUS,PENCIL,SHAPES,TREASURE,VAN")
                    .AddResource("222_Matrix", "B,O,C,T,O,P,U,S,A,A,S,H,A,P,E,S,P,J,L,N,F,O,X,C,R,V,A,L,E,F,T,I,I,V,D,I,N,N,E,R,C,P,E,N,C,I,L,C,O,K,N,I,G,H,T,L,T,R,E,A,S,U,R,E")
                .InContext("WRDSRCH.1A")
                    .AddResource("222_Words", "CARROT,DAY,EARTH,HOTEL,KANGAROO,LEMON,NUMBER,PUPIL,RICE,SKIRT,TEAM,WHITE")
                    .AddResource("222_Matrix", "C,R,E,D,E,P,D,H,A,N,R,S,K,U,A,O,R,E,U,M,K,P,Y,T,R,R,A,M,R,I,C,E,O,E,X,R,B,L,R,L,T,W,H,I,T,E,A,T,L,E,M,O,N,H,R,I,K,A,N,G,A,R,O,O")
                .InContext("WRDSRCH.1B")
                    .AddResource("222_Words", "BISCUITS,CLOSET,DOOR,DWARF,GENIUS,GOOD,IRON,LIBRARY,POEM,SON,SUNRISE,TEARS")
                    .AddResource("222_Matrix", "L,S,U,N,R,I,S,E,I,D,G,E,N,I,U,S,B,W,C,L,O,S,E,T,R,A,T,D,G,O,O,D,A,R,E,O,U,N,H,J,R,F,A,O,P,O,E,M,Y,C,R,R,I,R,O,N,B,I,S,C,U,I,T,S")
                .InContext("WRDSRCH.1C")
                    .AddResource("222_Words", "BOAT,CREAM,DOCTOR,FINGER,GORILLA,HOUR,JAM,PEACOCK,ROSE,SQUARE,TUESDAY,ZERO")
                    .AddResource("222_Matrix", "F,I,N,G,E,R,P,Y,B,V,R,H,O,U,R,N,O,D,O,C,T,O,R,R,A,X,S,Q,U,A,R,E,T,Z,E,C,R,E,A,M,T,U,E,S,D,A,Y,J,S,G,O,R,I,L,L,A,P,E,A,C,O,C,K,M")
                .InContext("WRDSRCH.1D")
                    .AddResource("222_Words", "BIG,CLASS,COACH,CORNER,DEAL,FARM,FEEL,MIND,SKIN,SPACE,TOYS,WISH")
                    .AddResource("222_Matrix", "S,H,S,N,M,I,N,D,P,T,O,Y,S,Q,O,H,A,W,D,E,A,L,C,W,C,F,I,Q,S,A,O,S,E,E,Y,S,O,E,R,K,D,E,A,C,H,B,N,I,N,L,T,E,L,I,E,N,C,F,A,R,M,G,R,N")
                .InContext("WRDSRCH.1E")
                    .AddResource("222_Words", "CITY,COWBOY,DOCTOR,GIRL,HEAVY,HOME,IDEA,JOY,LIGHT,TRACK,TRUNK,WORK")
                    .AddResource("222_Matrix", "A,T,V,H,E,A,V,Y,C,R,L,J,O,Y,I,T,O,A,I,G,C,M,D,R,W,C,G,G,I,P,E,U,B,K,H,K,T,R,A,N,O,B,T,P,Y,S,L,K,Y,W,O,R,K,Q,F,U,R,D,D,O,C,T,O,R")
                .InContext("WRDSRCH.1F")
                    .AddResource("222_Words", "CHANCE,DAY,FLOOR,JOBS,JOKES,LOVE,MICE,PARTY,SHELF,SHOPS,TABLE,WEIRD")
                    .AddResource("222_Matrix", "J,M,L,S,H,E,L,F,O,I,M,O,Y,T,C,Q,B,C,S,T,V,R,H,J,S,E,R,S,F,E,A,O,T,A,B,L,E,B,N,K,P,S,H,O,P,S,C,E,G,F,L,O,O,R,E,S,W,E,I,R,D,D,A,Y")
                .InContext("WRDSRCH.1G")
                    .AddResource("222_Words", "AGE,BIRDS,CHANGE,CLEAN,FREE,GHOST,HEART,NEVER,NOISE,SHEETS,SPELL,SPIDER")
                    .AddResource("222_Matrix", "C,H,A,N,G,E,N,S,G,H,O,S,T,A,O,H,T,S,M,E,O,G,I,E,S,P,E,L,L,E,S,E,B,I,R,D,S,F,E,T,V,D,H,E,A,R,T,S,N,E,V,E,R,E,W,I,U,R,P,C,L,E,A,N")
                .InContext("WRDSRCH.1H")
                    .AddResource("222_Words", "CLOSET,FAST,FROG,LEG,MISTAKE,RIDE,ROOM,SHAKE,SLIDE,TIME,WORLD,YARD")
                    .AddResource("222_Matrix", "C,G,R,W,O,R,L,D,R,L,G,O,F,J,M,S,F,E,O,E,O,J,I,H,L,T,D,S,S,M,S,A,H,I,L,Y,E,G,T,K,R,M,F,A,S,T,A,E,S,E,F,R,O,G,K,Z,S,L,I,D,E,V,E,S")
                .InContext("WRDSRCH.1I")
                    .AddResource("222_Words", "AIRPORT,CANDLE,GARDEN,LINE,NIGHT,PET,PLACE,REWARD,SALE,SEAT,SUIT,WORDS")
                    .AddResource("222_Matrix", "W,A,I,R,P,O,R,T,O,S,N,P,S,U,I,T,R,E,S,A,L,E,V,A,D,A,R,E,W,A,R,D,S,T,N,S,E,P,C,V,N,I,G,H,T,U,P,E,L,B,G,A,R,D,E,N,C,A,N,D,L,E,T,W")
                .InContext("WRDSRCH.1J")
                    .AddResource("222_Words", "BELT,BOX,CRAZY,DOOR,EMPTY,JUMP,METEOR,MIRROR,RESCUE,VAN,VIEW,VOICE")
                    .AddResource("222_Matrix", "C,D,E,M,P,T,Y,R,K,R,M,I,R,R,O,R,J,E,A,Z,B,E,L,T,U,S,B,Z,X,D,V,V,M,C,E,O,Y,O,A,O,P,U,B,S,V,O,N,I,M,E,T,E,O,R,K,C,V,I,E,W,P,Z,D,E")
                .InContext("WRDSRCH.1K")
                    .AddResource("222_Words", "ANSWER,BLACK,CASE,FIELD,MOON,OPEN,PAGE,SHELL,SIGNS,STRONG,SWAMP,TEARS")
                    .AddResource("222_Matrix", "B,L,A,C,K,D,C,A,S,I,G,N,S,W,A,Q,W,S,O,O,S,L,S,T,A,O,Q,P,L,W,E,E,M,F,I,E,L,D,E,A,P,C,H,N,D,S,E,R,L,S,T,R,O,N,G,S,P,A,G,E,G,J,E,B")
                .InContext("WRDSRCH.1L")
                    .AddResource("222_Words", "BACK,BANK,CAMERA,CAR,CLEVER,HELP,MYSTERY,NOSE,RACE,SHADOW,START,WAVE")
                    .AddResource("222_Matrix", "S,H,A,D,O,W,M,B,C,H,Z,S,Z,A,Y,A,A,F,E,E,Q,V,S,N,M,B,C,L,Q,E,T,K,E,A,N,T,P,A,E,H,R,C,O,S,T,A,R,T,A,K,S,C,A,R,Y,I,C,L,E,V,E,R,F,T")
                .InContext("WRDSRCH.1M")
                    .AddResource("222_Words", "COURT,FUN,MUSCLES,POWER,RIGHT,ROPE,SAFE,SILLY,SOUND,SWIM,WAND,WAY")
                    .AddResource("222_Matrix", "W,Y,R,I,G,H,T,M,A,A,N,C,D,S,V,U,Y,U,N,N,V,I,V,S,F,K,U,D,T,L,P,C,C,O,U,R,T,L,O,L,S,W,I,M,I,Y,W,E,O,X,V,R,O,P,E,S,S,A,F,E,C,X,R,T")
                .InContext("WRDSRCH.1N")
                    .AddResource("222_Words", "BIKE,CLOTHES,FIRE,HERO,INSIDE,JAR,LADDER,PLAN,ROW,SEASON,SMILE,WIND")
                    .AddResource("222_Matrix", "I,I,N,S,I,D,E,R,W,I,N,D,J,F,A,C,P,L,A,N,G,A,Q,L,T,S,A,H,R,M,R,O,Z,M,E,D,E,O,S,T,B,I,K,E,D,R,W,H,A,L,F,I,R,E,O,E,S,E,A,S,O,N,R,S")
                .InContext("WRDSRCH.1O")
                    .AddResource("222_Words", "AISLE,FISH,FRIENDS,LEFT,SAMPLE,SHOE,SKY,STARS,STORY,THINGS,TOWN,WALL")
                    .AddResource("222_Matrix", "W,T,O,W,N,O,F,Y,A,S,K,Y,E,R,R,A,L,P,T,L,Y,O,I,T,L,E,S,A,T,U,E,H,V,I,F,S,R,O,N,I,A,L,K,T,H,S,D,N,L,F,I,S,H,D,S,G,S,A,M,P,L,E,U,S");

            // CRUCI contexts store the grid as a string array of rows rather than one comma-joined
            // string. In CRUCI.11 there are twelve rows of twelve characters, with '0' in the
            // cells that carry no letter. Words run across and down. Row 0, "H00FEBRUARY0",
            // contains FEBRUARY, and row 5 starts with RESTAURANT. The first character of rows 0
            // to 6 spells HISTORY downward. In every CRUCI context here, the "223_Words" list is
            // ordered by length, shortest first, as CRUCI.11 runs from NET to RESTAURANT.
            dictionary = dictionary
                .InContext("CRUCI.11")
                    .AddResource("223_Words", "NET,PEN,STORM,TOWEL,MARKET,YELLOW,HISTORY,SEVENTY,CUCUMBER,FEBRUARY,AFTERNOON,RESTAURANT")
                    .AddResource("223_Matrix", new string[] { "H00FEBRUARY0", "I0000000F000", "S0000000T000", "T0CUCUMBER00", "O00000A0R000", "RESTAURANT00", "Y0E000K0O000", "00V0T0E0O0S0", "00E0O0T0NET0", "PEN0W00000O0", "00T0E00000R0", "00YELLOW00M0" })
                .InContext("CRUCI.12")
                    .AddResource("223_Words", "SKY,AUNT,BEACH,BROOM,CHICK,FAMILY,CHEETAH,MORNING,WEATHER,SHOULDER,EIGHTEEN,BLACKBERRY")
                    .AddResource("223_Matrix", new string[] { "CHEETAH0E000", "H0000U00I000", "I0MORNING000", "C0000T00H000", "K000F000T000", "00BLACKBERRY", "00R0M000E000", "00O0I0B0N000", "SHOULDER0000", "K0M0Y0A00000", "Y00000C00000", "00WEATHER000" })
                .InContext("CRUCI.13")
                    .AddResource("223_Words", "SUN,BEAR,FARM,RING,BIRDS,PARTY,ANIMALS,FRIENDS,BREAKFAST,HAPPINESS,COUNTRYSIDE,GRASSHOPPER")
                    .AddResource("223_Matrix", new string[] { "0BREAKFAST00", "G0I0000N00C0", "R0N0000I00O0", "A0G0000M00U0", "S0000BEAR0N0", "S000000L00T0", "HAPPINESS0R0", "O0A00000U0Y0", "P0R0FRIENDS0", "P0T0A00000I0", "E0Y0R00BIRDS", "R000M00000E0" })
                .InContext("CRUCI.14")
                    .AddResource("223_Words", "JOB,TOWN,BEARD,CLASS,MONEY,CARPET,SWEETS,AIRPORT,HOLIDAY,TROUBLE,NEWSPAPER,POLICEMAN")
                    .AddResource("223_Matrix", new string[] { "00000000C000", "0POLICEMAN00", "00000L00R000", "HOLIDAY0P0N0", "00000S00E0E0", "SWEETS00TOWN", "0000R00000S0", "AIRPORT000P0", "0000U00000A0", "0000B00J00P0", "0000L00O00E0", "0MONEY0BEARD" })
                .InContext("CRUCI.15")
                    .AddResource("223_Words", "APRIL,FIGHT,RULER,UNCLE,SPRING,BROTHER,MESSAGE,STATION,FOOTBALL,STARFISH,TOMORROW,WEDNESDAY")
                    .AddResource("223_Matrix", new string[] { "00MESSAGE00F", "00000T00000I", "00B00A00000G", "W0R0STARFISH", "E0O00I00O00T", "D0TOMORROW00", "N0H00N00T000", "E0E0U000B000", "SPRING00A000", "D000C0RULER0", "APRIL000L000", "Y000E0000000" })
                .InContext("CRUCI.16")
                    .AddResource("223_Words", "BANK,FLOOR,PIANO,VOICE,BRIDGE,MEMORY,SCREWS,CONCERT,COUNTRY,HUSBAND,DOORBELL,QUESTION")
                    .AddResource("223_Matrix", new string[] { "000HUSBAND00", "000000A00O00", "000PIANO0O0Q", "0V0000K00R0U", "0O0000000B0E", "0I0F00SCREWS", "0C0L000O0L0T", "MEMORY0N0L0I", "000O000C000O", "00BRIDGE000N", "0000000R0000", "000COUNTRY00" })
                .InContext("CRUCI.17")
                    .AddResource("223_Words", "HAT,LEFT,WIFE,NOISE,BEHIND,CHANGE,SISTER,TICKET,COURAGE,DENTIST,EXPENSIVE,SUGGESTION")
                    .AddResource("223_Matrix", new string[] { "00000NOISE00", "00000000I000", "00000000S0S0", "00DENTIST0U0", "000X0I00E0G0", "000P0COURAGE", "000E0K0000E0", "CHANGE0000S0", "0A0S0T0LEFT0", "0T0I000000I0", "000V000000O0", "WIFE00BEHIND" });

            // The last chain adds the GUESS.11 data. "224_Keys" lists the 26 letters. "224_Words"
            // is one long string joined with + from pieces that alternate a word and a token, so
            // after splitting on commas the items pair up by position. Items 0 and 1 are SUIT and
            // ENG_279, and items 2 and 3 are WATER and ENG_308. Every piece but the last ends with
            // a comma. A new piece must keep that comma, or its first word fuses with the previous
            // token: "ENG_223" and "DUCK" would become "ENG_223DUCK".
            dictionary
                .InContext("GUESS.11")
                    .AddResource("224_Keys", "A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z")
                    .AddResource("224_Words",
                        "SUIT,ENG_279,WATER,ENG_308,PLANE,ENG_214,NEEDLE,ENG_186,TREES,ENG_295,APRICOT,ENG_5,SWING,ENG_283,PUPIL,ENG_223," +
                        "DUCK,ENG_83,ANGEL,ENG_2,BEE,ENG_18,EAGLE,ENG_85,LOBSTER,ENG_168,ORANGE,ENG_194,RAINBOW,ENG_232,CLOSET,ENG_54," +
                        "HARP,ENG_124,TOWEL,ENG_292,DONKEY,ENG_77,CAR,ENG_41,KISS,ENG_151,WHALE,ENG_310,DANCER,ENG_66,GIRL,ENG_111," +
                        "BOY,ENG_29,DOLL,ENG_75,BANANA,ENG_11,FLAG,ENG_100,BOAT,ENG_24,GLASS,ENG_112,BIKE,ENG_21,STEAK,ENG_277," +
                        "MOUTH,ENG_179,WOOD,ENG_319,BOTTLE,ENG_28,ARM,ENG_6,BUTTER,ENG_34,BUS,ENG_32,SOCKS,ENG_268,SHIRT,ENG_256," +
                        "TRUCK,ENG_296,CAMEL,ENG_37,BELL,ENG_19,CANDLE,ENG_38,DOG,ENG_74,HAIR,ENG_121,CAP,ENG_40,HAT,ENG_125," +
                        "GOAT,ENG_114,SWEETS,ENG_282,CARROT,ENG_42,HOUSE,ENG_135,KNIGHT,ENG_154,HORSE,ENG_131,DEER,ENG_67,KEYS,ENG_149," +
                        "NAIL,ENG_183,GUITAR,ENG_120,DONUTS,ENG_78,BELT,ENG_20,ONION,ENG_193,CIRCUS,ENG_51,COCONUT,ENG_58,TAIL,ENG_285," +
                        "NECK,ENG_184,KNIFE,ENG_153,SHELL,ENG_254,RABBIT,ENG_229,ROPE,ENG_239,LORRY,ENG_169,SPOON,ENG_273,HEART,ENG_127," +
                        "DICE,ENG_71,DOLPHIN,ENG_76,DESERT,ENG_68,TOES,ENG_290,FINGER,ENG_97,SOFA,ENG_269,SHOWER,ENG_258,WOMAN,ENG_318," +
                        "DOCTOR,ENG_73,DRAGON,ENG_80,ELF,ENG_91,GRASS,ENG_118,EXAGON,ENG_92,BEANS,ENG_15,FAMILY,ENG_96,GHOST,ENG_109," +
                        "FAIRY,ENG_95,WINDOW,ENG_314,FLOWERS,ENG_101,WHISTLE,ENG_312,RIVER,ENG_236,SEAL,ENG_250,LEAF,ENG_161,FORK,ENG_104," +
                        "CHEESE,ENG_45,ANT,ENG_3,FIRE,ENG_98,VAN,ENG_301,SEAGULL,ENG_249,HEN,ENG_128,ROOSTER,ENG_238,LEG,ENG_162," +
                        "SHRIMP,ENG_259,CAT,ENG_43,JACKET,ENG_140,CHEETAH,ENG_46,GARDEN,ENG_108,KNEE,ENG_152,GIRAFFE,ENG_110,JUNGLE,ENG_146," +
                        "DWARF,ENG_84,RUBBER,ENG_241,SKIRT,ENG_261,GORILLA,ENG_116,CRAB,ENG_63,GLOVES,ENG_113,OWL,ENG_195,HOCKEY,ENG_129," +
                        "HOTEL,ENG_134,IGLOO,ENG_137,FUNNEL,ENG_107,ISLAND,ENG_139,KOALA,ENG_156,LAKE,ENG_159,LAMP,ENG_160,MILK,ENG_172," +
                        "LION,ENG_166,HARE,ENG_123,BED,ENG_17,BOOK,ENG_25,LEMON,ENG_163,LIZARD,ENG_167,SNAIL,ENG_264,MOON,ENG_175," +
                        "WOLF,ENG_317,BUTCHER,ENG_33,TEACHER,ENG_286,WIZARD,ENG_316,PIG,ENG_210,HAND,ENG_122,SEA,ENG_248,JAM,ENG_141," +
                        "PENCIL,ENG_206,APPLE,ENG_4,SHELF,ENG_253,HONEY,ENG_130,MONSTER,ENG_174,MUFFINS,ENG_180,NOSE,ENG_188,SHIP,ENG_255," +
                        "FOG,ENG_102,SNOW,ENG_266,NEST,ENG_187,NUT,ENG_190,KNOT,ENG_155,CLOUD,ENG_55,GOOSE,ENG_115,EYES,ENG_93," +
                        "EARS,ENG_86,WATCH,ENG_307,BEAR,ENG_16,CLOWN,ENG_57,BALL,ENG_9,BALOONS,ENG_10,PALMA,ENG_196,PANDA,ENG_197," +
                        "BREAD,ENG_30,BAKERY,ENG_8,CORN,ENG_62,PARROT,ENG_199,PARK,ENG_198,POTATO,ENG_220,PEACOCK,ENG_201,SHEEP,ENG_252," +
                        "PEN,ENG_205,POT,ENG_219,PEPPERS,ENG_208,PEAR,ENG_202,PEARL,ENG_203,PEACH,ENG_200,FISH,ENG_99,COMB,ENG_59," +
                        "PLANET,ENG_215,PLATE,ENG_216,FOOT,ENG_103,PENGUIN,ENG_207,RAIN,ENG_231,BAT,ENG_12,PYRAMID,ENG_224,PEAS,ENG_204," +
                        "QUILL,ENG_227,CHICKEN,ENG_50,TOMATO,ENG_291,DOOR,ENG_79,PRINCE,ENG_221,RACOON,ENG_230,PLUM,ENG_217,CHICK,ENG_49," +
                        "SKUNK,ENG_262,FROG,ENG_106,KING,ENG_150,QUEEN,ENG_226,OAR,ENG_191,RULER,ENG_242,RICE,ENG_234,DIAMOND,ENG_70," +
                        "ROSE,ENG_240,WHEEL,ENG_311,SOAP,ENG_267,SHOES,ENG_257,SCARF,ENG_244,MONKEY,ENG_173,SLIDE,ENG_263,CUP,ENG_65," +
                        "BROOM,ENG_31,DESK,ENG_69,SCHOOL,ENG_245,CHAIR,ENG_44,SNAKE,ENG_265,SUN,ENG_281,SPACE,ENG_271,BEACH,ENG_14," +
                        "SPINACH,ENG_272,SHARK,ENG_251,POND,ENG_218,TIRED,ENG_289,COMET,ENG_60,STARS,ENG_276,BOOTS,ENG_27,WITCH,ENG_315," +
                        "JUICE,ENG_144,DRUM,ENG_82,TURTLE,ENG_298,TABLE,ENG_284,STORM,ENG_278,EARTH,ENG_87,HEAD,ENG_126,ROOF,ENG_237," +
                        "TIGER,ENG_288,MOUSE,ENG_178,CAKE,ENG_36,PIE,ENG_209,TRAIN,ENG_293,TRUMPET,ENG_297,BIRD,ENG_22,MAIL,ENG_170," +
                        "MAN,ENG_171,EGGS,ENG_89,GRAPES,ENG_117,VASE,ENG_302,WIND,ENG_313,DRESS,ENG_81,VIOLIN,ENG_304,FOX,ENG_105," +
                        "CLAM,ENG_52,VOLCANO,ENG_305,ZEBRA,ENG_324,SOUP,ENG_270");
        }
    }
}
