/*
 * Sets up a word-search chapter in which two dancer images and two light images swing back and
 * forth along arcs while the child picks letters from a grid. RootStage2221 holds the shared
 * scene. Its constructor sets two tweeners, Update turns their values into an angle and a position
 * for each dancer–light pair every frame, and OnWordComplete animates the button of a word once it
 * is found. The eight Stage2221x subclasses differ only in background, localization context and
 * colors. Each sets the localization context in Initialize, then fills _wordToFind and
 * _letterMatrix in LoadControls before calling RootStage2221.LoadControls, which adds its own
 * images before the base's controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	/*
	 * In questo capitolo c’è un caleidoscopio davanti e, dalla parte opposta, 2 ballerine e le stesse 2 luci accese a lato.
	 * Al bambino è richiesto di trovare 4 vocaboli e lo può fare variando l’angolazione di entrambe le luci.
	*/
	public class RootStage2221 : RootStage222
	{
		/// <summary>
		/// The two dancer frames. Index 1 follows _tweener1 and index 0 follows _tweener2, so each
		/// dancer swings on its own arc.
		/// </summary>
		protected ImageFrame[] _kids;
		/// <summary>
		/// The two light frames. Each is placed on the same ray from the pivot as the dancer with
		/// the same index, but farther out.
		/// </summary>
		protected ImageFrame[] _light;

		/// <summary>
		/// Each tweener yields the angle for one dancer–light pair. Update reverses and resets it
		/// whenever it ends, so the value swings back and forth without stopping.
		/// </summary>
		protected Tweener _tweener1;
		protected Tweener _tweener2;

		public RootStage2221(GameDirector director)
			: base(director)
		{
			// Set in the constructor, so the word list color is in place before any LoadControls
			// or LayoutControls runs.
			_wordsListTextColor = Color.Orange;

			// NOTE: l'intervallo indicato si riferisce alla relazione che esiste tra quello che è l'angolo di rotazione e le proporzioni della scena. 
			// Il range -0.5f - 1.f è quello che mantiene l'adeguata visibilità e consente un cerchio di visualizzazione di 180°. 
			_tweener1 = new Tweener(-0.5f, 1.0f, 2500, Easing.Sinusoidal.EaseInOut);
			// Same span width as _tweener1 (1.5), shifted down by 0.5. Its duration is 3500
			// instead of 2500, so the two pairs drift out of step with each other.
			_tweener2 = new Tweener(-1.0f, 0.5f, 3500, Easing.Sinusoidal.EaseInOut);
		}

		public override void LoadControls()
		{
			// Lights are created and added to UI.Controls before the dancers, and both before
			// base.LoadControls. The base's controls therefore come after these four in the list.
			_light = new ImageFrame[2];

			for (int i = 0; i < 2; i++)
			{
				// IDs come out as "0Light" and "1Light". Both lights use the same image.
				_light[i] = new ImageFrame()
				{
					ID = i + "Light",
					Image = "2221_luce"
				};
				// Multiplying an XNA Color by 0.7 scales all four channels, alpha included, so the
				// lights are drawn dimmed and partly transparent.
				_light[i].ImageColor *= 0.7f;

				UI.Controls.Add(_light[i]);
			}

			_kids = new ImageFrame[2];

			for (int i = 0; i < 2; i++)
			{
				// Images are "2221_ballerina1" and "2221_ballerina2" (i + 1), while IDs stay
				// zero-based: "0dancer" and "1dancer".
				_kids[i] = new ImageFrame()
				{
					ID = i + "dancer",
					Image = "2221_ballerina" + (i + 1)
				};

				UI.Controls.Add(_kids[i]);
			}

			// Subclasses have already filled the word list and letter matrix when this call
			// reaches the base.
			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			// Each tween runs to its end, then is reversed and reset. The angle travels -0.5 → 1.0
			// → -0.5 for _tweener1, and -1.0 → 0.5 → -1.0 for _tweener2.
			_tweener1.Update(gameTime);

			if (_tweener1.IsEnded)
			{
				// reverse tween.
				_tweener1.Reverse();
				_tweener1.Reset();
			}

			_tweener2.Update(gameTime);

			if (_tweener2.IsEnded)
			{
				// reverse tween.
				_tweener2.Reverse();
				_tweener2.Reset();
			}

			// coordinate di connessione ad anchor delle singole ballerine e relative luci
			var pos1 = GetRelativeFromAnchor(-520, 215) + MathCommon.GetDirectionFromAngle(_tweener1.Position) * 75;
			var pos2 = GetRelativeFromAnchor(-520, 215) + MathCommon.GetDirectionFromAngle(_tweener1.Position) * 125;

			// Positions are converted back to anchor coordinates because AnchorControl takes
			// anchor values.
			var anchor1 = GetAnchorFromRelative(pos1.X, pos1.Y);
			var anchor2 = GetAnchorFromRelative(pos2.X, pos2.Y);

			// The dancer is rotated by the same tween value used for its offset direction, so its
			// rotation and its place on the arc move together.
			RotateControl(_kids[1], _tweener1.Position);
			AnchorControl(_kids[1], anchor1.X, anchor1.Y);
			AnchorControl(_light[1], anchor2.X, anchor2.Y);


			// Second pair pivots at (-500, -230) with shorter radii, 55 and 105. The dancer–light
			// gap is still 50.
			pos1 = GetRelativeFromAnchor(-500, -230) + MathCommon.GetDirectionFromAngle(_tweener2.Position) * 55;
			pos2 = GetRelativeFromAnchor(-500, -230) + MathCommon.GetDirectionFromAngle(_tweener2.Position) * 105;

			anchor1 = GetAnchorFromRelative(pos1.X, pos1.Y);
			anchor2 = GetAnchorFromRelative(pos2.X, pos2.Y);

			// _kids[0] and _light[0] use _tweener2. The first pair above used index 1 with
			// _tweener1.
			RotateControl(_kids[0], _tweener2.Position);
			AnchorControl(_kids[0], anchor1.X, anchor1.Y);
			AnchorControl(_light[0], anchor2.X, anchor2.Y);

			// Runs after this frame's rotations and anchors are set, so the base works with the
			// updated placement.
			base.Update(gameTime);
		}

		// aggiunta animazione di trasparenza e sposta su metodo da girare nelle sottoclassi
		protected override void OnWordComplete()
		{
			// Acts only while the word is still in _wordToFind. The word is removed below, so
			// completing it a second time skips the animation.
			if (_wordToFind.Contains(_currWord))
			{
				// If no button text matches, index stays 0 and button 0 is animated. If several
				// match, the last match wins.
				int index = 0;
				for (int i = 0; i < _wordButton.Count; i++)
				{
					if (_wordButton[i].Text.Equals(_currWord))
					{
						index = i;
					}
				}
				// Blinking combined with transparent movement for a duration of 2.0, starting at
				// once and without bringing the button to the front.
				Actions.AddAction(new ActionDescriptor { Widget = _wordButton[index], Criteria = ActionCriteria.Duration, Effect = ActionEffect.Blinking | ActionEffect.TransparentMovement, Duration = 2.0f, Delay = 0.0f, BringToFront = false });
				_animationWordSound = 1.0f;
				_wordToFind.Remove(_currWord) ;
			}
			// The base runs after the word has been removed from _wordToFind, so it sees the
			// shortened list.
			base.OnWordComplete();
		}
		/// <summary>
		/// Fills an 8×8 grid of letter positions. The first index sets x, rising from about -305 to
		/// 215, and the second sets y, falling from about 243 to -247. Outer columns bow outward:
		/// column 0 runs x -305.7 at j=0, -281.5 at j=4 and -304.8 at j=7.
		/// </summary>
		protected override void LayoutControls()
		{
			_positionMatrix[0, 0] = new Vector2(-305.7408f, 242.8704f);
			_positionMatrix[0, 1] = new Vector2(-295.3704f, 168.9815f);
			_positionMatrix[0, 2] = new Vector2(-285.5556f, 92.03707f);
			_positionMatrix[0, 3] = new Vector2(-281.9445f, 21.29631f);
			_positionMatrix[0, 4] = new Vector2(-281.4815f, -48.14814f);
			_positionMatrix[0, 5] = new Vector2(-285.2778f, -117.2222f);
			_positionMatrix[0, 6] = new Vector2(-293.2408f, -183.6111f);
			_positionMatrix[0, 7] = new Vector2(-304.8148f, -247.3148f);
			_positionMatrix[1, 0] = new Vector2(-227.5f, 231.2963f);
			_positionMatrix[1, 1] = new Vector2(-223.3334f, 160.1852f);
			_positionMatrix[1, 2] = new Vector2(-218.7037f, 89.4445f);
			_positionMatrix[1, 3] = new Vector2(-216.7593f, 19.72221f);
			_positionMatrix[1, 4] = new Vector2(-214.1667f, -44.81481f);
			_positionMatrix[1, 5] = new Vector2(-215f, -112.3148f);
			_positionMatrix[1, 6] = new Vector2(-221.2037f, -178.0556f);
			_positionMatrix[1, 7] = new Vector2(-225.3704f, -239.1667f);
			_positionMatrix[2, 0] = new Vector2(-149.4444f, 227.8704f);
			_positionMatrix[2, 1] = new Vector2(-148.7037f, 155.8334f);
			_positionMatrix[2, 2] = new Vector2(-147.7778f, 84.90746f);
			_positionMatrix[2, 3] = new Vector2(-147.5926f, 19.53705f);
			_positionMatrix[2, 4] = new Vector2(-146.1111f, -44.44445f);
			_positionMatrix[2, 5] = new Vector2(-143.3334f, -107.1296f);
			_positionMatrix[2, 6] = new Vector2(-142.5f, -172.4074f);
			_positionMatrix[2, 7] = new Vector2(-143.7963f, -234.6296f);
			_positionMatrix[3, 0] = new Vector2(-81.3889f, 223.6111f);
			_positionMatrix[3, 1] = new Vector2(-77.50002f, 151.9445f);
			_positionMatrix[3, 2] = new Vector2(-76.94445f, 81.20371f);
			_positionMatrix[3, 3] = new Vector2(-75.92595f, 16.57407f);
			_positionMatrix[3, 4] = new Vector2(-75.83336f, -42.31481f);
			_positionMatrix[3, 5] = new Vector2(-73.9815f, -103.5185f);
			_positionMatrix[3, 6] = new Vector2(-72.31483f, -170f);
			_positionMatrix[3, 7] = new Vector2(-71.94445f, -233.9815f);
			_positionMatrix[4, 0] = new Vector2(-11.94445f, 220.2778f);
			_positionMatrix[4, 1] = new Vector2(-10.83333f, 149.5371f);
			_positionMatrix[4, 2] = new Vector2(-8.796285f, 82.77779f);
			_positionMatrix[4, 3] = new Vector2(-7.777786f, 19.90743f);
			_positionMatrix[4, 4] = new Vector2(-5.370356f, -40.83333f);
			_positionMatrix[4, 5] = new Vector2(-3.333333f, -101.6667f);
			_positionMatrix[4, 6] = new Vector2(-4.074071f, -167.037f);
			_positionMatrix[4, 7] = new Vector2(-1.666667f, -232.2222f);
			_positionMatrix[5, 0] = new Vector2(59.53705f, 219.9075f);
			_positionMatrix[5, 1] = new Vector2(62.12962f, 150.8334f);
			_positionMatrix[5, 2] = new Vector2(62.96295f, 82.03705f);
			_positionMatrix[5, 3] = new Vector2(59.62962f, 17.5f);
			_positionMatrix[5, 4] = new Vector2(63.70371f, -42.5f);
			_positionMatrix[5, 5] = new Vector2(65f, -104.1667f);
			_positionMatrix[5, 6] = new Vector2(65.74076f, -167.963f);
			_positionMatrix[5, 7] = new Vector2(67.59262f, -233.7037f);
			_positionMatrix[6, 0] = new Vector2(138.9815f, 222.1297f);
			_positionMatrix[6, 1] = new Vector2(136.6667f, 152.963f);
			_positionMatrix[6, 2] = new Vector2(134.8148f, 83.33333f);
			_positionMatrix[6, 3] = new Vector2(133.6111f, 19.53705f);
			_positionMatrix[6, 4] = new Vector2(135.5556f, -42.96295f);
			_positionMatrix[6, 5] = new Vector2(136.2963f, -103.3333f);
			_positionMatrix[6, 6] = new Vector2(138.7037f, -170.8333f);
			_positionMatrix[6, 7] = new Vector2(139.7222f, -237.5f);
			_positionMatrix[7, 0] = new Vector2(214.1667f, 226.5741f);
			_positionMatrix[7, 1] = new Vector2(209.1667f, 154.5371f);
			_positionMatrix[7, 2] = new Vector2(206.2963f, 86.66666f);
			_positionMatrix[7, 3] = new Vector2(205f, 19.62964f);
			_positionMatrix[7, 4] = new Vector2(203.1481f, -45f);
			_positionMatrix[7, 5] = new Vector2(206.3889f, -109.1667f);
			_positionMatrix[7, 6] = new Vector2(208.3333f, -173.7037f);
			_positionMatrix[7, 7] = new Vector2(215.3704f, -243.3333f);

			// Starting anchors scaled by _scale. Update re-anchors these four controls each frame
			// from its own arc positions.
			AnchorControl(_light[0], _scale, -413, -213);
			AnchorControl(_light[1], _scale, -403, 149);

			AnchorControl(_kids[0], _scale, -428, -230);
			AnchorControl(_kids[1], _scale, -440, 169);

			// Both are assigned before base.LayoutControls so that the base layout reads these
			// values.
			_positionWord = new Vector2(283, 197);
			_stepWord = new Vector2(-135, 55);

			base.LayoutControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 1
	/// </summary>
	public class Stage22211 : RootStage2221
	{
		public Stage22211(GameDirector director)
			: base(director)
		{
		}

		/// <summary>
		/// The context is set before base.Initialize and before LoadControls reads resources, so
		/// "222_Words" and "222_Matrix" resolve within "WRDSRCH.11".
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22211";
			Localization.SetContext("WRDSRCH.11");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			// All visual settings are assigned before base.LoadControls, which is where the base
			// reads them.
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = Color.Gold;
			// Halfway blend of the two glow colors. Yellow·0.8 = (204, 204, 0, 204) and Gold =
			// (255, 215, 0, 255) give about (230, 210, 0, 230).
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			_selectedLetterColor = new Color(255, 104, 255);
			_normalLetterColor = Color.White;

			// Words are split on commas and appended without trimming. A space after a comma stays
			// part of the next word, and an empty entry adds an empty word.
			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			// Row-major layout: cell (i, j) takes the first character of entry i·_count + j. With
			// _count 8, cell (2, 3) reads entry 19. The resource needs at least _count² entries,
			// each non-empty, or indexing throws.
			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			// Word list and matrix are complete here, before RootStage2221 adds the lights and
			// dancers and hands on to the base.
			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 2
	/// </summary>
	public class Stage22212 : RootStage2221
	{
		public Stage22212(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22212";
			// Context "WRDSRCH.12" picks this stage's own word list and matrix from the same
			// resource keys.
			Localization.SetContext("WRDSRCH.12");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			// An orange selected glow, shared with Stage22218.
			_glowSelectedColor = new Color(245, 126, 0);
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			// Both letter colors are white, so selected and unselected letters share one text
			// color.
			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 3
	/// </summary>
	public class Stage22213 : RootStage2221
	{
		public Stage22213(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22213";
			// Context "WRDSRCH.13" feeds this stage's resources.
			Localization.SetContext("WRDSRCH.13");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = new Color(255, 167, 0);
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			// Selected letters turn red against white normal letters.
			_selectedLetterColor = Color.Red;
			_normalLetterColor = Color.White;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 4
	/// </summary>
	public class Stage22214 : RootStage2221
	{
		public Stage22214(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22214";
			// Context "WRDSRCH.14" feeds this stage's resources.
			Localization.SetContext("WRDSRCH.14");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			// The only green scheme of the eight. (106, 255, 0) scaled by 0.8 dims every channel,
			// alpha included, to about (85, 204, 0, 204).
			_glowColor = new Color(106, 255, 0) * 0.8f;
			_glowSelectedColor = Color.ForestGreen;
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			// The only stage with non-white normal letters: dark blue, turning blue when selected.
			_selectedLetterColor = Color.Blue;
			_normalLetterColor = Color.DarkBlue;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 5
	/// </summary>
	public class Stage22215 : RootStage2221
	{
		public Stage22215(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22215";
			// Context "WRDSRCH.15" feeds this stage's resources.
			Localization.SetContext("WRDSRCH.15");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			// A cyan selected glow. Its halfway blend with yellow·0.8 lands near (102, 213, 112,
			// 230).
			_glowSelectedColor = new Color(0, 222, 223);
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 6
	/// </summary>
	public class Stage22216 : RootStage2221
	{
		public Stage22216(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22216";
			// Context "WRDSRCH.16" feeds this stage's resources.
			Localization.SetContext("WRDSRCH.16");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			_glowSelectedColor = Color.Blue;
			// Blue blended with yellow·0.8 = (204, 204, 0, 204) gives an intersect color of about
			// (102, 102, 128, 230).
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 7
	/// </summary>
	public class Stage22217 : RootStage2221
	{
		public Stage22217(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22217";
			// Context "WRDSRCH.17" feeds this stage's resources.
			Localization.SetContext("WRDSRCH.17");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			// Same glow pair as Stage22211, but with white selected letters instead of pink.
			_glowSelectedColor = Color.Gold;
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}

	/// <summary>
	/// Chapter 22-2221
	/// Caleidoscopio 8
	/// </summary>
	public class Stage22218 : RootStage2221
	{
		public Stage22218(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/Chapter22/Backgrounds/back_22218";
			// Context "WRDSRCH.18" feeds this stage's resources.
			Localization.SetContext("WRDSRCH.18");

			base.Initialize(controllingPlayer, settings);
		}
		public override void LoadControls()
		{
			_glowImg = "circle";
			_wordImg = "2221_poligono";

			_glowColor = Color.Yellow * 0.8f;
			// Same orange selected glow and white letters as Stage22212. Only the background and
			// context differ.
			_glowSelectedColor = new Color(245, 126, 0);
			_glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);

			_selectedLetterColor = Color.White;
			_normalLetterColor = Color.White;

			var words = Localization.GetResource<string>("222_Words").Split(',');
			foreach (var word in words)
			{
				_wordToFind.Add(word);

			}

			// Same row-major read as in the other stages. "222_Matrix" under "WRDSRCH.18" must
			// supply at least _count² non-empty entries.
			string[] strArray = Localization.GetResource<string>("222_Matrix").Split(',');
			_letterMatrix = new char[_count, _count];

			for (int i = 0; i < _count; i++)
			{
				for (int j = 0; j < _count; j++)
				{
					_letterMatrix[i, j] = strArray[i * _count + j][0];
				}
			}

			base.LoadControls();
		}
	}
}
