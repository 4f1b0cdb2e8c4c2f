/*
 * Collects the string keys that kids-game code passes to the localization lookup, adding to the
 * keys inherited from LocalizationKeys, together with two static word tables indexed by position.
 * Each constant's value is the key actually looked up, so renaming a constant leaves the key
 * unchanged while editing its string value changes which text is found. Most values equal the
 * constant name but several differ, so callers should use the constant rather than retyping the
 * name.
 */
using System;
using GalveVel.Core.Localization;

namespace GalveVel.Kids.Localization
{
    public class LK : LocalizationKeys
    {
        public const String MuteButtonText = "MuteButtonText";
        public const String RepeatButtonText = "RepeatButtonText";
        /// <summary>
        /// The value is "HelloMessage", not "HelloText", so the text for this constant is stored
        /// under that other key.
        /// </summary>
        public const String HelloText = "HelloMessage";
        public const String DivideChar = "DivideChar";
        /// <summary>
        /// Both the key and the name keep this exact spelling, and a differently spelled string is
        /// a different key.
        /// </summary>
        public const String MultyplyChar = "MultyplyChar";
        /// <summary>
        /// There is one description key per carousel entry, each made of CarouselDescription_ plus
        /// the entry name. Adding an entry means adding a constant here and text stored under the
        /// same key.
        /// </summary>
        public const String CarouselDescription_ABC = "CarouselDescription_ABC";
        public const String CarouselDescription_Compilation1 = "CarouselDescription_Compilation1";
        public const String CarouselDescription_Compilation2 = "CarouselDescription_Compilation2";
        public const String CarouselDescription_Deluxe = "CarouselDescription_Deluxe";
        public const String CarouselDescription_DrawColor = "CarouselDescription_DrawColor";
        public const String CarouselDescription_Fun = "CarouselDescription_Fun";
        public const String CarouselDescription_Game = "CarouselDescription_Game";
        public const String CarouselDescription_Math = "CarouselDescription_Math";
        public const String CarouselDescription_Mazes = "CarouselDescription_Mazes";
        public const String CarouselDescription_Memory = "CarouselDescription_Memory";
        public const String CarouselDescription_MathPath = "CarouselDescription_MathPath";
        public const String CarouselDescription_Puzzle = "CarouselDescription_Puzzle";
        public const String CarouselDescription_Shapes = "CarouselDescription_Shapes";
        public const String CarouselDescription_Stickers = "CarouselDescription_Stickers";
        public const String CarouselDescription_Sudoku = "CarouselDescription_Sudoku";
        public const String CarouselDescription_WordSearch = "CarouselDescription_WordSearch";
        public const String CarouselDescription_GuessWho = "CarouselDescription_GuessWho";
		public const String CarouselDescription_MonstersMixer = "CarouselDescription_MonstersMixer";
        public const String CarouselDescription_BuildABear = "CarouselDescription_BuildABear";
        
        /// <summary>
        /// These values drop the underscore in the constant names, e.g. StoreRestoreProducts_Button
        /// looks up "StoreRestoreProductsButton".
        /// </summary>
        public const String StoreRestoreProducts_Button = "StoreRestoreProductsButton";
        public const String StoreRestoreProducts_Description = "StoreRestoreProductsDescription";
        /// <summary>
        /// C# identifiers cannot start with a digit, so these constants carry a leading underscore
        /// that their key values omit, e.g. _204_Sequence maps to "204_Sequence".
        /// </summary>
        public const String _203_Message = "203_Message";
        public const String _204_Notes = "204_Notes";
        public const String _204_Sequence = "204_Sequence";
        public const String _204_SequencePlay = "204_SequencePlay";
        public const String _204_SequenceCorrect = "204_SequenceCorrect";
        public const String _204_SequenceWrong = "204_SequenceWrong";
        public const String _211_Numbers = "211_Numbers";
        public const String _211_Greetings = "211_Greetings";
        public const String _214_Numbers = "214_Numbers";
        public const String _218_LettersCount = "218_LettersCount";
        public const String _218_LetterImage = "218_LetterImage";
        public const String _218_ButtonContents = "218_ButtonContents";
        public const String _219_Words = "219_Words";
        public const String _220_Words = "220_Words";
        public const String _221_WordsAndImages = "221_WordsAndImages";
        public const String _222_Words = "222_Words";
        public const String _222_Matrix = "222_Matrix";
        public const String _223_Words = "223_Words";
        public const String _223_Matrix = "223_Matrix";
        public const String _224_Keys = "224_Keys";
        public const String _224_Words = "224_Words";

        /// <summary>
        /// From here to the end of the constants, each value is identical to its constant name, so
        /// the name can be read directly as the stored key.
        /// </summary>
        public const String CiaoGiochiamoInsieme = "CiaoGiochiamoInsieme";
        public const String CompletaConIlSimboloEsatto = "CompletaConIlSimboloEsatto";
        public const String CompletaLaSequenza = "CompletaLaSequenza";
        public const String CompletaLeCaselle = "CompletaLeCaselle";
        public const String ContiamoInsieme = "ContiamoInsieme";
        public const String MaggioreDi = "MaggioreDi";
        public const String MinoreDi = "MinoreDi";
        public const String UgualeA = "UgualeA";
        public const String GiochiamoConLeAddizioni = "GiochiamoConLeAddizioni";
        public const String GiochiamoConLeSottrazioni = "GiochiamoConLeSottrazioni";
        public const String OrdinaINumeriDa0A20 = "OrdinaINumeriDa0A20";
        public const String OsservaBene = "OsservaBene";
        public const String ProntiPartenzaVia = "ProntiPartenzaVia";
        public const String ProvaAncora = "ProvaAncora";
        public const String TrovaIlNumero = "TrovaIlNumero";
        public const String TrovaLeCoppie = "TrovaLeCoppie";
        public const String Meno = "Meno";
        public const String Piu = "Piu";
        public const String Uguale = "Uguale";
        public const String IndovinaLaParola = "IndovinaLaParola";
        public const String QualiParoleInizianoPer = "QualiParoleInizianoPer";
        public const String Bravissimo = "Bravissimo";
        public const String Bravo = "Bravo";
        public const String OttimoLavoro = "OttimoLavoro";
        public const String Perfetto = "Perfetto";
        public const String Sorprendente = "Sorprendente";
        public const String Super = "Super";

        /// <summary>
        /// Twenty-one number words indexed by value, so Numeri[n] is the word for n from 0 to 20,
        /// e.g. Numeri[7] is "Sette". Any index outside 0 to 20 throws IndexOutOfRangeException.
        /// </summary>
        public static String[] Numeri = 
        {
            "Zero", "Uno", "Due", "Tre", "Quattro", "Cinque", "Sei", "Sette", "Otto", "Nove", 
            "Dieci", "Undici", "Dodici", "Tredici", "Quattordici", "Quindici", "Sedici", "Diciassette", "Diciotto", 
            "Diciannove", "Venti"
        };
        /// <summary>
        /// The 26 letters A to Z in alphabetical order, so Lettere[i] is the letter at zero-based
        /// position i, e.g. Lettere[2] is "C". Lettere.Length is 26, and any larger index throws.
        /// </summary>
        public static String[] Lettere = 
        { 
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", 
            "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"
        };
    }
}
