/*
 * Collects sound asset names as public string constants, so code names a sound by an identifier
 * the compiler checks instead of a free-typed literal. Most constants fall into blocks keyed by a
 * numeric prefix that both identifier and value carry. After those blocks come an unprefixed click
 * group, a stickers group whose values reuse the 201 prefix, and drums and sequenze groups whose
 * values equal their identifiers. Because members are const, C# bakes each value into every caller
 * at compile time, so editing a value changes behaviour only in code rebuilt against this class.
 * There is no state and no method; only the strings matter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// Being static, the class cannot be instantiated or inherited, and every member is a public
	/// const string. For most members the value is the identifier with its leading underscore
	/// removed, e.g. _202_vittoria holds "202_vittoria"; the places where this does not hold are
	/// noted where they occur. Several constants share a value, and since equal string literals
	/// compare equal, such constants select the same asset and are interchangeable.
	/// </summary>
	public static class SoundNames
	{
		/// <summary>
		/// The unprefixed constants differ from their values only in the case of the first letter,
		/// e.g. Click1 holds "click1" and BonusSound holds "bonusSound", so a text search for the
		/// asset must use the lowercase form.
		/// </summary>
		public const string Click1 = "click1";
		public const string Click2 = "click2";
		public const string BonusSound = "bonusSound";
		public const string ClickScelta = "clickScelta";
		public const string Scroll = "scroll";

		/// <summary>
		/// A C# identifier cannot begin with a digit, which is why every name in the numbered
		/// blocks starts with an underscore; the value drops that underscore and keeps the digits,
		/// so _201_popup holds "201_popup".
		/// </summary>
		public const string _201_popup = "201_popup";
		/// <summary>
		/// Each 201 verso constant here has a stickers_ counterpart further down holding the
		/// identical value, so both names select one asset; editing only one of a pair makes them
		/// name different sounds.
		/// </summary>
		public const string _201_versoVolpe = "201_versoVolpe";
		public const string _201_versoMucca = "201_versoMucca";
		public const string _201_versoGiraffa = "201_versoGiraffa";
		/// <summary>
		/// _201_oggettoGiusto, _201_oggettoSbagliato and _201_vittoria likewise equal
		/// stickers_oggettoGiusto, stickers_oggettoSbagliato and stickers_vittoria.
		/// </summary>
		public const string _201_oggettoGiusto = "201_oggettoGiusto";
		public const string _201_versoCavallo = "201_versoCavallo";
		public const string _201_versoCervo = "201_versoCervo";
		public const string _201_versoOrso = "201_versoOrso";
		public const string _201_toccoOggetto = "201_toccoOggetto";
		public const string _201_versoZebra = "201_versoZebra";
		public const string _201_versoAsino = "201_versoAsino";
		public const string _201_oggettoSbagliato = "201_oggettoSbagliato";
		/// <summary>
		/// The value matches the asset name exactly, with no trailing space.
		/// stickers_versoGallo uses the same name, so the two constants
		/// name the same asset.
		/// </summary>
		public const string _201_versoGallo = "201_versoGallo";
		public const string _201_versoMaiale = "201_versoMaiale";
		public const string _201_versoGufo = "201_versoGufo";
		public const string _201_versoIppopotamo = "201_versoIppopotamo";
		public const string _201_versoPavone = "201_versoPavone";
		public const string _201_versoGazzella = "201_versoGazzella";
		public const string _201_versoElefante = "201_versoElefante";
		public const string _201_versoLeone = "201_versoLeone";
		public const string _201_vittoria = "201_vittoria";
		public const string _201_versoGallina = "201_versoGallina";
		public const string _201_versoCastoro = "201_versoCastoro";
		public const string _201_versoScoiattolo = "201_versoScoiattolo";
		/// <summary>
		/// The four background constants follow the prefix rule, e.g. "201_backgroundMare", whereas
		/// stickers_backgroundMare holds "stickers_backgroundMare", so the two Mare constants name
		/// different assets.
		/// </summary>
		public const string _201_backgroundFattoria = "201_backgroundFattoria";
		public const string _201_backgroundSavana = "201_backgroundSavana";
		public const string _201_backgroundMare = "201_backgroundMare";
		public const string _201_backgroundBosco = "201_backgroundBosco";

		/// <summary>
		/// The suffixes of this block (prendoOggetto, lascioOggettoGiusto, lascioOggettoSbagliato,
		/// vittoria) reappear in the 209 block; since the prefix is part of each value,
		/// _202_prendoOggetto and _209_prendoOggetto name separate assets.
		/// </summary>
		public const string _202_lascioOggettoGiusto = "202_lascioOggettoGiusto";
		public const string _202_vittoria = "202_vittoria";
		public const string _202_lascioOggettoSbagliato = "202_lascioOggettoSbagliato";
		public const string _202_prendoOggetto = "202_prendoOggetto";

		/// <summary>
		/// Every numbered block declares its own vittoria constant, and because each value carries
		/// the prefix, _203_vittoria ("203_vittoria") is not interchangeable with _202_vittoria or
		/// any other block's.
		/// </summary>
		public const string _203_sequenzaGiusta = "203_sequenzaGiusta";
		public const string _203_sequenzaSbagliata = "203_sequenzaSbagliata";
		public const string _203_vittoria = "203_vittoria";
		public const string _203_oggettoSbagliato = "203_oggettoSbagliato";
		public const string _203_oggettoGiusto = "203_oggettoGiusto";
		public const string _203_popUpOggetti1 = "203_popUpOggetti1";
		public const string _203_vignettaCorretta = "203_vignettaCorretta";
		public const string _203_popUpOggetti2 = "203_popUpOggetti2";
		public const string _203_trascinamentoOggetti = "203_trascinamentoOggetti";
		public const string _203_vignettaSbagliata = "203_vignettaSbagliata";

		/// <summary>
		/// The torta constants run from 01 to 08 and the tastiera constants from 01 to 10. They are
		/// declared out of numeric order, and their suffixes are two digits with zero padding. A
		/// name assembled from a number must be padded to match, e.g. 7 gives "204_tastiera07",
		/// while "204_tastiera7" matches no constant.
		/// </summary>
		public const string _204_torta01 = "204_torta01";
		public const string _204_torta08 = "204_torta08";
		public const string _204_torta04 = "204_torta04";
		public const string _204_vittoria = "204_vittoria";
		public const string _204_tastiera07 = "204_tastiera07";
		public const string _204_torta05 = "204_torta05";
		public const string _204_tastiera08 = "204_tastiera08";
		public const string _204_tastiera06 = "204_tastiera06";
		public const string _204_tastiera09 = "204_tastiera09";
		public const string _204_torta03 = "204_torta03";
		public const string _204_tastiera03 = "204_tastiera03";
		public const string _204_tastiera01 = "204_tastiera01";
		public const string _204_torta07 = "204_torta07";
		public const string _204_tastiera04 = "204_tastiera04";
		public const string _204_tastiera10 = "204_tastiera10";
		public const string _204_torta02 = "204_torta02";
		public const string _204_tastiera02 = "204_tastiera02";
		public const string _204_tastiera05 = "204_tastiera05";
		public const string _204_torta06 = "204_torta06";
		/// <summary>
		/// The tastieraNero series is a separate run from 01 to 06 with the same two-digit padding,
		/// so "204_tastieraNero03" and "204_tastiera03" are distinct values.
		/// </summary>
		public const string _204_tastieraNero01 = "204_tastieraNero01";
		public const string _204_tastieraNero02 = "204_tastieraNero02";
		public const string _204_tastieraNero03 = "204_tastieraNero03";
		public const string _204_tastieraNero04 = "204_tastieraNero04";
		public const string _204_tastieraNero05 = "204_tastieraNero05";
		public const string _204_tastieraNero06 = "204_tastieraNero06";

		public const string _205_clickScelta = "205_clickScelta";
		public const string _205_popUpColori = "205_popUpColori";
		public const string _205_gomma = "205_gomma";
		public const string _205_toccoNumero = "205_toccoNumero";
		public const string _205_lascioNumero = "205_lascioNumero";
		/// <summary>
		/// Identifier and value disagree here: the identifier ends in coloroFigura but the value is
		/// "205_coloroDisegno". A search by value must therefore look for coloroDisegno, the suffix
		/// also used by _216_coloroDisegno under its own prefix.
		/// </summary>
		public const string _205_coloroFigura = "205_coloroDisegno";
		public const string _205_matita = "205_matita";
		public const string _205_vittoria = "205_vittoria";

		/// <summary>
		/// Within this block each of the ten Avanza constants (pizza, razzo, coniglio, sub,
		/// scimmia, pulcino, cuore, foca, farfalla, dinosauro) has a Reverse constant with the same
		/// stem. The pairs are interleaved rather than adjacent, so both members of a pair have to
		/// be found before renaming a stem.
		/// </summary>
		public const string _206_pizzaReverse = "206_pizzaReverse";
		public const string _206_razzoAvanza = "206_razzoAvanza";
		public const string _206_coniglioReverse = "206_coniglioReverse";
		public const string _206_subReverse = "206_subReverse";
		public const string _206_pizzaAvanza = "206_pizzaAvanza";
		public const string _206_vittoria = "206_vittoria";
		public const string _206_scimmiaAvanza = "206_scimmiaAvanza";
		public const string _206_razzoReverse = "206_razzoReverse";
		public const string _206_pulcinoAvanza = "206_pulcinoAvanza";
		public const string _206_cuoreReverse = "206_cuoreReverse";
		public const string _206_focaReverse = "206_focaReverse";
		public const string _206_farfallaReverse = "206_farfallaReverse";
		public const string _206_dinosauroAvanza = "206_dinosauroAvanza";
		public const string _206_cuoreAvanza = "206_cuoreAvanza";
		public const string _206_coniglioAvanza = "206_coniglioAvanza";
		public const string _206_farfallaAvanza = "206_farfallaAvanza";
		public const string _206_scimmiaReverse = "206_scimmiaReverse";
		public const string _206_subAvanza = "206_subAvanza";
		public const string _206_pulcinoReverse = "206_pulcinoReverse";
		public const string _206_dinosauroReverse = "206_dinosauroReverse";
		public const string _206_focaAvanza = "206_focaAvanza";
		/// <summary>
		/// _206_scomparire and _222_scomparire share a suffix but not a value, so they select
		/// different assets.
		/// </summary>
		public const string _206_arrivoOggetto = "206_arrivoOggetto";
		public const string _206_scomparire = "206_scomparire";

		/// <summary>
		/// These six constants use the five-digit prefixes 20621 to 20626 rather than 206, so each
		/// is a separate asset from _206_vittoria and from one another; the identifier repeats all
		/// five digits.
		/// </summary>
		public const string _20621_vittoria = "20621_vittoria";
		public const string _20622_vittoria = "20622_vittoria";
		public const string _20623_vittoria = "20623_vittoria";
		public const string _20624_vittoria = "20624_vittoria";
		public const string _20625_vittoria = "20625_vittoria";
		public const string _20626_vittoria = "20626_vittoria";

		/// <summary>
		/// The 206 prefix resumes here: verme and principe add two more Avanza/Reverse pairs, while
		/// pallina has Avanza, Buca and Rimbalza constants but no Reverse one.
		/// </summary>
		public const string _206_vermeAvanza = "206_vermeAvanza";
		public const string _206_vermeReverse = "206_vermeReverse";
		public const string _206_principeAvanza = "206_principeAvanza";
		public const string _206_principeReverse = "206_principeReverse";
		public const string _206_pallinaAvanza = "206_pallinaAvanza";
		public const string _206_pallinaBuca = "206_pallinaBuca";
		public const string _206_pallinaRimbalza = "206_pallinaRimbalza";
		/// <summary>
		/// _206_versoRana ("206_versoRana") and stickers_versoRana ("201_versoRana") differ in
		/// prefix, as do the two versoDromedario constants, so each pair names two separate assets.
		/// </summary>
		public const string _206_versoRana = "206_versoRana";
		public const string _206_versoDromedario = "206_versoDromedario";
		public const string _206_navicella = "206_navicella";
		public const string _206_fusaGatto = "206_fusaGatto";

		/// <summary>
		/// The 207 and 208 blocks sit without a blank line between them; the grouping has no effect
		/// on the values, each of which carries its own prefix.
		/// </summary>
		public const string _207_vittoria = "207_vittoria";
		public const string _207_rottura = "207_rottura";
		public const string _207_clickPuzzle1 = "207_clickPuzzle1";
		public const string _207_clickPuzzle2 = "207_clickPuzzle2";
		public const string _207_clickMostra = "207_clickMostra";
		public const string _208_jingleSconfitta = "208_jingleSconfitta";
		public const string _208_vittoria = "208_vittoria";
		public const string _208_suonoMisterioso = "208_suonoMisterioso";
		/// <summary>
		/// carte also appears as _210_carte, _211_carte, _214_carte and _220_carte: five constants
		/// with five distinct values.
		/// </summary>
		public const string _208_carte = "208_carte";

		public const string _209_lascioOggettoSbagliato = "209_lascioOggettoSbagliato";
		public const string _209_vittoria = "209_vittoria";
		public const string _209_prendoOggetto = "209_prendoOggetto";
		public const string _209_lascioOggettoGiusto = "209_lascioOggettoGiusto";

		public const string _210_prendoOggetto = "210_prendoOggetto";
		public const string _210_cartaSbagliata = "210_cartaSbagliata";
		public const string _210_cartaGiusta = "210_cartaGiusta";
		public const string _210_cestino = "210_cestino";
		/// <summary>
		/// vittoria and vittoria2 are separate values within the same block; the 211 and 215 blocks
		/// have the same pair.
		/// </summary>
		public const string _210_vittoria = "210_vittoria";
		public const string _210_vittoria2 = "210_vittoria2";
		public const string _210_carte = "210_carte";
		public const string _210_suonoFiabesco = "210_suonoFiabesco";
		public const string _210_esconoCarte = "210_esconoCarte";

		/// <summary>
		/// This block mixes the three-digit prefix 211 with five-digit ones that begin with 211
		/// (21121, 21122, 21124, 21131, 21141, 21161, 21162, 21164). In each case identifier and
		/// value carry the same prefix, except for _211_inserimentoNumero.
		/// </summary>
		public const string _211_quantita = "211_quantita";
		public const string _211_simboloSbagliato = "211_simboloSbagliato";
		public const string _21131_barraGrigia = "21131_barraGrigia";
		/// <summary>
		/// The identifier carries the prefix 211 but the value carries 21131, so this constant
		/// selects "21131_inserimentoNumero", matching the 21131 constants around it rather than
		/// the plain 211 ones.
		/// </summary>
		public const string _211_inserimentoNumero = "21131_inserimentoNumero";
		public const string _211_completato = "211_completato";
		public const string _21121_clickPrendoOggetto = "21121_clickPrendoOggetto";
		/// <summary>
		/// _21122_casellaGiusta and _21121_casellaGiusta, declared a few lines apart, differ only
		/// in the fourth digit of the prefix and so name different assets; only the 21121 prefix
		/// has a casellaSbagliata constant.
		/// </summary>
		public const string _21122_casellaGiusta = "21122_casellaGiusta";
		public const string _211_cartaSbagliata = "211_cartaSbagliata";
		public const string _21121_casellaSbagliata = "21121_casellaSbagliata";
		public const string _211_clickScelta = "211_clickScelta";
		public const string _21141_pasticciniCadenti = "21141_pasticciniCadenti";
		public const string _211_suonoFornace = "211_suonoFornace";
		public const string _211_cartaGiusta = "211_cartaGiusta";
		public const string _211_naveAffonda = "211_naveAffonda";
		public const string _211_vittoria = "211_vittoria";
		public const string _211_carte = "211_carte";
		public const string _21131_toccoAstronave = "21131_toccoAstronave";
		public const string _21121_casellaGiusta = "21121_casellaGiusta";
		/// <summary>
		/// Constants sharing a five-digit prefix belong together by value. 21124 covers gridoJones
		/// and jonesBackground. 21122 covers gridoPinguino, pinguinoBackground and casellaGiusta.
		/// 21131 covers barraGrigia, concludoBarra, toccoAstronave, spaceBackground and the
		/// inserimentoNumero value.
		/// </summary>
		public const string _21124_gridoJones = "21124_gridoJones";
		public const string _21122_gridoPinguino = "21122_gridoPinguino";
		public const string _21141_vassoio = "21141_vassoio";
		public const string _21141_pacman = "21141_pacman";
		public const string _21131_concludoBarra = "21131_concludoBarra";
		public const string _211_clickSimboli = "211_clickSimboli";
		public const string _211_vittoria2 = "211_vittoria2";
		/// <summary>
		/// These verso constants use the 21161, 21162 and 21164 prefixes, so "21161_versoGufo" is a
		/// different asset from the "201_versoGufo" held by _201_versoGufo.
		/// </summary>
		public const string _21161_versoGufo = "21161_versoGufo";
		public const string _21161_versoScoiattolo = "21161_versoScoiattolo";
		public const string _21162_versoApe = "21162_versoApe";
		public const string _21164_versoUccellini = "21164_versoUccellini";
		public const string _211_appareSimbolo = "211_appareSimbolo";
		public const string _211_appareOggetto = "211_appareOggetto";
		public const string _211_esplosioneNumeri = "211_esplosioneNumeri";
		public const string _211_giusto = "211_giusto";
		public const string _211_lettera = "211_lettera";
		public const string _211_sbagliato = "211_sbagliato";
		public const string _211_coniglietti = "211_coniglietti";
		public const string _21122_pinguinoBackground = "21122_pinguinoBackground";
		public const string _21131_spaceBackground = "21131_spaceBackground";
		public const string _21124_jonesBackground = "21124_jonesBackground";

		public const string _213_regoloScende = "213_regoloScende";
		public const string _213_vittoria = "213_vittoria";
		public const string _213_voceSirene = "213_voceSirene";
		public const string _213_rispostaSbagliata = "213_rispostaSbagliata";
		public const string _213_suonoPersonaggio = "213_suonoPersonaggio";
		public const string _213_suonoApe = "213_suonoApe";
		public const string _213_suonoNumeri = "213_suonoNumeri";
		public const string _213_suonoOggetti = "213_suonoOggetti";
		public const string _213_giroRegolo = "213_giroRegolo";
		public const string _213_regoloAppoggia = "213_regoloAppoggia";
		public const string _213_suonoRane = "213_suonoRane";
		public const string _213_rispostaGiusta = "213_rispostaGiusta";
		public const string _213_suonoAnatra = "213_suonoAnatra";
		public const string _213_suonoSimbolo = "213_suonoSimbolo";

		/// <summary>
		/// Many constants here repeat a 211-block suffix with 214 in place of 211, e.g.
		/// _21131_barraGrigia holds "21131_barraGrigia" and _21431_barraGrigia holds
		/// "21431_barraGrigia", so the two blocks share no asset.
		/// </summary>
		public const string _214_esplosioneNumeri = "214_esplosioneNumeri";
		public const string _214_vittoria = "214_vittoria";
		/// <summary>
		/// Unlike _211_inserimentoNumero, this constant's identifier and value carry the same
		/// prefix, 21431.
		/// </summary>
		public const string _21431_inserimentoNumero = "21431_inserimentoNumero";
		public const string _21431_toccoAstronave = "21431_toccoAstronave";
		public const string _214_carte = "214_carte";
		public const string _21421_casellaGiusta = "21421_casellaGiusta";
		public const string _21431_barraGrigia = "21431_barraGrigia";
		public const string _214_cartaGiusta = "214_cartaGiusta";
		public const string _214_toccoOggetto = "214_toccoOggetto";
		public const string _21422_casellaGiusta = "21422_casellaGiusta";
		public const string _21441_pasticciniCadenti = "21441_pasticciniCadenti";
		public const string _214_cartaSbagliata = "214_cartaSbagliata";
		public const string _214_rispostaGiusta = "214_rispostaGiusta";
		public const string _21421_casellaSbagliata = "21421_casellaSbagliata";
		public const string _214_rispostaSbagliata = "214_rispostaSbagliata";
		public const string _21421_clickPrendoOggetto = "21421_clickPrendoOggetto";
		public const string _21424_gridoJones = "21424_gridoJones";
		public const string _21422_gridoPinguino = "21422_gridoPinguino";
		public const string _21441_pacman = "21441_pacman";
		public const string _21431_concludoBarra = "21431_concludoBarra";
		public const string _21441_vassoio = "21441_vassoio";
		/// <summary>
		/// _21451_toccoSimbolo and _21461_toccoSimbolo have no counterpart with a 211-based prefix.
		/// </summary>
		public const string _21451_toccoSimbolo = "21451_toccoSimbolo";
		public const string _21461_toccoSimbolo = "21461_toccoSimbolo";
		public const string _21422_pinguinoBackground = "21422_pinguinoBackground";
		public const string _21431_spaceBackground = "21431_spaceBackground";
		public const string _21424_jonesBackground = "21424_jonesBackground";

		public const string _215_appareFrutta = "215_appareFrutta";
		public const string _215_hint = "215_hint";
		public const string _215_sbagliato = "215_sbagliato";
		public const string _215_sparisconoElementi = "215_sparisconoElementi";
		public const string _215_entranoNumeri = "215_entranoNumeri";
		public const string _215_entraUccello = "215_entraUccello";
		public const string _215_operazioni = "215_operazioni";
		public const string _215_giusto = "215_giusto";
		public const string _215_vittoria = "215_vittoria";
		public const string _215_scelgoNumero = "215_scelgoNumero";
		public const string _215_numeroSbagliato = "215_numeroSbagliato";
		public const string _215_prendoNumero = "215_prendoNumero";
		public const string _215_vittoria2 = "215_vittoria2";
		public const string _215_escePesce = "215_escePesce";
		public const string _215_numeroGiusto = "215_numeroGiusto";

		/// <summary>
		/// The quantita and completato suffixes here also occur in the 211 and 219 blocks; each
		/// prefix yields its own value.
		/// </summary>
		public const string _216_quantita = "216_quantita";
		public const string _216_suonodellaGru = "216_suonodellaGru";
		public const string _216_completato = "216_completato";
		public const string _216_giroIlPezo = "216_giroIlPezo";
		public const string _216_cadutaPacco = "216_cadutaPacco";
		public const string _216_suonodiPosizionamento = "216_suonodiPosizionamento";
		public const string _216_vittoria = "216_vittoria";
		public const string _216_rimbalzo = "216_rimbalzo";
		public const string _216_pezzoSiIllumina = "216_pezzoSiIllumina";
		public const string _216_prendoPezzo = "216_prendoPezzo";
		public const string _216_lascioPezzo = "216_lascioPezzo";
		public const string _216_sbagliato = "216_sbagliato";
		public const string _216_giusto = "216_giusto";
		/// <summary>
		/// This has the same suffix as the value of _205_coloroFigura, but the prefix differs, so
		/// "216_coloroDisegno" and "205_coloroDisegno" stay separate.
		/// </summary>
		public const string _216_coloroDisegno = "216_coloroDisegno";
		public const string _216_coloroSbagliato = "216_coloroSbagliato";
		public const string _216_clickScelta = "216_clickScelta";
		public const string _216_shape = "216_shape";
		public const string _216_nuovaShape = "216_nuovaShape";
		public const string _216_backgroundIngranaggi = "216_backgroundIngranaggi";

		/// <summary>
		/// oggettoGiusto and oggettoSbagliato also occur under 201 and 203; the values differ by
		/// prefix.
		/// </summary>
		public const string _218_oggettoGiusto = "218_oggettoGiusto";
		public const string _218_trascinoScritta = "218_trascinoScritta";
		public const string _218_toccoParola = "218_toccoParola";
		public const string _218_esconoParole = "218_esconoParole";
		public const string _218_oggettoSbagliato = "218_oggettoSbagliato";
		public const string _218_vittoria = "218_vittoria";

		/// <summary>
		/// quantita, completato, lettera, coniglietti, giusto and sbagliato recur from the 211
		/// block with the 219 prefix.
		/// </summary>
		public const string _219_quantita = "219_quantita";
		public const string _219_giusto = "219_giusto";
		public const string _219_completato = "219_completato";
		public const string _219_vittoria = "219_vittoria";
		public const string _219_sipario = "219_sipario";
		public const string _219_lettera = "219_lettera";
		public const string _219_sbagliato = "219_sbagliato";
		public const string _219_coniglietti = "219_coniglietti";

		public const string _220_vittoria = "220_vittoria";
		public const string _220_cartaSbagliata = "220_cartaSbagliata";
		public const string _220_cartaGiusta = "220_cartaGiusta";
		public const string _220_carte = "220_carte";

		public const string _221_letteraGiusta = "221_letteraGiusta";
		public const string _221_immagine = "221_immagine";
		public const string _221_letteraSbagliata = "221_letteraSbagliata";
		public const string _221_jingle = "221_jingle";
		public const string _221_vittoria = "221_vittoria";
		public const string _221_toccoLettera = "221_toccoLettera";
		public const string _221_trascinamento = "221_trascinamento";

		/// <summary>
		/// The parolaGiusta and parolaSbagliata pair exists under both 222 and 223, with values
		/// kept apart by the prefix.
		/// </summary>
		public const string _222_parolaSbagliata = "222_parolaSbagliata";
		public const string _222_parolaGiusta = "222_parolaGiusta";
		public const string _222_vittoria = "222_vittoria";
		public const string _222_toccoLettera = "222_toccoLettera";
		public const string _222_scomparire = "222_scomparire";

		public const string _223_vittoria = "223_vittoria";
		public const string _223_parolaGiusta = "223_parolaGiusta";
		public const string _223_parolaSbagliata = "223_parolaSbagliata";
		public const string _223_girare = "223_girare";
		public const string _223_prendoParola = "223_prendoParola";

		/// <summary>
		/// The Stella constants have no counterpart in any other block.
		/// </summary>
		public const string _224_giusto = "224_giusto";
		public const string _224_primaStella = "224_primaStella";
		public const string _224_terzaStella = "224_terzaStella";
		public const string _224_secondaStella = "224_secondaStella";
		public const string _224_settimaStella = "224_settimaStella";
		public const string _224_quintaStella = "224_quintaStella";
		public const string _224_vittoria = "224_vittoria";
		public const string _224_sbagliato = "224_sbagliato";
		public const string _224_quartaStella = "224_quartaStella";
		public const string _224_sestaStella = "224_sestaStella";

		//STICKERS
		public const string stickers_prendoOggetto = "201_prendoOggetto";
		/// <summary>
		/// In the stickers block, identifiers start with stickers_ while values start with 201_.
		/// stickers_oggettoGiusto, oggettoSbagliato and vittoria equal their _201_ twins.
		/// stickers_prendoOggetto (just above), esconoImmagini, clickOrologio and sconfitta hold
		/// 201 values that no _201_ constant holds.
		/// </summary>
		public const string stickers_oggettoGiusto = "201_oggettoGiusto";
		public const string stickers_oggettoSbagliato = "201_oggettoSbagliato";
		public const string stickers_vittoria = "201_vittoria";
		public const string stickers_esconoImmagini = "201_esconoImmagini";
		public const string stickers_clickOrologio = "201_clickOrologio";
		public const string stickers_sconfitta = "201_sconfitta";
		/// <summary>
		/// This is the one stickers constant whose value keeps the stickers_ prefix rather than
		/// 201_.
		/// </summary>
		public const string stickers_backgroundMare = "stickers_backgroundMare";
		/// <summary>
		/// From versoMucca to versoScoiattolo, each value equals the _201_ verso constant with the
		/// same stem.
		/// </summary>
		public const string stickers_versoMucca = "201_versoMucca";
		public const string stickers_versoVolpe = "201_versoVolpe";
		public const string stickers_versoGiraffa = "201_versoGiraffa";
		public const string stickers_versoCavallo= "201_versoCavallo";
		public const string stickers_versoCervo = "201_versoCervo";
		public const string stickers_versoOrso = "201_versoOrso";
		public const string stickers_versoZebra = "201_versoZebra";
		public const string stickers_versoAsino = "201_versoAsino";
		public const string stickers_versoGallo = "201_versoGallo";
		public const string stickers_versoMaiale = "201_versoMaiale";
		public const string stickers_versoGufo = "201_versoGufo";
		public const string stickers_versoIppopotamo = "201_versoIppopotamo";
		public const string stickers_versoPavone = "201_versoPavone";
		public const string stickers_versoGazzella = "201_versoGazzella";
		public const string stickers_versoElefante = "201_versoElefante";
		public const string stickers_versoLeone= "201_versoLeone";
		public const string stickers_versoGallina = "201_versoGallina";
		public const string stickers_versoCastoro = "201_versoCastoro";
		public const string stickers_versoScoiattolo = "201_versoScoiattolo";
		/// <summary>
		/// From versoAnatra on, the values still use the 201 prefix, but within this class no _201_
		/// constant holds them; only these stickers_ names do.
		/// </summary>
		public const string stickers_versoAnatra = "201_versoAnatra";
		public const string stickers_versoAquila = "201_versoAquila";
		public const string stickers_versoBiscia = "201_versoBiscia";
		public const string stickers_versoCanguro = "201_versoCanguro";
		public const string stickers_versoCapra = "201_versoCapra";
		public const string stickers_versoCoccinella = "201_versoCoccinella";
		public const string stickers_versoCoccordillo = "201_versoCoccordillo";
		public const string stickers_versoDromedario = "201_versoDromedario";
		public const string stickers_versoFarfalla = "201_versoFarfalla";
		public const string stickers_versoGorilla = "201_versoGorilla";
		public const string stickers_versoLontra = "201_versoLontra";
		public const string stickers_versoLupo = "201_versoLupo";
		public const string stickers_versoMarmotta = "201_versoMarmotta";
		public const string stickers_versoPantera = "201_versoPantera";
		public const string stickers_versoPappagallo = "201_versoPappagallo";
		public const string stickers_versoRana = "201_versoRana";
		public const string stickers_versoScorpione = "201_versoScorpione";
		public const string stickers_versoSerpente = "201_versoSerpente";
		public const string stickers_versoStambecco = "201_versoStambecco";
		public const string stickers_versoStruzzo = "201_versoStruzzo";
		public const string stickers_versoTigre = "201_versoTigre";

		/// <summary>
		/// Drum values equal their identifiers. The numbered ones count from 0 without padding
		/// (piatto0 to piatto1, tamburo0 to tamburo3), unlike the 01-based padded 204 series; for
		/// example "drums_tamburo" plus 2 gives "drums_tamburo2".
		/// </summary>
		public const string drums_chimes = "drums_chimes";
		public const string drums_cowbell = "drums_cowbell";
		public const string drums_gong = "drums_gong";
		public const string drums_piatto0 = "drums_piatto0";
		public const string drums_piatto1 = "drums_piatto1";
		public const string drums_tamburo0 = "drums_tamburo0";
		public const string drums_tamburo1 = "drums_tamburo1";
		public const string drums_tamburo2 = "drums_tamburo2";
		public const string drums_tamburo3 = "drums_tamburo3";
		public const string drums_flashBatteria = "drums_flashBatteria";

		// Musical sequences
		public const string sequenze_giusta = "sequenze_giusta";
		/// <summary>
		/// sequenze_giusta and sequenze_sbagliata follow the same identifier-equals-value rule as
		/// the drums constants.
		/// </summary>
		public const string sequenze_sbagliata = "sequenze_sbagliata";

		/// <summary>
		/// The beep constants count from 1 to 4 without padding, unlike the zero-based drums
		/// numbers: "sequenze_beep" plus 1 gives "sequenze_beep1", while plus 0 gives a name that
		/// no constant holds.
		/// </summary>
		public const string sequenze_beep1 = "sequenze_beep1";
		public const string sequenze_beep2 = "sequenze_beep2";
		public const string sequenze_beep3 = "sequenze_beep3";
		public const string sequenze_beep4 = "sequenze_beep4";
	}
}
