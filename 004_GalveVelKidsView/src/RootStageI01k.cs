/*
 * Builds and serves one letter-sequence puzzle stage: SetLevel picks puzzle sizes from the level
 * index, and CreateSequence turns a random set of distinct letters into a repeating sequence in
 * which some positions are replaced by guess tokens. The resulting string goes into the first slot
 * of the inherited sequence array. The base class then asks GetButtonImage, GetButtonOverlay and
 * GetButtonSpawnSound for the art and sound of each letter. The first two are backed by
 * per-instance queues and dictionaries, so a letter keeps the same back and sound once it has been
 * asked for.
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

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.IO;
using GalveVel.Core.View;

/*
    Stage I-1.k
    type: cabriolet
    name: carrucole
    total-attempts: 4
 */

namespace GalveVel.Kids.View
{
	/// <summary>
    /// The stage I-1.k .
	/// </summary>
	public class RootStageI01k : RootStage2031
	{
        public static string GameName = "Sequence0";

        public static string Indexes = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16";

        private int _levelIndex;
        private string _backgroundFilename;

        /// <summary>
        /// Backs are handed out in queue order to letters on their first request, then remembered
        /// in _assignedButtonBacks, so four backs cover at most four distinct letters.
        /// </summary>
        private Queue<string> _buttonBacks;
        private Dictionary<char, string> _assignedButtonBacks;

        /// <summary>
        /// Unlike the backs, the sounds are shuffled once per instance, so the letter-to-sound
        /// pairing differs between stage instances.
        /// </summary>
        private Queue<string> _buttonSounds;
        private Dictionary<char, string> _assignedButtonSounds;

        /// <summary>
        /// Initializes a new instance of the <see cref="RootStageI01k"/> class.
        /// </summary>
        /// <param name="director">The game director.</param>
        public RootStageI01k(GameDirector director)
            : base(director)
        {
            this.GoalDelay = 2000;
            _entryRescale = 0.63f;

            this.HasNavigationButtons = false;

            // The level index comes from the flow; SetLevel builds the sequence and loads content.
            this.SetLevel(Flow.Current.GetNextLevel(this));

            _buttonBacks = new Queue<string>(
                new string[]
                {
                    "seq_bollino1",
                    "seq_bollino2",
                    "seq_bollino3",
                    "seq_bollino4"
                });

            _assignedButtonBacks = new Dictionary<char, string>();

            _buttonSounds = new Queue<string>(
                new string[]
                {
                    "sequenze_beep1",
                    "sequenze_beep2",
                    "sequenze_beep3",
                    "sequenze_beep4"
                }.Shuffle());

            _assignedButtonSounds = new Dictionary<char, string>();
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.BackgroundImage = _backgroundFilename;

            base.Initialize(controllingPlayer, settings);
        }

        public string GetPattern(int length)
        {
            // The source letters are all distinct, so any prefix of a scramble yields that many
            // different letters.
            return Randomizer.ScrambleString("ABCDEFGHILMNOPQ").Substring(0, length);
        }

        public void SetLevel(int levelIndex)
        {
            _levelIndex = levelIndex;

            // Reset because CreateSequence adds each sequence's guessCount to this total.
            _totalMatches = 0;
            switch (_levelIndex)
            {
                case 0:
                case 1:
                    // E.g. letters "AB" repeat to "ABABAB", and only the last position becomes a
                    // guess with two choices.
                    _sequences[0] = this.CreateSequence(this.GetPattern(2), 2, 6, 1, 2);
                    break;
                case 2:
                    _sequences[0] = this.CreateSequence(this.GetPattern(2), 2, 7, 2, 2);
                    break;
                case 3:
                    _sequences[0] = this.CreateSequence(this.GetPattern(2), 2, 8, 3, 2);
                    break;
                case 4:
                case 5:
                    // The sequence length is 9 at level 4 and 10 at level 5.
                    _sequences[0] = this.CreateSequence(this.GetPattern(3), 3, 5 + _levelIndex, 3, 2);
                    break;
                default:
                    _sequences[0] = this.CreateSequence(this.GetPattern(4), 4, 10, Randomizer.RandomInt(3,4), 2);
                    break;
            }

            _backgroundFilename = "Chapters/CompilationA/Backgrounds/back_stars";

            _sequencesCount = 1;

            base.LoadContent();
        }

        // Gets the back animation image filename for the given sequence letter
        public override string GetButtonImage(char ch)
        {
            // '?' always gets the same back and never takes one from the queue.
            if (ch == '?')
                return "seq_bollino4";

            string result = null;
            if(!_assignedButtonBacks.TryGetValue(ch, out result))
            {
                result = _buttonBacks.Dequeue();
                _assignedButtonBacks.Add(ch, result);
            }
            
            return result;
        }

        // Gets the overlay image filename for the given sequence letter
        public override string GetButtonOverlay(char ch)
        {
            if (ch == '?')
                return null;

            switch (ch)
            {
                case 'A': return "seq_A";
                case 'B': return "seq_B";
                case 'C': return "seq_C";
                case 'D': return "seq_D";
                case 'E': return "seq_E";
                case 'F': return "seq_F";
                case 'G': return "seq_G";
                case 'H': return "seq_H";
                case 'I': return "seq_I";
                case 'L': return "seq_L";
                case 'M': return "seq_M";
                case 'N': return "seq_N";
                case 'O': return "seq_O";
                case 'P': return "seq_P";
                case 'Q': return "seq_Q";
            }

            // Letters outside the table get an empty overlay name, while '?' gets null.
            return "";
        }

        // Gets the spawn sound for the given sequence letter
        public override string GetButtonSpawnSound(char ch)
        {
            if (ch == '?')
                return "sequenze_sbagliata";

            string result = null;
            if (!_assignedButtonSounds.TryGetValue(ch, out result))
            {
                result = _buttonSounds.Dequeue();
                _assignedButtonSounds.Add(ch, result);
            }

            return result;
        }

        protected string CreateSequence(string distinct, int patternLength, int seqLength, int guessCount, int guessLength)
        {
            _totalMatches += guessCount;

            // A guess cannot offer more choices than there are distinct letters.
            if (guessLength > distinct.Length)
                guessLength = distinct.Length;

            int letterCount = distinct.Length;
            List<char> distinctLetters = new List<char>();
            string pattern = "";
            for (int i = 0; i < letterCount; i++)
                distinctLetters.Add(distinct[i]);
            // Appends shuffled rounds of the distinct letters until patternLength is reached; with
            // patternLength equal to the letter count, as in every SetLevel call, the pattern is
            // one permutation.
            while (pattern.Length < patternLength)
            {
                foreach (var ch in distinctLetters.Shuffle())
                {
                    pattern += ch;
                    if (pattern.Length >= patternLength)
                        break;
                }
            }

            string result = "";
            // Repeats the pattern, e.g. "AB" with seqLength 6 gives "ABABAB".
            for (int i = 0; i < seqLength; i++)
                result += pattern[i % patternLength];

            int[] indexes = new int[guessCount];
            indexes[0] = seqLength - 1; // The last pattern must be a guessable one
            List<int> l = new List<int>();
            // Extra guess positions come from 3 up to seqLength-2, so they never hit the first
            // three letters or the last one; l[0] is skipped after the shuffle.
            for (int i = 3; i < seqLength - 1; i++)
                l.Add(i);
            l = l.Shuffle().ToList();
            for (int i = 1; i < guessCount; i++)
            {
                indexes[i] = l[i];
            }
            // Each replacement lengthens the string, so working from the highest index down keeps
            // lower indexes pointing at the right letters.
            indexes = indexes.OrderByDescending(e => e).ToArray();

            string tmp = result;
            for (int i = 0; i < guessCount; i++)
            {
                // Letters are read from tmp, the unmodified sequence, not from result.
                string s = "" + tmp[indexes[i]];

                string join = distinct.Remove(distinct.IndexOf(s[0]), 1);
                string scrambled = Randomizer.ScrambleString(join);
                scrambled = scrambled.Substring(0, guessLength - 1);

                s += scrambled;
                s = Randomizer.ScrambleString(s);

                // The token is the choice count, the scrambled choices (the right letter plus
                // guessLength-1 others), then the right letter. E.g. 'B' in "ABABAB" with "AB"
                // becomes "2ABB" or "2BAB", giving "ABABA2ABB".
                s = s.Insert(0, guessLength.ToString()) + tmp[indexes[i]];

                result = result.Remove(indexes[i], 1);
                // The single letter at the index is swapped for its token.
                result = result.Insert(indexes[i], s);
            }

            return result;
        }
	}
}
