/*
 * Fills a GameDictionary with the Russian culture's text: sprite-font glyph codes for Cyrillic
 * letters, message keys shared across the games, and per-game word lists, grids and messages. The
 * dictionary comes in through the constructor and is handed to the LocalizationStore base.
 * LoadResources later reaches the same dictionary as base.Dictionary, so a store must be
 * constructed before its resources can load. All the work is one fluent chain whose call order
 * matters. Culture and sprite options come first, glyph mappings next, and each InContext call is
 * followed by the resources listed under it.
 */
using GalveVel.Core.Localization;
using System;
using System.Collections.Generic;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// Declares no fields of its own and writes only through the dictionary held by its base class;
	/// LoadResources is its one override and the place to edit when a Russian text, grid or
	/// identifier changes.
	/// </summary>
	public class LocalizationRU : LocalizationStore
	{
		/// <summary>
		/// Passes the dictionary straight to the base constructor and does nothing else, so
		/// building the store registers no resources; entries appear only once LoadResources runs
		/// against that same dictionary.
		/// </summary>
		public LocalizationRU(GameDictionary dictionary)
			: base(dictionary)
		{
		}

		/// <summary>
		/// Registers everything in a single statement and returns nothing. Glyph codes rise by one
		/// per listed letter: "Ё" gets 94, "Ђ" gets 95, and so on up to "ґ" at 187, ninety-four
		/// letters with no gap. Codes 188 and 189 are then mapped to their own one-character
		/// strings and also stored as DivideChar and MultyplyChar. Inserting a letter without
		/// renumbering the rest would break that sequence. The twenty-one LK.Numeri entries step
		/// the same way: index n gets "(88+n)_RUS", so index 5 gets "93_RUS" and index 20 gets
		/// "108_RUS".
		/// </summary>
		public override void LoadResources()
		{
			// Several value formats are packed into plain strings. 222_Matrix holds 64
			// comma-separated letters; read eight per row, WRDSRCH.11 has ЛАСТИК in row one, ЗАКАТ
			// in row two and РЕМЕНЬ in row eight. 223_Matrix is twelve rows of twelve characters,
			// with '0' for blank cells; in CRUCI.11, column 0 spells КУРИЦА downward from row 1,
			// and row 4 begins with ИГРОК. 218_LettersCount is "29", matching contexts APE.11.1 to
			// APE.11.29, each with six button strings in "@(image), word,ID" form or the image
			// alone. 224_Words alternates a word with its identifier.
			base.Dictionary
				.InCulture(GameLanguage.Russian)
				.UseCustomSpriteMap()
				// Sprite Font
				.DisableLowerCase()

				.MapCustomGlyph("Ё", (Char)94) // ^
				.MapCustomGlyph("Ђ", (Char)95) // _
				.MapCustomGlyph("Ѓ", (Char)96) // `
				.MapCustomGlyph("Є", (Char)97) // a
				.MapCustomGlyph("Ѕ", (Char)98) // b
				.MapCustomGlyph("І", (Char)99) // c
				.MapCustomGlyph("Ї", (Char)100) // d
				.MapCustomGlyph("Ј", (Char)101) // e
				.MapCustomGlyph("Љ", (Char)102) // f
				.MapCustomGlyph("Њ", (Char)103) // g
				.MapCustomGlyph("Ћ", (Char)104) // h
				.MapCustomGlyph("Ќ", (Char)105) // i
				.MapCustomGlyph("Ў", (Char)106) // j
				.MapCustomGlyph("Џ", (Char)107) // k
				.MapCustomGlyph("А", (Char)108) // l
				.MapCustomGlyph("Б", (Char)109) // m
				.MapCustomGlyph("В", (Char)110) // n
				.MapCustomGlyph("Г", (Char)111) // o
				.MapCustomGlyph("Д", (Char)112) // p
				.MapCustomGlyph("Е", (Char)113) // q
				.MapCustomGlyph("Ж", (Char)114) // r
				.MapCustomGlyph("З", (Char)115) // s
				.MapCustomGlyph("И", (Char)116) // t
				.MapCustomGlyph("Й", (Char)117) // u
				.MapCustomGlyph("К", (Char)118) // v
				.MapCustomGlyph("Л", (Char)119) // w
				.MapCustomGlyph("М", (Char)120) // x
				.MapCustomGlyph("Н", (Char)121) // y
				.MapCustomGlyph("О", (Char)122) // z
				.MapCustomGlyph("П", (Char)123) // {
				.MapCustomGlyph("Р", (Char)124) // |
				.MapCustomGlyph("С", (Char)125) // }
				.MapCustomGlyph("Т", (Char)126) // ~
				.MapCustomGlyph("У", (Char)127)
				.MapCustomGlyph("Ф", (Char)128)
				.MapCustomGlyph("Х", (Char)129)
				.MapCustomGlyph("Ц", (Char)130)
				.MapCustomGlyph("Ч", (Char)131)
				.MapCustomGlyph("Ш", (Char)132)
				.MapCustomGlyph("Щ", (Char)133)
				.MapCustomGlyph("Ъ", (Char)134)
				.MapCustomGlyph("Ы", (Char)135)
				.MapCustomGlyph("Ь", (Char)136)
				.MapCustomGlyph("Э", (Char)137)
				.MapCustomGlyph("Ю", (Char)138)
				.MapCustomGlyph("Я", (Char)139)
				.MapCustomGlyph("а", (Char)140)
				.MapCustomGlyph("б", (Char)141)
				.MapCustomGlyph("в", (Char)142)
				.MapCustomGlyph("г", (Char)143)
				.MapCustomGlyph("д", (Char)144)
				.MapCustomGlyph("е", (Char)145)
				.MapCustomGlyph("ж", (Char)146)
				.MapCustomGlyph("з", (Char)147)
				.MapCustomGlyph("и", (Char)148)
				.MapCustomGlyph("й", (Char)149)
				.MapCustomGlyph("к", (Char)150)
				.MapCustomGlyph("л", (Char)151)
				.MapCustomGlyph("м", (Char)152)
				.MapCustomGlyph("н", (Char)153)
				.MapCustomGlyph("о", (Char)154)
				.MapCustomGlyph("п", (Char)155)
				.MapCustomGlyph("р", (Char)156)
				.MapCustomGlyph("с", (Char)157)
				.MapCustomGlyph("т", (Char)158)
				.MapCustomGlyph("у", (Char)159)
				.MapCustomGlyph("ф", (Char)160)
				.MapCustomGlyph("х", (Char)161) // ¡
				.MapCustomGlyph("ц", (Char)162) // ¢
				.MapCustomGlyph("ч", (Char)163) // £
				.MapCustomGlyph("ш", (Char)164) // ¤
				.MapCustomGlyph("щ", (Char)165) // ¥
				.MapCustomGlyph("ъ", (Char)166) // ¦
				.MapCustomGlyph("ы", (Char)167) // §
				.MapCustomGlyph("ь", (Char)168) // ¨
				.MapCustomGlyph("э", (Char)169) // ©
				.MapCustomGlyph("ю", (Char)170) // ª
				.MapCustomGlyph("я", (Char)171) // «
				.MapCustomGlyph("ё", (Char)172) // ¬
				.MapCustomGlyph("ђ", (Char)173)
				.MapCustomGlyph("ѓ", (Char)174) // ®
				.MapCustomGlyph("є", (Char)175) // ¯
				.MapCustomGlyph("ѕ", (Char)176) // °
				.MapCustomGlyph("і", (Char)177) // ±
				.MapCustomGlyph("ї", (Char)178) // ²
				.MapCustomGlyph("ј", (Char)179) // ³
				.MapCustomGlyph("љ", (Char)180) // ´
				.MapCustomGlyph("њ", (Char)181) // µ
				.MapCustomGlyph("ћ", (Char)182) // ¶
				.MapCustomGlyph("ќ", (Char)183) // ·
				.MapCustomGlyph("ў", (Char)184) // ¸
				.MapCustomGlyph("џ", (Char)185) // ¹
				.MapCustomGlyph("Ґ", (Char)186) // º
				.MapCustomGlyph("ґ", (Char)187) // »

				// Miscellaneous symbols: 1/4, 1/2
				.MapCustomGlyph(((Char)188).ToString(), (Char)188)    // Mapped by '¼'
				.MapCustomGlyph(((Char)189).ToString(), (Char)189)    // Mapped by '½'
				.AddResource("DivideChar", ((Char)188).ToString())
				.AddResource("MultyplyChar", ((Char)189).ToString())

				// Start message
				// -----------------------------------
				.AddResource("GameLoadingMessage1", "пожалуйста, подождите...")
				.AddResource("GameLoadingMessage2", "загрузка")
				.AddResource("HelloMessage", "CIAO!")

				// Carousel descriptions
				// -----------------------------------
				.AddResource("CarouselDescription_ABC", "\"WEE KIDS ABC WORD GAMES\"  это веселая игра в слова для детей!")
				.AddResource("CarouselDescription_Compilation1", "С \"WEE KIDS COMPILATION\" игра иногда не кончается! Желаем хорошо повеселиться!")
				.AddResource("CarouselDescription_Compilation2", "С \"WEE KIDS COMPILATION\" игра иногда не кончается! Желаем хорошо повеселиться!")
				.AddResource("CarouselDescription_Deluxe", "\"WEE KIDS DELUXE\" - большая коллекция APPS, посвящена умственному ростому детей!")
				.AddResource("CarouselDescription_DrawColor", "\"WEE KIDS DRAW&COLOR\": воспитательная игра дейсвтильно забавная!")
				.AddResource("CarouselDescription_Fun", "Тебе понравились \"STICKERS\" и \"PUZZLE\" ну попробовай \"WEE KIDS FUN\"!")
				.AddResource("CarouselDescription_Game", "Новое \"PLAYPAGES APP\"...воспитательные игры для детей!")
				.AddResource("CarouselDescription_Math", "\"WEE KIDS MATH\" - учебная игра для детей действительно забавная!")
				.AddResource("CarouselDescription_Mazes", "\"WEE KIDS MAZES\" - учебная игра супер-забавная!")
				.AddResource("CarouselDescription_Memory", "\"WEE KIDS MATCH FOR 2\" - классическая игра памяти всегда забавная!")
				.AddResource("CarouselDescription_MathPath", "\"WEE KIDS MATH PATH\": Исчисление некогда не было так забавно!")
				.AddResource("CarouselDescription_Puzzle", "\"WEE KIDS PUZZLE\" - простая и очень интересная игра!")
				.AddResource("CarouselDescription_Shapes", "\"WEE KIDS SHAPES\" - учебная игра для детей очень забавная!")
				.AddResource("CarouselDescription_Stickers", "\"WEE KIDS STICKERS\" - учебная игра всегда забавная!")
				.AddResource("CarouselDescription_Sudoku", "\"WEE KIDS SUDOKU\" - учебная игра действительно забавная!")
				.AddResource("CarouselDescription_WordSearch", "\"WEE KIDS WORDSEARCH\" учебная игра всегда забавная!")
				.AddResource("CarouselDescription_GuessWho", "\"GUESS!? WHO I AM\" - развивать навыки наблюдения, логики и скорости психических!")
				.AddResource("CarouselDescription_MonstersMixer", "\"MONSTERS MIXERS\": Сотвори твое чудовище с помощью этого творческого и забавного \"APP\"!")
				.AddResource("CarouselDescription_BuildABear", "Разблокируйте всех своих покупаемых в магазине любимых друзей \"BUILD-A-BEAR\" Friends и наблюдайте за тем, как они оживают.")

				// Common message IDs across the games
				// -----------------------------------
				.AddResource("CiaoGiochiamoInsieme", "14_RUS")
				.AddResource("CompletaConIlSimboloEsatto", "RUS_358")
				.AddResource("CompletaLaSequenza", "RUS_371")
				.AddResource("CompletaLeCaselle", "15_RUS")
				.AddResource("ContiamoInsieme", "16_RUS")
				.AddResource("MaggioreDi", "RUS_359")
				.AddResource("MinoreDi", "RUS_360")
				.AddResource("UgualeA", "RUS_361")
				.AddResource("GiochiamoConLeAddizioni", "25_RUS")
				.AddResource("GiochiamoConLeSottrazioni", "26_RUS")
				.AddResource("OrdinaINumeriDa0A20", "35_RUS")
				.AddResource("OsservaBene", "36_RUS")
				.AddResource("ProntiPartenzaVia", "41_RUS")
				.AddResource("ProvaAncora", "42_RUS")
				.AddResource("TrovaIlNumero", "36_RUS")
				.AddResource("TrovaLeCoppie", "68_RUS")
				.AddResource("Meno", "RUS_364")
				.AddResource("Piu", "RUS_363")
				.AddResource("Uguale", "RUS_367")
				.AddResource("IndovinaLaParola", "RUS_357")
				.AddResource(LK.Numeri[0], "88_RUS")
				.AddResource(LK.Numeri[1], "89_RUS")
				.AddResource(LK.Numeri[2], "90_RUS")
				.AddResource(LK.Numeri[3], "91_RUS")
				.AddResource(LK.Numeri[4], "92_RUS")
				.AddResource(LK.Numeri[5], "93_RUS")
				.AddResource(LK.Numeri[6], "94_RUS")
				.AddResource(LK.Numeri[7], "95_RUS")
				.AddResource(LK.Numeri[8], "96_RUS")
				.AddResource(LK.Numeri[9], "97_RUS")
				.AddResource(LK.Numeri[10], "98_RUS")
				.AddResource(LK.Numeri[11], "99_RUS")
				.AddResource(LK.Numeri[12], "100_RUS")
				.AddResource(LK.Numeri[13], "101_RUS")
				.AddResource(LK.Numeri[14], "102_RUS")
				.AddResource(LK.Numeri[15], "103_RUS")
				.AddResource(LK.Numeri[16], "104_RUS")
				.AddResource(LK.Numeri[17], "105_RUS")
				.AddResource(LK.Numeri[18], "106_RUS")
				.AddResource(LK.Numeri[19], "107_RUS")
				.AddResource(LK.Numeri[20], "108_RUS")
				.AddResource("Bravissimo", "9_RUS")
				.AddResource("Bravo", "10_RUS")
				.AddResource("OttimoLavoro", "38_RUS")
				.AddResource("Perfetto", "39_RUS")
				.AddResource("Sorprendente", "60_RUS")
				.AddResource("Super", "62_RUS")

				// WEEKIDS_SEQUENCE_MATH
				// ----------------------------
				.InContext("SEQUENCES.21")
					.AddResource("203_Message", "От самого низкого\nдо самого высокого")
				.InContext("SEQUENCES.22")
					.AddResource("203_Message", "От самого маленького\nдо самого большого")
				.InContext("SEQUENCES.23")
					.AddResource("203_Message", "От самого лёгкого\nдо самого тяжелого")
				.InContext("SEQUENCES.24")
					.AddResource("203_Message", "От самого короткого\nдо самого длинного")
				.InContext("SEQUENCES.25")
					.AddResource("203_Message", "От самого молодого\nдо самого старого")

				// WEEKIDS_PIANO
				// ----------------------------
				.InContext("PIANO.21")
					.AddResource("204_Notes", "ЛЯ,си,ДО,ре,МИ,ФА,соль,ЛЯ,си,ДО")
					.AddResource("204_Sequence", "последовательность:")
					.AddResource("204_SequenceCorrect", "правильный!")
					.AddResource("204_SequencePlay", "играть!")
					.AddResource("204_SequenceWrong", "неправильный!")
				.InContext("PIANO.31")
					.AddResource("204_Notes", "ЛЯ,си,ДО,ре,МИ,ФА,соль,ЛЯ,си,ДО")

				// WEEKIDS_NUMBERS010
				// ----------------------------
				.InContext("NUMBERS010.11")
					.AddResource("211_Numbers", "ноль,один,два,три,четыре,пять,шесть,семь,восемь,девять,десять")
				.InContext("NUMBERS010.12")
					.AddResource("211_Numbers", "ноль,один,два,три,четыре,пять,шесть,семь,восемь,девять,десять")
				.InContext("NUMBERS010.13")
					.AddResource("211_Numbers", "ноль,один,два,три,четыре,пять,шесть,семь,восемь,девять,десять")

				// WEEKIDS_NUMBERS020
				// ----------------------------
				.InContext("NUMBERS020.11")
					.AddResource("214_Numbers", "ноль,один,два,три,четыре,пять,шесть,семь,восемь,девять,десять,одиннадцать,двенадцать,тринадцать,четырнадцать,пятнадцать,шестнадцать,семнадцать,восемнадцать,девятнадцать,двадцать")
				.InContext("NUMBERS020.12")
					.AddResource("214_Numbers", "ноль,один,два,три,четыре,пять,шесть,семь,восемь,девять,десять,одиннадцать,двенадцать,тринадцать,четырнадцать,пятнадцать,шестнадцать,семнадцать,восемнадцать,девятнадцать,двадцать")
				.InContext("NUMBERS020.13")
					.AddResource("214_Numbers", "ноль,один,два,три,четыре,пять,шесть,семь,восемь,девять,десять,одиннадцать,двенадцать,тринадцать,четырнадцать,пятнадцать,шестнадцать,семнадцать,восемнадцать,девятнадцать,двадцать")

				// WEEKIDS_SEQUENCEABC
				// ----------------------------
				.InContext("Common")
					.AddResource("218_LettersCount", "29")
				.InContext("APE.11.1")
					.AddResource("218_LetterImage", "@(218_A)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_ananas), ананас,RUS_11",
						"@(218_arancia), апельсин,RUS_18",
						"@(218_uva)",
						"@(218_squalo), акула,RUS_289",
						"@(218_leone)",
						"@(218_automobile), автомобиль"
					})
				.InContext("APE.11.2")
					.AddResource("218_LetterImage", "@(218_Б)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_circo)",
						"@(218_bottiglia), бутылка,RUS_43",
						"@(218_farfalla), бабочка,RUS_112",
						"@(218_ballerina), балерина,RUS_28",
						"@(218_banana), банан,RUS_32",
						"@(218_palla)"
					})
				.InContext("APE.11.3")
					.AddResource("218_LetterImage", "@(218_В)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_lupo), волк,RUS_174",
						"@(218_gatto)",
						"@(218_uva), виноград,RUS_318",
						"@(218_pinguino)",
						"@(218_dottore), врач,RUS_103",
						"@(218_bicicletta), велосипед"
					})
				.InContext("APE.11.4")
					.AddResource("218_LetterImage", "@(218_Г)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_ippopotamo), гиппопотам,RUS_158",
						"@(218_pera), груша,RUS_229",
						"@(218_matita)",
						"@(218_occhio), глаз,RUS_205",
						"@(218_montagna), гора,RUS_190",
						"@(218_pomodoro)"
					})
				.InContext("APE.11.5")
					.AddResource("218_LetterImage", "@(218_Д)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_porta), дверь,RUS_249",
						"@(218_delfino), дельфин,RUS_96",
						"@(218_casa), дом,RUS_63",
						"@(218_albero)",
						"@(218_gonna)",
						"@(218_quak)"
					})
				.InContext("APE.11.6")
					.AddResource("218_LetterImage", "@(218_Е)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_procione), енот,RUS_251",
						"@(218_arancia)",
						"@(218_zebra)",
						"@(218_igloo)",
						"@(218_telefono)",
						"@(218_circo)"
					})
				.InContext("APE.11.7")
					.AddResource("218_LetterImage", "@(218_Ж)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_pancia), живот,RUS_214",
						"@(218_ballerina)",
						"@(218_giraffa), жирафа,RUS_142",
						"@(218_tavolo)",
						"@(218_donna), женщина,RUS_102",
						"@(218_giallo), жёлтый"
					})
				.InContext("APE.11.8")
					.AddResource("218_LetterImage", "@(218_З)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_gonna)",
						"@(218_zebra), зебра,RUS_332",
						"@(218_verde), зелёный,RUS_323",
						"@(218_serpente), змея,RUS_283",
						"@(218_stella), звезда, RUS_292",
						"@(218_cioccolato)"
					})
				.InContext("APE.11.9")
					.AddResource("218_LetterImage", "@(218_И)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_indiano), индеец,RUS_156",
						"@(218_igloo), иглу,RUS_154",
						"@(218_farfalla)",
						"@(218_ago), игла,RUS_4",
						"@(218_tacchino), индюк,RUS_299",
						"@(218_delfino)"
					})
				.InContext("APE.11.10")
					.AddResource("218_LetterImage", "@(218_Й)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_yogurt), йогурт,RUS_330",
						"@(218_yoga), йога,RUS_329",
						"@(218_pera)",
						"@(218_erba)",
						"@(218_automobile)",
						"@(218_ballerina)"
					})
				.InContext("APE.11.11")
					.AddResource("218_LetterImage", "@(218_К)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_automobile)",
						"@(218_gatto), кот,RUS_135",
						"@(218_koala), коала,RUS_161",
						"@(218_matita), карандаш,RUS_184",
						"@(218_gallina), курица,RUS_131",
						"@(218_occhio)"
					})
				.InContext("APE.11.12")
					.AddResource("218_LetterImage", "@(218_Л)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_leone), лев,RUS_166",
						"@(218_cane)",
						"@(218_luna), луна,RUS_173",
						"@(218_barca), лодка,RUS_34",
						"@(218_cappello)",
						"@(218_lampada), лампа"
					})
				.InContext("APE.11.13")
					.AddResource("218_LetterImage", "@(218_М)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_gelato), мороженое,RUS_136",
						"@(218_aereo)",
						"@(218_palla), мяч,RUS_213",
						"@(218_pittore)",
						"@(218_orso), медвед,RUS_211",
						"@(218_latte), молоко"
					})
				.InContext("APE.11.14")
					.AddResource("218_LetterImage", "@(218_Н)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_banana)",
						"@(218_rinoceronte), носорог,RUS_260",
						"@(218_coltello), нож,RUS_86",
						"@(218_naso), нос,RUS_194",
						"@(218_calzini), носки,RUS_50",
						"@(218_porta)"
					})
				.InContext("APE.11.15")
					.AddResource("218_LetterImage", "@(218_О)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_giraffa)",
						"@(218_asino), осёл,RUS_22",
						"@(218_pecora), овца,RUS_224",
						"@(218_re)",
						"@(218_finestra), окно,RUS_115",
						"@(218_cetriolo), огурец"
					})
				.InContext("APE.11.16")
					.AddResource("218_LetterImage", "@(218_П)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_pinguino), пингвин,RUS_238",
						"@(218_orologio)",
						"@(218_gallo), петух,RUS_132",
						"@(218_pomodoro), помидор,RUS_248",
						"@(218_stella)",
						"@(218_dito), палец"
					})
				.InContext("APE.11.17")
					.AddResource("218_LetterImage", "@(218_Р)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_pesce), рыба, RUS_232",
						"@(218_penna), ручка,RUS_225",
						"@(218_bocca), рот,RUS_41",
						"@(218_valigia)",
						"@(218_rosa), роза, RUS_264",
						"@(218_bicicletta)"
					})
				.InContext("APE.11.18")
					.AddResource("218_LetterImage", "@(218_С)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_elefante), слон,RUS_105",
						"@(218_abete)",
						"@(218_cane), собака,RUS_55",
						"@(218_tavolo), стол,RUS_302",
						"@(218_luna)",
						"@(218_aereo), самолёт,RUS_3"
					})
				.InContext("APE.11.19")
					.AddResource("218_LetterImage", "@(218_Т)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_tigre), тигр,RUS_310",
						"@(218_telefono), телефон,RUS_305",
						"@(218_erba), трава,RUS_107",
						"@(218_squalo)",
						"@(218_albero)",
						"@(218_piatto), тарелка"
					})
				.InContext("APE.11.20")
					.AddResource("218_LetterImage", "@(218_У)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_quak), утка, Empty",
						"@(218_orecchio), ухо,RUS_209",
						"@(218_baffi), усы,RUS_26",
						"@(218_rosa)",
						"@(218_angolo), угол,RUS_14",
						"@(218_lampada)"
					})
				.InContext("APE.11.21")
					.AddResource("218_LetterImage", "@(218_Ф)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_maglietta), футболка,RUS_175",
						"@(218_furgone), фургон,RUS_129",
						"@(218_fagioli), фасоль,RUS_109",
						"@(218_fantasma), фантом,RUS_111",
						"@(218_gallo)",
						"@(218_orso)"
					})
				.InContext("APE.11.22")
					.AddResource("218_LetterImage", "@(218_Х)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_hockey), хоккей,RUS_152",
						"@(218_pane), хлеб,RUS_216",
						"@(218_ananas)",
						"@(218_puzzola), хорёк,RUS_253",
						"@(218_asino)",
						"@(218_pittore), художник"
					})
				.InContext("APE.11.23")
					.AddResource("218_LetterImage", "@(218_Ц)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_cilindro), цилиндр,RUS_79",
						"@(218_cane)",
						"@(218_fiori), цветы,RUS_116",
						"@(218_circo), цирк,RUS_83",
						"@(218_re), царь,RUS_257",
						"@(218_baffi)"
					})
				.InContext("APE.11.24")
					.AddResource("218_LetterImage", "@(218_Ч)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_ballerina)",
						"@(218_valigia), чемодан,RUS_319",
						"@(218_the), чай, RUS_304",
						"@(218_orologio), часы,RUS_210",
						"@(218_ippopotamo)",
						"@(218_tazza), чашка"
					})
				.InContext("APE.11.25")
					.AddResource("218_LetterImage", "@(218_Ш)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_coltello)",
						"@(218_spinaci), шпинат,RUS_288",
						"@(218_cioccolato), шоколад,RUS_81",
						"@(218_tigre)",
						"@(218_scuola), школа,RUS_280",
						"@(218_cappello), шляпа"
					})
				.InContext("APE.11.26")
					.AddResource("218_LetterImage", "@(218_Щ)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_pancia)",
						"@(218_spazzola), щётка для волос,RUS_286",
						"@(218_verde)",
						"@(218_pomodoro)",
						"@(218_ago)",
						"@(218_lampada)"
					})
				.InContext("APE.11.27")
					.AddResource("218_LetterImage", "@(218_Э)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_elfo), эльф,RUS_106",
						"@(218_eschimese),эскимос,RUS_108",
						"@(218_finestra)",
						"@(218_dito)",
						"@(218_furgone)",
						"@(218_telefono)"
					})
				.InContext("APE.11.28")
					.AddResource("218_LetterImage", "@(218_Ю)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_gonna), юбка,RUS_146",
						"@(218_piatto)",
						"@(218_forchetta)",
						"@(218_pittore)",
						"@(218_gelato)",
						"@(218_naso)"
					})
				.InContext("APE.11.29")
					.AddResource("218_LetterImage", "@(218_Я)")
					.AddResource("218_ButtonContents", new string[] {
						"@(218_lucertola), ящерица,RUS_172",
						"@(218_uova), яйца,RUS_316",
						"@(218_giaguaro), ягуар,RUS_138",
						"@(218_mela), яблоко,RUS_186",
						"@(218_yoga)",
						"@(218_baffi)"
					})

				// WEEKIDS_RABBIT
				// ----------------------------
				.InContext("RABBIT.11")
					.AddResource("219_Words", "А,Б,В,Г,Ґ,Д,Ђ,Ѓ,Е,Ё,Є,Ж,З,Ѕ,И,І,Ї,Й,Ј,К,Л,Љ,М,Н,Њ,О,П,Р,С,Т,Ћ,Ќ,У,Ў,Ф,Х,Ц,Ч,Џ,Ш,Щ,Ъ,Ы,Ь,Э,Ю,Я")
				
				// WEEKIDS_MEMOABC
				// ----------------------------
				.InContext("MEMOABC.11")
					.AddResource("220_Words", "рыба,краб,коралл,осьминог,спасательный-круг,морской-конёк,якорь,раковина,дельфин,морская звезда")
				.InContext("MEMOABC.12")
					.AddResource("220_Words", "пчела,свинья,улитка,медведь,саранча,комар,мышь,тигр,лев,бабочка")
				.InContext("MEMOABC.13")
					.AddResource("220_Words", "велосипед,корабль,ваза,кость,башмак,диван,машина,зонтик,часы,дом")
				.InContext("MEMOABC.14")
					.AddResource("220_Words", "пицца,хот-дог,апельсин,черешня,яйцо,банан,торт,мороженое,виноград,конфета")

				// WEEKIDS_WORDSCRUMBLE
				// ----------------------------
				.InContext("WRDSCRMBL.11")
					.AddResource("221_WordsAndImages", new string[] {
						"вода, @(221_acqua), RUS_2",
						"самолёт, @(221_aereo), RUS_3",    
						"ИГЛА, @(221_ago), RUS_4",
						"деревья, @(221_alberi), RUS_5",
						"абрикос, @(221_albicocca), RUS_7",
						"качели, @(221_altalena), RUS_8",
						"студент, @(221_alunno), RUS_9",
						"больной, @(221_ammalato), RUS_10",
						"ананас, @(221_ananas), RUS_11",
						"утка, @(221_anatra), RUS_12",
						"арбуз, @(221_anguria), RUS_15",
						"пчела, @(221_ape), RUS_16",
						"лангуст, @(221_aragosta), RUS_17",
						"апельсин, @(221_arancia), RUS_18",
						"радуга, @(221_arcobaleno), RUS_19",
						"шкаф, @(221_armadio), RUS_20",
						"сердитый, @(221_arrabbiato), RUS_21",
						"осёл, @(221_asino), RUS_22",
						"сонный, @(221_assonnato), RUS_23",
						"машина, @(221_auto), RUS_24",
						"ПОЦЕЛУЙ, @(221_bacio), RUS_25",
						"УСЫ, @(221_baffi), RUS_26",
						"кит, @(221_balena), RUS_27",
						"БАЛЕРИНА, @(221_ballerina), RUS_28",
						"девочка, @(221_bambina), RUS_29",
						"ребёнок, @(221_bambino), RUS_30",
						"КУКЛА, @(221_bambola), RUS_31",
						"банан, @(221_banana), RUS_32",
						"ФЛАГ, @(221_bandiera), RUS_33",
						"лодка, @(221_barca), RUS_34",
						"белый, @(221_bianco), RUS_35",
						"стакан, @(221_bicchiere), RUS_36",
						"печенье, @(221_biscotti), RUS_38",
						"бифштекс, @(221_bistecca), RUS_39",
						"синий, @(221_blu), RUS_40",
						"рот, @(221_bocca), RUS_41",
						"лес, @(221_bosco), RUS_42",
						"бутылка, @(221_bottiglia), RUS_43",
						"рука, @(221_braccio), RUS_44",
						"гусеница, @(221_bruco), RUS_45",
						"масло, @(221_burro), RUS_46",
						"автобус, @(221_bus), RUS_47",
						"кофе, @(221_caffe), RUS_48",
						"носки, @(221_calze), RUS_49",
						"рубашка, @(221_camicia), RUS_51",
						"верблюд, @(221_cammello), RUS_52",
						"деревня, @(221_campagna), RUS_53",
						"свеча, @(221_candela), RUS_54",
						"собака, @(221_cane), RUS_55",
						"кенгуру, @(221_canguro), RUS_56",
						"волосы, @(221_capelli), RUS_57",
						"шляпа, @(221_cappello), RUS_58",
						"коза, @(221_capra), RUS_59",
						"конфеты, @(221_caramelle), RUS_61",
						"морковь, @(221_carota), RUS_62",
						"дом, @(221_casa), RUS_63",
						"водопад, @(221_cascata), RUS_64",
						"кафедра, @(221_cattedra), RUS_65",
						"рыцарь, @(221_cavaliere), RUS_66",
						"лошадь, @(221_cavallo), RUS_68",
						"круг, @(221_cerchio), RUS_70",
						"олень, @(221_cervo), RUS_71",
						"огурец, @(221_cetriolo), RUS_72",
						"улитка, @(221_chiocciola), RUS_73",
						"ГВОЗДЬ, @(221_chiodo), RUS_74",
						"ГИТАРА, @(221_chitarra), RUS_75",
						"пончики, @(221_ciambelle), RUS_76",
						"черешни, @(221_ciliegie), RUS_78",
						"цилиндр, @(221_cilindro), RUS_79",
						"ремень, @(221_cintura), RUS_80",
						"шоколад, @(221_cioccolato), RUS_81",
						"лук, @(221_cipolla), RUS_82",
						"ЦИРК, @(221_circo), RUS_83",
						"кокос, @(221_cocco), RUS_84",
						"шея, @(221_collo), RUS_85",
						"нож, @(221_coltello), RUS_86",
						"комета, @(221_stellaCometa), RUS_293",
						"кролик, @(221_coniglio), RUS_88",
						"тело, @(221_corpo), RUS_90",
						"крекер, @(221_crackers), RUS_91",
						"куб, @(221_cubo), RUS_92",
						"ложка, @(221_cucchiaio), RUS_93",
						"сердце, @(221_cuore), RUS_94",
						"дельфин, @(221_delfino), RUS_96",
						"пустыня, @(221_deserto), RUS_97",
						"динозавр, @(221_dinosauro), RUS_98",
						"диван, @(221_divano), RUS_100",
						"душ, @(221_doccia), RUS_101",
						"женщина, @(221_donna), RUS_102",
						"дракон, @(221_drago), RUS_104",
						"слон, @(221_elefante), RUS_105",
						"эльф, @(221_elfo), RUS_106",
						"трава, @(221_erba), RUS_107",
						"фасоли, @(221_fagioli), RUS_109",
						"семья, @(221_famiglia), RUS_110",
						"бабочка, @(221_farfalla), RUS_112",
						"фея, @(221_fata), RUS_113",
						"счастливый, @(221_felice), RUS_114",
						"окно, @(221_finestra), RUS_115",
						"цветы, @(221_fiori), RUS_116",
						"СВИСТОК, @(221_fischietto), RUS_117",
						"река, @(221_fiume), RUS_118",
						"тюлень, @(221_foca), RUS_119",
						"ЛИСТ, @(221_foglia), RUS_120",
						"ножницы, @(221_forbici), RUS_121",
						"вилка, @(221_forchetta), RUS_122",
						"ЛЕС, @(221_foresta), RUS_123",
						"сыр, @(221_formaggio), RUS_124",
						"муравей, @(221_formica), RUS_125",
						"клубника, @(221_fragola), RUS_126",
						"гриб, @(221_fungo), RUS_127",
						"ОГОНЬ, @(221_fuoco), RUS_128",
						"фургон, @(221_furgone), RUS_129",
						"чайка, @(221_gabbiano), RUS_130",
						"курица, @(221_gallina), RUS_131",
						"петух, @(221_gallo), RUS_132",
						"нога, @(221_gamba), RUS_133",
						"креветка, @(221_gamberetto), RUS_134",
						"кот, @(221_gatto), RUS_135",
						"куртка, @(221_giaccone), RUS_137",
						"ягуар, @(221_giaguaro), RUS_138",
						"жёлтый, @(221_giallo), RUS_139",
						"сад, @(221_giardino), RUS_140",
						"колено, @(221_ginocchio), RUS_141",
						"жирафа, @(221_giraffa), RUS_142",
						"джунгли, @(221_giungla), RUS_143",
						"гном, @(221_gnomo), RUS_144",
						"ластик, @(221_gomma), RUS_145",
						"юбка, @(221_gonna), RUS_146",
						"горилла, @(221_gorilla), RUS_147",
						"краб, @(221_granchio), RUS_148",
						"серый, @(221_grigio), RUS_149",
						"перчатки, @(221_guanti), RUS_150",
						"сова, @(221_gufo), RUS_151",
						"ВОРОНКА, @(221_imbuto), RUS_155",
						"салат, @(221_insalata), RUS_157",
						"остров, @(221_isola), RUS_159",
						"киви, @(221_kiwi), RUS_160",
						"коала, @(221_koala), RUS_161",
						"озеро, @(221_lago), RUS_162",
						"ЛАМПА, @(221_lampada), RUS_163",
						"малины, @(221_lamponi), RUS_164",
						"молоко, @(221_latte), RUS_165",
						"лев, @(221_leone), RUS_166",
						"заяц, @(221_lepre), RUS_167",
						"кровать, @(221_letto), RUS_168",
						"книга, @(221_libro), RUS_169",
						"лимонад, @(221_limonata), RUS_170",
						"лимон, @(221_limone), RUS_171",
						"ящерица, @(221_lucertola), RUS_172",
						"луна, @(221_luna), RUS_173",
						"волк, @(221_lupo), RUS_174",
						"футболка, @(221_maglietta), RUS_175",
						"свитер, @(221_maglione), RUS_176",
						"маг, @(221_mago), RUS_177",
						"свинья, @(221_maiale), RUS_178",
						"манго, @(221_mango), RUS_179",
						"рука, @(221_mano), RUS_180",
						"море, @(221_mare), RUS_181",
						"варенье, @(221_marmellata), RUS_182",
						"сурок, @(221_marmotta), RUS_183",
						"карандаш, @(221_matita), RUS_184",
						"медуза, @(221_medusa), RUS_185",
						"яблоко, @(221_mela), RUS_186",
						"полочка, @(221_mensola), RUS_187",
						"МЁД, @(221_miele), RUS_188",
						"черники, @(221_mirtilli), RUS_189",
						"гора, @(221_montagna), RUS_190",
						"ежевики, @(221_more), RUS_191",
						"корова, @(221_mucca), RUS_192",
						"кексы, @(221_muffins), RUS_193",
						"нос, @(221_naso), RUS_194",
						"корабль, @(221_nave), RUS_195",
						"туман, @(221_nebbia), RUS_196",
						"чёрный, @(221_nero), RUS_197",
						"снег, @(221_neve), RUS_198",
						"ГНЕЗДО, @(221_nido), RUS_199",
						"ГРЕЦКИЙ ОРЕХ, @(221_noce), RUS_200",
						"УЗЕЛ, @(221_nodo), RUS_201",
						"облако, @(221_nuvola), RUS_202",
						"гусь, @(221_oca), RUS_203",
						"глаза, @(221_occhi), RUS_204",
						"масло, @(221_olio), RUS_206",
						"ЗОНТИК, @(221_ombrello), RUS_207",
						"уши, @(221_orecchie), RUS_208",
						"часы, @(221_orologio), RUS_210",
						"медведь, @(221_orso), RUS_211",
						"КЛОУН, @(221_pagliaccio), RUS_212",
						"мяч, @(221_palla), RUS_213",
						"живот, @(221_pancia), RUS_214",
						"панда, @(221_panda), RUS_215",
						"хлеб, @(221_pane), RUS_216",
						"пекарня, @(221_panetteria), RUS_217",
						"початок, @(221_pannocchia), RUS_218",
						"брюки, @(221_pantaloni), RUS_219",
						"попугай, @(221_pappagallo), RUS_220",
						"парк, @(221_parco), RUS_221",
						"картофель, @(221_patata), RUS_222",
						"павлин, @(221_pavone), RUS_223",
						"овца, @(221_pecora), RUS_224",
						"ручка, @(221_penna), RUS_225",
						"кастрюля, @(221_pentola), RUS_226",
						"перец, @(221_pepe), RUS_227",
						"перец, @(221_peperoni), RUS_228",
						"груша, @(221_pera), RUS_229",
						"персик, @(221_pesca), RUS_230",
						"рыба, @(221_pesceAnimale), RUS_232",
						"расчёска, @(221_pettine), RUS_233",
						"планеты, @(221_pianeti), RUS_234",
						"тарелка, @(221_piatto), RUS_235",
						"нога, @(221_piede), RUS_236",
						"пижама, @(221_pigiama), RUS_237",
						"пингвин, @(221_pinguino), RUS_238",
						"дождь, @(221_pioggia), RUS_239",
						"пирамида, @(221_piramide), RUS_240",
						"горох, @(221_piselli), RUS_241",
						"ХУДОЖНИК, @(221_pittore), RUS_242",
						"осьминог, @(221_polipo), RUS_244",
						"курица, @(221_pollo), RUS_245",
						"полюс, @(221_polo), RUS_246",
						"КРЕСЛО, @(221_poltrona), RUS_247",
						"помидор, @(221_pomodoro), RUS_248",
						"дверь, @(221_porta), RUS_249",
						"князь, @(221_principe), RUS_250",
						"енот, @(221_procione), RUS_251",
						"слива, @(221_prugna), RUS_252",
						"хорёк, @(221_puzzola), RUS_253",
						"тетрадь, @(221_quaderno), RUS_254",
						"квадрат, @(221_quadrato), RUS_255",
						"лягушка, @(221_rana), RUS_256",
						"царь, @(221_re), RUS_257",
						"королева, @(221_regina), RUS_258",
						"линейка, @(221_righello), RUS_259",
						"носорог, @(221_rinoceronte), RUS_260",
						"рис, @(221_riso), RUS_261",
						"ромб, @(221_rombo), RUS_262",
						"роза, @(221_rosaFiore), RUS_264",
						"розовый, @(221_rosaColore), RUS_263",
						"красный, @(221_rosso), RUS_265",
						"КОЛЕСО, @(221_ruota), RUS_266",
						"соль, @(221_sale), RUS_267",
						"мыло, @(221_sapone), RUS_269",
						"саванна, @(221_savana), RUS_270",
						"туфли, @(221_scarpe), RUS_271",
						"СКЕЛЕТ, @(221_scheletro), RUS_272",
						"спина, @(221_schiena), RUS_273",
						"шарф, @(221_sciarpa), RUS_274",
						"обезьяна, @(221_scimmia), RUS_275",
						"жёлоб, @(221_scivolo), RUS_276",
						"тарелка, @(221_scodella), RUS_277",
						"белка, @(221_scoiattolo), RUS_278",
						"метла, @(221_scopa), RUS_279",
						"школа, @(221_scuola), RUS_280",
						"стул, @(221_sedia), RUS_281",
						"СВЕТОФОР, @(221_semaforo), RUS_282",
						"змея, @(221_serpente), RUS_283",
						"солнце, @(221_sole), RUS_284",
						"космос, @(221_spazio), RUS_285",
						"пляж, @(221_spiaggia), RUS_287",
						"шпинат, @(221_spinaci), RUS_288",
						"акула, @(221_squalo), RUS_289",
						"пруд, @(221_stagno), RUS_290",
						"усталый, @(221_stanco), RUS_291",
						"звезды, @(221_stelle), RUS_295",
						"ботинки, @(221_stivali), RUS_296",
						"ведьма, @(221_strega), RUS_297",
						"сок, @(221_succo), RUS_298",
						"БАРАБАН, @(221_tamburo), RUS_300",
						"черепаха, @(221_tartaruga), RUS_301",
						"стол, @(221_tavolo), RUS_302",
						"чашка, @(221_tazza), RUS_303",
						"телефон, @(221_telefono), RUS_305",
						"гроза, @(221_temporale), RUS_306",
						"земля, @(221_terra), RUS_307",
						"голова, @(221_testa), RUS_308",
						"крыша, @(221_tetto), RUS_309",
						"тигр, @(221_tigre), RUS_310",
						"мышь, @(221_topo), RUS_311",
						"поезд, @(221_treno), RUS_313",
						"ТРУБА, @(221_tromba), RUS_314",
						"мужчина, @(221_uomo), RUS_315",
						"яйца, @(221_uova), RUS_316",
						"виноград, @(221_uva), RUS_318",
						"чемодан, @(221_valigia), RUS_319",
						"ванна, @(221_vasca), RUS_320",
						"ветер, @(221_vento), RUS_322",
						"платье, @(221_vestitoDonna), RUS_324",
						"фиолетовый, @(221_viola), RUS_325",
						"СКРИПКА, @(221_violino), RUS_326",
						"петушок, @(221_vongola), RUS_327",
						"ВУЛКАН, @(221_vulcano), RUS_328",
						"комар, @(221_zanzara), RUS_331",
						"зебра, @(221_zebra), RUS_332",
						"САХАР, @(221_zucchero), RUS_334"
					})

				// WEEKIDS_WORDSEARCH1/WEEKIDS_WORDSEARCH2
				// ----------------------------
				.InContext("WRDSRCH.11")
					.AddResource("222_Words", "КРЕМ,БУМАГА,ЗАКАТ,РЕМЕНЬ,РОБОТ,ПЯТЬ,ПРАВО,УТКА,ЛАСТИК,ДЕНЬ,СВЕЧА,ГОДЫ")
					.AddResource("222_Matrix", "Б,Л,А,С,Т,И,К,У,У,А,З,А,К,А,Т,Т,М,П,С,Д,В,Р,А,К,А,Я,В,Е,В,О,Е,А,Г,Т,Е,Н,О,Б,К,М,А,Ь,Ч,Ь,Г,О,Д,Ы,П,Р,А,В,О,Т,Н,О,Р,Е,М,Е,Н,Ь,К,Р")
				.InContext("WRDSRCH.12")
					.AddResource("222_Words", "УГОЛ,ХВОСТ,МЕЛОЧИ,ГОРА,НИЧЕГО,ДЕВЯТЬ,ГРУША,ПИЖАМА,СЛОВО,ЕНОТ,ПЧЕЛА,РАДУГА")
					.AddResource("222_Matrix", "Н,Е,Н,О,Т,Р,Р,Т,И,Х,П,И,Ж,А,М,А,Ч,В,Ч,С,Г,Д,Е,В,Е,О,Е,В,Р,У,Л,С,Г,С,Л,К,У,Г,О,Л,О,Т,А,Е,Ш,А,Ч,О,А,Г,О,Р,А,И,И,В,А,Д,Е,В,Я,Т,Ь,О")
				.InContext("WRDSRCH.13")
					.AddResource("222_Words", "ВОЗДУХ,ШКАФ,САМОЛЁТ,АВГУСТ,ОСЁЛ,КАЧЕЛИ,ПЕЧЕНЬЕ,СИНИЙ,РОТ,КАМИН,КИНО,СОБАКА")
					.AddResource("222_Matrix", "С,О,Б,А,К,А,С,Р,А,П,Е,Ч,Е,Н,Ь,Е,М,Ш,А,В,Г,У,С,Т,О,К,Н,В,Л,О,О,К,Л,А,Е,Ё,Н,Р,Т,А,Ё,Ф,С,И,Н,И,Й,М,Т,О,К,А,Ч,Е,Л,И,В,О,З,Д,У,Х,О,Н")
				.InContext("WRDSRCH.14")
					.AddResource("222_Words", "ВОДА,РАССВЕТ,РУКА,ГУСЕНИЦА,ЛУК,КРОЛИК,СЕРДЦЕ,ДЕЛЬФИН,ПРАВО,ДЕСЯТЬ,ЛОЖКА,МАШИНА")
					.AddResource("222_Matrix", "М,П,Р,А,В,О,Е,С,А,Д,Е,Л,Ь,Ф,И,Н,Ш,В,С,Е,Р,Д,Ц,Е,И,О,Л,О,Ж,К,А,Р,Н,Д,Е,С,Я,Т,Ь,У,А,А,К,Р,О,Л,И,К,Г,У,С,Е,Н,И,Ц,А,Л,Р,А,С,С,В,Е,Т")
				.InContext("WRDSRCH.15")
					.AddResource("222_Words", "ДЕРЕВЬЯ,АБРИКОС,СТУДЕНТ,КРУГ,ОЛЕНЬ,ШЛЯПА,КОЗА,КОНФЕТЫ,КИТ,БАНАН,СТАКАН,НОСКИ")
					.AddResource("222_Matrix", "К,О,Н,Ф,Е,Т,Ы,И,А,Ш,К,Р,У,Г,К,Д,Б,Л,О,Б,О,С,У,Е,Р,Я,З,А,О,Т,Х,Р,И,П,А,Н,Т,А,К,Е,К,А,С,А,Х,К,И,В,О,Л,Е,Н,Ь,А,Т,Ь,С,Т,У,Д,Е,Н,Т,Я")
				.InContext("WRDSRCH.16")
					.AddResource("222_Words", "АПРЕЛЬ,МАСЛО,АВТОБУС,ЗАВТРАК,КАНАТ,ТЕЛО,КУБ,БРЮКИ,МИР,ОТЕЦ,МЯЧ,СМЕХ")
					.AddResource("222_Matrix", "А,В,Т,О,Б,У,С,Р,Т,К,А,П,Р,Е,Л,Ь,Е,А,Т,Б,Р,Ю,К,И,Л,Н,М,А,С,Л,О,О,О,А,М,Р,В,Е,К,Т,Х,Т,И,Я,Т,Р,У,Е,С,М,Е,Х,Ч,С,Б,Ц,Е,З,А,В,Т,Р,А,К")
				.InContext("WRDSRCH.17")
					.AddResource("222_Words", "ЛОДКА,ХОРОШО,БЕЛЫЙ,ПЕСНЯ,МОРКОВЬ,СТО,ГВОЗДИ,НОЖ,КОМЕТА,ПЛАВКИ,КРЕКЕР,РИС")
					.AddResource("222_Matrix", "С,Г,В,О,З,Д,И,Р,Б,Т,М,М,К,Л,А,И,Е,П,О,Х,О,О,Р,С,Л,Л,Р,О,М,Д,П,Т,Ы,А,К,Р,Е,К,Е,Р,Й,В,О,О,Т,А,С,Н,К,К,В,Ш,А,Р,Н,О,А,И,Ь,О,Е,Р,Я,Ж")
				.InContext("WRDSRCH.18")
					.AddResource("222_Words", "ГОД,ВНУТРИ,ПУСТЫНЯ,ДИВАН,ВРАЧ,СЛОН,ЭЛЬФ,КУСОК,СКАЗКА,ДОЧЬ,СТУЛ,ЖЁЛОБ")
					.AddResource("222_Matrix", "В,Р,А,Ч,Н,С,К,Р,С,П,А,О,Д,Т,У,Е,С,У,Л,Э,И,У,С,Д,К,С,О,Л,В,Л,О,О,А,Т,Р,Ь,А,Г,К,Ч,З,Ы,Т,Ф,Н,Х,О,Ь,К,Н,Ж,Ё,Л,О,Б,Д,А,Я,В,Н,У,Т,Р,И")
				.InContext("WRDSRCH.19")
					.AddResource("222_Words", "ТРАВА,ДВЕСТИ,АПТЕКА,ФЕЯ,БРАТ,ТОРМОЗ,ДРАКОН,ДВА,ФАСОЛИ,СЕМЬЯ,РОМБ,ШАРФ")
					.AddResource("222_Matrix", "Ф,А,С,О,Л,И,С,Я,А,П,Т,Е,К,А,Е,К,С,Ш,А,Р,Ф,Ф,Т,А,М,К,Д,Р,А,К,О,Н,С,Е,М,Ь,Я,В,М,Б,Д,В,Е,С,Т,И,А,Р,В,Т,О,Р,М,О,З,А,А,К,В,Р,О,М,Б,Т")
				.InContext("WRDSRCH.1A")
					.AddResource("222_Words", "БАСНЯ,ФЕВРАЛЬ,ВИЛКА,СЫР,ГРИБ,ОГОНЬ,ДВЕРЬ,ОБЕД,КНЯЗЬ,СОРОК,БЕЛКА,МЕТЛА")
					.AddResource("222_Matrix", "Ф,Е,В,Р,А,Л,Ь,Я,С,Ы,Р,К,Ь,А,Н,С,М,О,Л,Н,С,С,Д,О,Е,Е,О,Т,А,О,В,Р,Б,Г,Т,Б,С,Б,Е,О,О,Р,Е,Л,А,Е,Р,К,В,И,Л,К,А,Д,Ь,Т,Е,Б,К,Н,Я,З,Ь,Х")
				.InContext("WRDSRCH.1B")
					.AddResource("222_Words", "СЫН,ОКНО,ЦВЕТЫ,РЕКА,ТЮЛЕНЬ,ХЛЕБ,ГОРОХ,ПЫЛЬ,РУЧКА,ВЕЧЕР,ЗМЕЯ,СЕМЬ")
					.AddResource("222_Matrix", "Т,Х,Р,Г,О,Р,О,Х,Ю,Л,У,П,Ы,Л,Ь,Х,Л,Е,Ч,О,К,Н,О,С,Е,Б,К,Ц,Х,А,В,А,Н,С,А,В,К,З,Е,Х,Ь,Е,Т,Е,О,М,Ч,С,А,М,Р,Т,Х,Е,Е,Ы,А,Ь,Е,Ы,В,Я,Р,Н")
				.InContext("WRDSRCH.1C")
					.AddResource("222_Words", "ПАРК,РЫБА,НОГА,ДОЖДЬ,РОЗА,ПЕСОК,СОЛЬ,ПРЫЖОК,МЫЛО,СУП,ВЕТЕР,ЛИСА")
					.AddResource("222_Matrix", "П,І,П,Н,О,Г,А,С,Е,У,П,А,Р,К,В,Ѕ,С,Л,А,Р,Х,Р,Е,Н,О,И,М,Ы,Л,О,Ј,Ј,К,С,Н,Б,Н,З,Е,С,В,А,У,А,К,А,Р,О,Х,П,Р,Ы,Ж,О,К,Л,А,Д,О,Ж,Д,Ь,Е,Ь")
				.InContext("WRDSRCH.1D")
					.AddResource("222_Words", "СЛЕЗЫ,ОЗЕРО,СВЕТ,КУСТ,ЯНВАРЬ,СОВА,СВИТЕР,БАНК,ОБЛАКО,ИГРОК,ИЮНЬ,МОТОК")
					.AddResource("222_Matrix", "М,Я,Н,В,А,Р,Ь,Р,О,Е,С,С,Л,Е,З,Ы,Т,С,О,В,А,К,Ь,Б,О,И,Б,А,И,Н,С,А,К,Г,Л,К,Ю,Т,В,Н,Т,Р,А,И,Y,В,Е,К,Х,О,К,У,С,Т,Т,Р,Р,К,О,З,Е,Р,О,Р")
				.InContext("WRDSRCH.1E")
					.AddResource("222_Words", "СВИНЬЯ,КОФЕ,ТЕПЛО,МУЗЫКА,УШИ,ШПАГА,ПЛЯЖ,АКУЛА,СОК,КУРИЦА,ИЮЛЬ,ЗАЯЦ")
					.AddResource("222_Matrix", "Ш,П,А,Г,А,С,Р,Е,М,Л,С,В,И,Н,Ь,Я,Т,Я,О,К,О,Ф,Е,Х,Е,Ж,К,У,Р,И,Ц,А,П,Н,В,Ш,Н,Е,И,К,Л,Y,Y,И,С,Т,Ю,У,О,З,А,Я,Ц,О,Л,Л,М,У,З,Ы,К,А,Ь,А")
				.InContext("WRDSRCH.1F")
					.AddResource("222_Words", "ЛЕС,ЛОШАДЬ,УЖИН,ЛИМОН,СТРАХ,ПАВЛИН,ОВЦА,ДЯДЯ,МЫШЬ,МАЙ,ЧАШКА,ЯЙЦА")
					.AddResource("222_Matrix", "Ч,А,Ш,К,А,С,К,Л,П,А,В,Л,И,Н,Я,О,Н,Е,О,О,О,Д,В,Ш,М,А,Й,М,Я,С,А,А,Ы,М,И,Д,Й,Т,М,Д,Ш,Л,Н,Н,Ц,Р,Л,Ь,Ь,О,В,Ц,А,А,Е,Х,У,Ж,И,Н,А,Х,С,К")
				.InContext("WRDSRCH.1G")
					.AddResource("222_Words", "РУКА,МОРЕ,ВАРЕНЬЕ,СУРОК,ЖИВОТ,СЕРЬГИ,ЧАСЫ,КРАБ,САЛАТ,ОДИН,ПАРУС,МЁД")
					.AddResource("222_Matrix", "В,С,У,Р,О,К,Е,Р,П,А,Ч,А,С,Ы,Н,У,А,Л,Р,Y,Y,С,К,К,Р,А,А,Е,Т,Е,Р,А,У,Т,Р,О,Н,Р,А,К,С,О,В,Д,А,Ь,Б,М,М,И,О,И,Н,Г,Е,Ё,Ж,Е,Х,Н,А,И,Т,Д")
				.InContext("WRDSRCH.1H")
					.AddResource("222_Words", "ШОРТЫ,ФУРГОН,ЛЕВ,КЕКСЫ,НОЧЬ,ГЛАЗА,ТРУБКА,ШПАГА,СТОЛ,ГУСЬ,ОПЕРА,МЯСО")
					.AddResource("222_Matrix", "М,Н,Ш,П,А,Г,А,С,Ф,Ш,О,Р,Т,Ы,Р,А,У,В,М,Ч,А,Н,К,А,Р,Х,Я,М,Ь,Б,Р,К,Г,У,С,Ь,У,Е,О,Е,О,Y,О,Р,П,Х,Л,К,Н,С,Т,О,Л,С,Е,С,Г,Л,А,З,А,М,В,Ы")
				.InContext("WRDSRCH.1I")
					.AddResource("222_Words", "ОБУВЬ,КОРОБКА,СПИНА,ЦАРЬ,КОЛЕСО,ШКОЛА,ШЕСТЬ,ПЕТУХ,НОГА,ОСТРОВ,ТОРТ,ТРИ")
					.AddResource("222_Matrix", "С,П,И,Н,А,О,Р,Ш,Н,К,М,А,О,Т,Ц,Е,К,О,Л,Е,С,О,А,С,П,Р,Г,Е,Т,О,Р,Т,Е,О,О,А,Р,А,Ь,Ь,Т,Б,Ш,К,О,Л,А,Т,У,К,Р,В,В,Т,Р,И,Х,А,О,Б,У,В,Ь,С")
				.InContext("WRDSRCH.1J")
					.AddResource("222_Words", "ВОЛЯ,ЛОБ,ТКАНЬ,ПТИЦА,ПЕСОК,КЛАД,ЧАЙ,ТИГР,УТРО,ЛУНА,СВЕТ,ДОРОГА")
					.AddResource("222_Matrix", "Т,К,А,Н,Ь,Р,М,Н,К,Л,А,Д,Г,О,Р,П,П,С,У,И,Д,Х,С,Е,Т,В,Т,Т,О,Е,А,С,И,Е,Y,А,Р,В,Ч,О,Ц,Т,Н,О,О,О,А,К,А,У,М,М,Г,Л,Й,Х,Л,О,Б,А,А,Я,Е,Х")
				.InContext("WRDSRCH.1K")
					.AddResource("222_Words", "ПИЩА,ШЕЯ,МЕДВЕДЬ,ЛЮДИ,ПЛОХО,ГРОЗА,ЗЕМЛЯ,ПОЕЗД,СНЕГ,ЖЕСТ,ГОРБ,КОНУС")
					.AddResource("222_Matrix", "Л,Ю,Д,И,Г,О,Р,Б,З,Е,М,Л,Я,К,Р,С,Г,С,П,Л,О,Х,О,Н,Р,Ш,Н,П,О,Е,З,Д,О,Е,Ж,Е,С,Т,А,П,З,Я,М,Y,Г,В,Х,И,А,С,К,О,Н,У,С,Щ,М,Е,Д,В,Е,Д,Ь,А")
				.InContext("WRDSRCH.1L")
					.AddResource("222_Words", "МУРАВЕЙ,КОТ,СОНЯ,МОРЕ,ГЕНИЙ,ВОЛК,ПЯТНО,МУЗЕЙ,МЕЧТА,НОЛЬ,ТЁТЯ,МАРТ")
					.AddResource("222_Matrix", "С,Н,М,Е,Ч,Т,А,Е,О,Р,О,П,Я,Т,Н,О,Н,А,Р,Л,С,С,Т,Х,Я,М,Е,Т,Ь,О,К,М,М,У,Р,А,В,Е,Й,В,К,А,М,У,З,Е,Й,О,М,О,Г,Е,Н,И,Й,Л,Н,К,Т,Ё,Т,Я,М,К")
				.InContext("WRDSRCH.1M")
					.AddResource("222_Words", "ПАНДА,ПЕРЕЦ,СМЕХ,ХОРЁК,ПЯТЬСОТ,МАГ,НОС,ГНОМ,СОН,ТУМАН,СЛЕВА,ЮБКА")
					.AddResource("222_Matrix", "П,С,М,Е,Х,К,С,М,А,М,В,П,Ё,С,Р,Ю,Н,Х,А,Р,Е,А,С,Б,Д,Н,О,Г,Х,Р,Л,К,А,Х,С,Н,Н,Е,Е,А,С,О,Н,О,А,Т,В,Ц,Н,Т,У,М,А,Н,А,М,К,П,Я,Т,Ь,С,О,Т")
				.InContext("WRDSRCH.1N")
					.AddResource("222_Words", "КОРОВА,ПРУД,СЕСТРА,САД,СЕЙЧАС,ДУШ,ЮБКА,ВОСЕМЬ,НОТА,ВНИЗ,КОМАР,ИГРОК")
					.AddResource("222_Matrix", "В,Д,П,Р,У,Д,Т,В,N,Н,У,С,Е,А,С,О,К,С,И,Ш,А,Т,Е,С,О,Е,Н,З,И,Д,С,Е,Р,Й,О,А,Г,Т,Т,М,О,Ч,Т,Н,Р,Х,Р,Ь,В,А,А,К,О,М,А,Р,А,С,Ю,Б,К,А,Р,Х")
				.InContext("WRDSRCH.1O")
					.AddResource("222_Words", "ПРИКАЗ,ВЕДЬМА,ПЕЧЬ,ДЯДЯ,ВАННА,СУДНО,МИР,КНИГА,ДОМ,МАТЬ,СРЕДА,ГОД")
					.AddResource("222_Matrix", "С,У,Д,Н,О,О,С,Т,А,О,В,Е,Д,Ь,М,А,Г,П,Р,И,К,А,З,Т,К,В,Н,К,Н,И,Г,А,П,Е,А,Д,О,М,Д,М,Е,Е,М,Н,Я,Х,О,А,Ч,М,И,Н,Н,Д,М,Т,Ь,С,Р,Е,Д,А,Я,Ь")

				// WEEKIDS_CRUCI1/WEEKIDS_CRUCI2
				// ----------------------------
				.InContext("CRUCI.11")
					.AddResource("223_Words", "БОЛЬНОЙ,АНАНАС,ОРАНЖЕВЫЙ,ФУРГОН,ЧАЙКА,КУРИЦА,САД,КОЛЕНО,ИГРОК,ИЮНЬ,НОТА,ОПЕРА")
					.AddResource("223_Matrix", new string[] {
						"0000000000Б0",
						"К000000000О0",
						"У0Ф0000000Л0",
						"Р0У0000000Ь0",
						"ИГРОК0КОЛЕНО",
						"Ц0Г0000П00О0",
						"А0ОРАНЖЕВЫЙ0",
						"00Н0Н00Р0000",
						"0И0ЧАЙКА0000",
						"0Ю00Н0000000",
						"0НОТА0000000",
						"0Ь00САД00000"
					})
				.InContext("CRUCI.12")
					.AddResource("223_Words", "ПОЛОЧКА,СРЕДА,МЁД,СВИНЬЯ,ПЛОХО,МАЙ,МЕДУЗА,ЯБЛОКО,ТЫСЯЧА,МИНУТЫ,ГУСЬ,ШПАГА")
					.AddResource("223_Matrix", new string[] {
						"000000000Ш00",
						"000000000П00",
						"000ПОЛОЧКА00",
						"000000000Г00",
						"00000Т00МАЙ0",
						"00000Ы00И000",
						"ГУСЬ0СВИНЬЯ0",
						"00Р00Я00У0Б0",
						"00Е00Ч00Т0Л0",
						"МЕДУЗА00Ы0О0",
						"Ё0А0000000К0",
						"Д00000ПЛОХО0"
					})
				.InContext("CRUCI.13")
					.AddResource("223_Words", "СЕРДИТЫЙ,ПОЛОТЕНЦЕ,ПЕТУХ,НОГА,ГЕНИЙ,РОДИТЕЛИ,ЧЕТВЕРГ,ЖИРАФА,ГНОМ,СЕРЫЙ,ОСТРОВ,МОЛОКО")
					.AddResource("223_Matrix", new string[] {
						"СЕРЫЙ0ПЕТУХ0",
						"Е00000О00000",
						"РОДИТЕЛИ0000",
						"Д00000О00000",
						"И000ОСТРОВ00",
						"Т00000Е00000",
						"Ы000ГЕНИЙ00Ж",
						"Й00000Ц0000И",
						"00ЧЕТВЕРГ00Р",
						"00000000НОГА",
						"000МОЛОКО00Ф",
						"00000000М00А"
					})
				.InContext("CRUCI.14")
					.AddResource("223_Words", "АПЕЛЬСИН,ВЕЛОСИПЕД,ВОЛОСЫ,БРАСЛЕТ,ПЯТЬСОТ,СЛЕЗЫ,ОЗЕРО,СВЕТ,ЯЩЕРИЦА,ИЮЛЬ,ЛУНА,УТРО")
					.AddResource("223_Matrix", new string[] {
						"ЯЩЕРИЦА00000",
						"0000Ю0000000",
						"00ВЕЛОСИПЕД0",
						"0000Ь000Я000",
						"0О000СВЕТ000",
						"0З000Л00Ь000",
						"0Е0АПЕЛЬСИН0",
						"0Р000З00О000",
						"ВОЛОСЫ0УТРО0",
						"00У000000000",
						"00Н000000000",
						"БРАСЛЕТ00000"
					})
				.InContext("CRUCI.15")
					.AddResource("223_Words", "ДЕВОЧКА,БИБЛИОТЕКА,РЫЦАРЬ,БУТЫЛКА,КУСТ,ЯНВАРЬ,ЛЮДИ,ЖЕСТ,ГОРБ,МОТОК,ЧЁРНЫЙ,СНЕГ")
					.AddResource("223_Matrix", new string[] {
						"000000000Ж00",
						"00БИБЛИОТЕКА",
						"00У000000С00",
						"МОТОК0КУСТ00",
						"00Ы00000Н0Ч0",
						"00ЛЮДИ00Е0Ё0",
						"00К0Е0Р0ГОРБ",
						"00А0В0Ы000Н0",
						"0000О0Ц000Ы0",
						"0000Ч0А000Й0",
						"0000К0Р00000",
						"0ЯНВАРЬ00000"
					})
				.InContext("CRUCI.16")
					.AddResource("223_Words", "РЕБЁНОК,ЮБКА,ГОРИЛЛА,ПЕРЧАТКИ,СОВА,СВИТЕР,МАГ,НОС,КОРАБЛЬ,ТУМАН,СЛЕВА,МЕЧТА")
					.AddResource("223_Matrix", new string[] {
						"0К0000000000",
						"0О0СВИТЕР000",
						"0Р0О00У00000",
						"0А0В00МАГ0Р0",
						"ЮБКА00А0О0Е0",
						"0Л0000Н0Р0Б0",
						"0Ь000000И0Ё0",
						"000НОС00Л0Н0",
						"00000Л00Л0О0",
						"0000ПЕРЧАТКИ",
						"00000В000000",
						"0МЕЧТА000000"
					})
				.InContext("CRUCI.17")
					.AddResource("223_Words", "ДЕРЕВНЯ,РУБАШКА,ВОДОПАД,СПАСИБО,ЗАЯЦ,КРОВАТЬ,КНИГА,ЛИМОНАД,ВОЛК,ПЯТНО,МУЗЕЙ,СОН")
					.AddResource("223_Matrix", new string[] {
						"0000В00000В0",
						"ПЯТНО000К0О0",
						"0000ЛИМОНАД0",
						"00Д0К000И0О0",
						"00Е00000Г0П0",
						"00РУБАШКА0А0",
						"00Е0000Р00Д0",
						"М0В0000О0000",
						"У0Н0000В0000",
						"ЗАЯЦ0СПАСИБО",
						"Е0000О0Т0000",
						"Й0000Н0Ь0000"
					})

				// WEEKIDS_GUESS
				// ----------------------------
				.InContext("GUESS.11")
					.AddResource("224_Keys", "А,Б,В,Г,Д,Е,Ё,Ж,З,И,Й,К,Л,М,Н,О,П,Р,С,Т,У,Ф,Х,Ц,Ч,Ш,Щ,Ь,Ы,Э,Ю,Я")
					.AddResource("224_Words", "ВОДА,RUS_2,САМОЛЁТ,RUS_3,ИГЛА,RUS_4,ДЕРЕВЬЯ,RUS_5,АБРИКОС,RUS_7,КАЧЕЛИ,RUS_8,БОЛЬНОЙ,RUS_10,АНАНАС,RUS_11,УТКА,RUS_12,АРБУЗ,RUS_15,ПЧЕЛА,RUS_16,ЛАНГУСТ,RUS_17,АПЕЛЬСИН,RUS_18,РАДУГА,RUS_19,ШКАФ,RUS_20,СЕРДИТЫЙ,RUS_21,ОСЁЛ,RUS_22,СОННЫЙ,RUS_23,МАШИНА,RUS_24,ПОЦЕЛУЙ,RUS_25,УСЫ,RUS_26,КИТ,RUS_27,БАЛЕРИНА,RUS_28,ДЕВОЧКА,RUS_29,РЕБЁНОК,RUS_30,КУКЛА,RUS_31,БАНАН,RUS_32,ФЛАГ,RUS_33,ЛОДКА,RUS_34,БЕЛЫЙ,RUS_35,СТАКАН,RUS_36,ПЕЧЕНЬЕ,RUS_38,БИФШТЕКС,RUS_39,СИНИЙ,RUS_40,РОТ,RUS_41,ЛЕС,RUS_42,ЛЕС,RUS_123,БУТЫЛКА,RUS_43,РУКА,RUS_44,РУКА,RUS_180,ГУСЕНИЦА,RUS_45,МАСЛО,RUS_46,МАСЛО,RUS_206,АВТОБУС,RUS_47,КОФЕ,RUS_48,НОСКИ,RUS_50,РУБАШКА,RUS_51,ВЕРБЛЮД,RUS_52,ДЕРЕВНЯ,RUS_53,СВЕЧА,RUS_54,СОБАКА,RUS_55,КЕНГУРУ,RUS_56,ВОЛОСЫ,RUS_57,ШЛЯПА,RUS_58,КОЗА,RUS_59,КОНФЕТЫ,RUS_61,МОРКОВЬ,RUS_62,ДОМ,RUS_63,ВОДОПАД,RUS_64,КАФЕДРА,RUS_65,РЫЦАРЬ,RUS_66,ЛОШАДЬ,RUS_68,КРУГ,RUS_70,ОЛЕНЬ,RUS_71,ОГУРЕЦ,RUS_72,УЛИТКА,RUS_73,ГВОЗДЬ,RUS_74,ГИТАРА,RUS_75,ПОНЧИКИ,RUS_76,ЧЕРЕШНИ,RUS_78,ЦИЛИНДР,RUS_79,РЕМЕНЬ,RUS_80,ШОКОЛАД,RUS_81,ЛУК,RUS_82,ЦИРК,RUS_83,КОКОС,RUS_84,ШЕЯ,RUS_85,НОЖ,RUS_86,КОМЕТА,RUS_293,КРОЛИК,RUS_88,ТЕЛО,RUS_90,КРЕКЕР,RUS_91,КУБ,RUS_92,ЛОЖКА,RUS_93,СЕРДЦЕ,RUS_94,ДЕЛЬФИН,RUS_96,ПУСТЫНЯ,RUS_97,ДИНОЗАВР,RUS_98,ДИВАН,RUS_100,ДУШ,RUS_101,ЖЕНЩИНА,RUS_102,ДРАКОН,RUS_104,СЛОН,RUS_105,ЭЛЬФ,RUS_106,ТРАВА,RUS_107,СЕМЬЯ,RUS_110,БАБОЧКА,RUS_112,ФЕЯ,RUS_113,СЧАСТЛИВЫЙ,RUS_114,ОКНО,RUS_115,ЦВЕТЫ,RUS_116,СВИСТОК,RUS_117,РЕКА,RUS_118,ТЮЛЕНЬ,RUS_119,ЛИСТ,RUS_120,НОЖНИЦЫ,RUS_121,ВИЛКА,RUS_122,ЛЕС,RUS_42,ЛЕС,RUS_123,СЫР,RUS_124,МУРАВЕЙ,RUS_125,КЛУБНИКА                                                                                                                                                                                                                                                     ,RUS_126,ГРИБ,RUS_127,ОГОНЬ,RUS_128,ФУРГОН,RUS_129,ЧАЙКА,RUS_130,КУРИЦА,RUS_131,КУРИЦА,RUS_245,ПЕТУХ,RUS_132,НОГА,RUS_133,НОГА,RUS_236,КРЕВЕТКА,RUS_134,КОТ,RUS_135,КУРТКА,RUS_137,ЯГУАР,RUS_138,ЖЁЛТЫЙ,RUS_139,САД,RUS_140,КОЛЕНО,RUS_141,ДЖУНГЛИ,RUS_143,ГНОМ,RUS_144,ЛАСТИК,RUS_145,ЮБКА,RUS_146,ГОРИЛЛА,RUS_147,КРАБ,RUS_148,СЕРЫЙ,RUS_149,ПЕРЧАТКИ,RUS_150,СОВА,RUS_151,ВОРОНКА,RUS_155,САЛАТ,RUS_157,ОСТРОВ,RUS_159,КИВИ,RUS_160,КОАЛА,RUS_161,ОЗЕРО,RUS_162,ЛАМПА,RUS_163,МОЛОКО,RUS_165,ЛЕВ,RUS_166,ЗАЯЦ,RUS_167,КРОВАТЬ,RUS_168,КНИГА,RUS_169,ЛИМОНАД,RUS_170,ЛИМОН,RUS_171,ЯЩЕРИЦА,RUS_172,ЛУНА,RUS_173,ВОЛК,RUS_174,СВИТЕР,RUS_176,МАГ,RUS_177,СВИНЬЯ,RUS_178,МАНГО,RUS_179,РУКА,RUS_44,РУКА,RUS_180,МОРЕ,RUS_181,ВАРЕНЬЕ,RUS_182,СУРОК,RUS_183,КАРАНДАШ,RUS_184,МЕДУЗА,RUS_185,ЯБЛОКО,RUS_186,МЁД,RUS_188,ГОРА,RUS_190,КОРОВА,RUS_192,КЕКСЫ,RUS_193,НОС,RUS_194,КОРАБЛЬ,RUS_195,ТУМАН,RUS_196,ЧЁРНЫЙ,RUS_197,СНЕГ,RUS_198,ГНЕЗДО,RUS_199,УЗЕЛ,RUS_201,ОБЛАКО,RUS_202,ГУСЬ,RUS_203,ГЛАЗА,RUS_204,МАСЛО,RUS_46,МАСЛО,RUS_206,ЗОНТИК,RUS_207,УШИ,RUS_208,ЧАСЫ                                                                                                                                                              ,RUS_210,МЕДВЕДЬ,RUS_211,КЛОУН,RUS_212,МЯЧ,RUS_213,ЖИВОТ,RUS_214,ПАНДА,RUS_215,ХЛЕБ,RUS_216,ПЕКАРНЯ,RUS_217,ПОЧАТОК,RUS_218,БРЮКИ,RUS_219,ПОПУГАЙ,RUS_220,ПАРК,RUS_221,КАРТОФЕЛЬ,RUS_222,ПАВЛИН,RUS_223,ОВЦА,RUS_224,РУЧКА,RUS_225,КАСТРЮЛЯ,RUS_226,ПЕРЕЦ,RUS_227,ПЕРЕЦ,RUS_227,ГРУША,RUS_229,ПЕРСИК,RUS_230,РЫБА,RUS_231,РЫБА,RUS_232,РАСЧЁСКА,RUS_233,ПЛАНЕТЫ,RUS_234,ТАРЕЛКА,RUS_235,НОГА,RUS_133,НОГА,RUS_236,ПИЖАМА,RUS_237,ПИНГВИН,RUS_238,ДОЖДЬ,RUS_239,ПИРАМИДА,RUS_240,ГОРОХ,RUS_241,ХУДОЖНИК,RUS_242,ОСЬМИНОГ,RUS_244,КУРИЦА,RUS_131,КУРИЦА,RUS_245,ПОЛЮС,RUS_246,КРЕСЛО,RUS_247,ПОМИДОР,RUS_248,ДВЕРЬ,RUS_249,ЕНОТ,RUS_251,СЛИВА,RUS_252,ХОРЁК,RUS_253,ТЕТРАДЬ,RUS_254,КВАДРАТ,RUS_255,ЛЯГУШКА,RUS_256,КОРОЛЕВА,RUS_258,ЛИНЕЙКА,RUS_259,НОСОРОГ,RUS_260,РИС,RUS_261,РОМБ,RUS_262,РОЗА,RUS_264,РОЗОВЫЙ,RUS_263,КРАСНЫЙ          ,RUS_265,КОЛЕСО,RUS_266,СОЛЬ,RUS_267,МЫЛО,RUS_269,САВАННА,RUS_270,ТУФЛИ,RUS_271,СКЕЛЕТ,RUS_272,СПИНА,RUS_273,ШАРФ,RUS_274,ОБЕЗЬЯНА,RUS_275,ТАРЕЛКА,RUS_235,БЕЛКА,RUS_278,МЕТЛА,RUS_279,ШКОЛА,RUS_280,СТУЛ,RUS_281,СВЕТОФОР,RUS_282,ЗМЕЯ,RUS_283,СОЛНЦЕ,RUS_284,ПЛЯЖ,RUS_287,ШПИНАТ,RUS_288,АКУЛА,RUS_289,ПРУД,RUS_290,УСТАЛЫЙ,RUS_291,ЗВЕЗДЫ,RUS_295,ВЕДЬМА,RUS_297,СОК,RUS_298,БАРАБАН,RUS_300,ЧЕРЕПАХА,RUS_301,СТОЛ,RUS_302,ЧАШКА,RUS_303,ТЕЛЕФОН,RUS_305,ГРОЗА,RUS_306,ЗЕМЛЯ,RUS_307,ГОЛОВА,RUS_308,КРЫША,RUS_309,ТИГР,RUS_310,МЫШЬ,RUS_311,ПОЕЗД,RUS_313,ТРУБА,RUS_314,МУЖЧИНА,RUS_315,ЯЙЦА,RUS_316,ВИНОГРАД,RUS_318,ЧЕМОДАН,RUS_319,ВАННА,RUS_320,ВЕТЕР,RUS_322,ПЛАТЬЕ,RUS_324,ФИОЛЕТОВЫЙ,RUS_325,СКРИПКА,RUS_326,ВУЛКАН,RUS_328,КОМАР,RUS_331,ЗЕБРА,RUS_332,САХАР,RUS_334")
			;
		}
	}
}
