/*
 * Supplies the data for a set of puzzle stages: grid stages built on RootStageU013 and
 * RootStageU014, and piece stages under RootStageT011. Each concrete stage only assigns fields and
 * calls its base. Its constructor sets per-stage values such as background, marker, scale or piece
 * count. Its LoadControls override fills the puzzle fields and calls the base LoadControls as its
 * final step. The grid stages supply an N×N int grid, a bool grid of the same shape and N
 * semicolon-separated image names, where N is 5 under RootStageU013 and 6 under RootStageU014. The
 * piece stages supply one semicolon-separated text record per piece, and set music and background
 * in Initialize before calling the base Initialize.
 */
using Microsoft.Xna.Framework;

using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Five-by-five stage with a square marker. StageU0134 to StageU0138 all use back_U013 and
    /// differ only in marker, grids and image names.
    /// </summary>
    public class StageU0134 : RootStageU013
    {
        /// <summary>
        /// The base constructor runs before this body, so the background and marker assigned here
        /// replace any value it set.
        /// </summary>
        public StageU0134(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            // Across StageU0134 to StageU0138 the marker cycles Square, Diamond, Circle, Square,
            // Diamond.
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Every row and every column holds 0 to 4 exactly once; for example row 1 reads
            // 3,0,4,2,1 and column 0 reads 0,3,4,1,2.
            _sudokuLogic = new int[,]
            {   {0,1,2,3,4},
                {3,0,4,2,1},
                {4,3,1,0,2},
                {1,2,3,4,0},
                {2,4,0,1,3}
            };

            
            // Same 5×5 shape as _sudokuLogic, so each flag lines up with one cell of it; 13 of the
            // 25 flags here are true.
            _sudokuLayout = new bool[,] 
            {   {false, true, false, false, true},
                {true, false, true, true, true},
                {true, false, true, false, true},
                {false, true, false, false, false},
                {false, true, false, true, true}
            };

            // Five names, one for each distinct value 0 to 4 in _sudokuLogic, with no spaces
            // around the semicolons.
            _sudokuImg = "sudoku_fioriLoto;sudoku_anatra;sudoku_zanzara;sudoku_giunchi;sudoku_rana";

            // Called last, so both grids and the image list are already assigned when the base
            // method runs.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Same pattern as StageU0134 with a diamond marker and its own grids and image names.
    /// </summary>
    public class StageU0135 : RootStageU013
    {
        public StageU0135(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Diamond;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 4 once; column 0 is simply 0,1,2,3,4, and row 4 reads
            // 4,3,2,1,0.
            _sudokuLogic = new int[,]
            {   {0,2,1,3,4},
                {1,0,4,2,3},
                {2,4,3,0,1},
                {3,1,0,4,2},
                {4,3,2,1,0}
            };

            // 11 of these 25 flags are true; the grid must stay 5×5 to line up with _sudokuLogic.
            _sudokuLayout = new bool[,] 
            {   {false, false, true, false, false},
                {false, false, true, true, true},
                {false, true, false, false, false},
                {false, true, true, true, true},
                {false, false, false, true, true}
            };

            // Five names for the values 0 to 4, in the same semicolon format as the other stages.
            _sudokuImg = "sudoku_ragazzaScuola;sudoku_libro2;sudoku_gomma;sudoku_lavagna;sudoku_zaino";

            // Base call stays last so it sees the three fields assigned above.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Circle-marker stage whose grid is a plain cyclic shift.
    /// </summary>
    public class StageU0136: RootStageU013
    {
        public StageU0136(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row is the row above shifted one place right, so cell [r,c] equals (c − r) mod
            // 5. For [2,0] that gives (0 − 2) mod 5 = 3, which matches the third row. The main
            // diagonal is therefore all zeros.
            _sudokuLogic = new int[,]
            {   {0,1,2,3,4},
                {4,0,1,2,3},
                {3,4,0,1,2},
                {2,3,4,0,1},
                {1,2,3,4,0}
            };

            // 13 of 25 flags are true; rows 1 and 3 each have four.
            _sudokuLayout = new bool[,] 
            {   {false, true, false, true, false},
                {true, true, true, false, true},
                {true, false, true, false, false},
                {true, true, true, false, true},
                {false, false, false, false, true}
            };

            // Five names, matching the values 0 to 4.
            _sudokuImg = "sudoku_valigia;sudoku_auto;sudoku_bicicletta;sudoku_nave;sudoku_aereo";

            // Called after the fields are set, as in the other stages.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Square marker again, like StageU0134.
    /// </summary>
    public class StageU0137: RootStageU013
    {
        public StageU0137(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 4 once; the blank line before the closing brace adds
            // nothing to the array.
            _sudokuLogic = new int[,]
            {   {0,3,2,1,4},
                {2,1,3,4,0},
                {4,0,1,2,3},
                {3,2,4,0,1},
                {1,4,0,3,2}

            };

            
            // Only 10 of 25 flags are true, the fewest among the five-by-five stages here (the
            // others have 13, 11, 13 and 11).
            _sudokuLayout = new bool[,] 
            {   {false, false, false, false, true},
                {true, false, true, true, false},
                {true, true, true, false, false},
                {false, false, false, true, false},
                {false, false, true, false, true}
            };

            // Five names for the values 0 to 4.
            _sudokuImg = "sudoku_dentifricio;sudoku_pettine;sudoku_sapone;sudoku_spazzolino;sudoku_asciugamano";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Last of the five-by-five stages, with a diamond marker.
    /// </summary>
    public class StageU0138: RootStageU013
    {
        public StageU0138(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Diamond;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 4 once; row 3 reads 4,3,0,1,2 and column 3 reads
            // 3,2,0,1,4.
            _sudokuLogic = new int[,]
            {   {0,4,2,3,1},
                {1,0,3,2,4},
                {2,1,4,0,3},
                {4,3,0,1,2},
                {3,2,1,4,0}
            };

            // 11 of 25 flags are true; column 0 has four of them.
            _sudokuLayout = new bool[,] 
            {   {true, false, false, false, false},
                {false, false, true, false, true},
                {true, false, true, false, true},
                {true, false, true, false, false},
                {true, true, false, true, false}
            };

            // Five names for the values 0 to 4.
            _sudokuImg = "sudoku_maglietta;sudoku_armadio;sudoku_maglione;sudoku_specchio;sudoku_pantaloni";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Shared base for the six-by-six stages. It fixes the particle effect, the count of 6 and the
    /// layout tables once, so StageU0141 to StageU014A set only background, marker and puzzle data.
    /// </summary>
    public class RootStageU014 : RootStageU01
    {
        /// <summary>
        /// Runs before each subclass constructor body, which then adds background and marker
        /// without touching _particleEffect or _count.
        /// </summary>
        public RootStageU014(GameDirector director) : base(director) 
        {
            _particleEffect = "CircleStars2";
            // 6 matches the six rows and columns of every grid and the six image names in each
            // subclass below.
            _count = 6;
        }

        /// <summary>
        /// Replaces the layout values with fixed coordinate tables before calling
        /// base.LayoutControls, so they are in place when it runs.
        /// </summary>
        protected override void LayoutControls()
        {
            // Seven entries. The first six are spaced about 114 apart (−367, −253, −139, −25, 91,
            // 206), and the last sits 137 beyond the sixth.
            _posX = new float[] { -367, -253, -139, -25, 91, 206, 343 };
            // Six entries running symmetrically from −253 to 253 in steps of about 101.
            _posY = new float[] { -253, -152, -51, 51, 153, 253 };

            // Assigned here rather than in the constructor, so it is set again on every
            // LayoutControls call.
            _scale = 0.65f;

            // Called last so the base sees the position tables and scale just assigned.
            base.LayoutControls();
        }
    }

    /// <summary>
    /// First of ten six-by-six stages; their markers alternate Circle, Square from StageU0141
    /// through StageU014A.
    /// </summary>
    public class StageU0141 : RootStageU014
    {
        public StageU0141(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 5 once, and so does every 2×3 block; for example rows
            // 0–1, columns 0–2 hold 4,2,0,1,5,3.
            _sudokuLogic = new int[,]
            {
                {4, 2, 0, 5, 3, 1},
                {1, 5, 3, 0, 4, 2},
                {3, 4, 5, 1, 2, 0},
                {2, 0, 1, 4, 5, 3},
                {0, 3, 4, 2, 1, 5},
                {5, 1, 2, 3, 0, 4}
            };

            // 25 of the 36 flags are true.
            _sudokuLayout = new bool[,]
            {
                {true, false, true, true, true, true},
                {true, true, true, true, true, false},
                {true, true, false, false, true, true},
                {true, false, true, true, false, true},
                {true, false, false, true, true, false},
                {false, true, true, true, false, true}
            };


            // Names end in _a to _f: six entries for the values 0 to 5.
            _sudokuImg = "20931_a;20931_b;20931_c;20931_d;20931_e;20931_f";

            // Base call last, after all three puzzle fields are assigned.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Square-marker six-by-six stage.
    /// </summary>
    public class StageU0142 : RootStageU014
    {
        public StageU0142(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Row 0 reads 5,1,2,0,4,3 and column 0 reads 5,0,4,3,2,1; each row and column holds 0
            // to 5 once.
            _sudokuLogic = new int[,]
            {
                {5, 1, 2, 0, 4, 3},
                {0, 3, 1, 4, 5, 2},
                {4, 2, 3, 5, 1, 0},
                {3, 4, 5, 2, 0, 1},
                {2, 5, 0, 1, 3, 4},
                {1, 0, 4, 3, 2, 5}
            };

            // 25 of 36 flags are true, and row 4 has only two.
            _sudokuLayout = new bool[,]
            {
                {true, true, false, false, true, true},
                {true, true, true, false, true, true},
                {true, false, false, true, true, true},
                {true, true, false, true, true, true},
                {false, true, false, false, true, false},
                {true, true, false, true, true, true}
            };

            // Six names with suffixes a to f.
            _sudokuImg = "20932_a;20932_b;20932_c;20932_d;20932_e;20932_f";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Circle-marker six-by-six stage.
    /// </summary>
    public class StageU0143 : RootStageU014
    {
        public StageU0143(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 5 once; column 0 reads 0,1,3,2,5,4.
            _sudokuLogic = new int[,]
            {
                {0, 5, 1, 2, 3, 4},
                {1, 4, 3, 5, 0, 2},
                {3, 2, 0, 4, 1, 5},
                {2, 3, 5, 1, 4, 0},
                {5, 0, 4, 3, 2, 1},
                {4, 1, 2, 0, 5, 3}
            };

            // 24 of 36 flags are true.
            _sudokuLayout = new bool[,]
            {
                {true, false, true, false, true, true},
                {true, false, true, true, true, true},
                {false, true, true, false, true, false},
                {true, true, true, false, false, false},
                {true, false, true, true, true, true},
                {true, false, false, true, true, true}
            };


            // Six numbered names, a to f.
            _sudokuImg = "20933_a;20933_b;20933_c;20933_d;20933_e;20933_f";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Square-marker six-by-six stage.
    /// </summary>
    public class StageU0144 : RootStageU014
    {
        public StageU0144(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Row 0 reads 1,3,0,4,5,2, a different arrangement of the same six values.
            _sudokuLogic = new int[,]
            {
                {1, 3, 0, 4, 5, 2},
                {5, 4, 2, 0, 1, 3},
                {0, 5, 3, 2, 4, 1},
                {2, 1, 4, 3, 0, 5},
                {3, 0, 1, 5, 2, 4},
                {4, 2, 5, 1, 3, 0}
            };

            // 23 of 36 flags are true; rows 2 and 4 have two each.
            _sudokuLayout = new bool[,]
            {
                {true, true, true, true, false, true},
                {true, true, false, true, true, true},
                {false, true, false, true, false, false},
                {false, false, true, true, true, true},
                {true, false, true, false, false, false},
                {true, true, true, true, false, true}
            };

            // Six numbered names, a to f.
            _sudokuImg = "20934_a;20934_b;20934_c;20934_d;20934_e;20934_f";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Circle-marker six-by-six stage.
    /// </summary>
    public class StageU0145 : RootStageU014
    {
        public StageU0145(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,]
            {
                {4, 2, 3, 0, 1, 5},
                {5, 0, 2, 1, 3, 4},
                {1, 3, 4, 5, 0, 2},
                {2, 5, 1, 3, 4, 0},
                {3, 4, 0, 2, 5, 1},
                {0, 1, 5, 4, 2, 3}
            };

            // 21 of 36 flags are true.
            _sudokuLayout = new bool[,]
            {
                {true, true, true, false, true, true},
                {true, false, true, false, false, true},
                {false, false, false, true, true, false},
                {true, false, true, true, true, true},
                {true, false, false, true, false, false},
                {true, true, true, false, true, false}
            };

            // First six-by-six stage here whose image names are words rather than the numbered a–f
            // pattern; there are still exactly six.
            _sudokuImg = "sudoku_scarpeGiocoliere;sudoku_circo;sudoku_birilliGiocoliere;sudoku_facciaGiocoliere;sudoku_cerchiGiocoliere;sudoku_cappelloMago";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Square-marker six-by-six stage.
    /// </summary>
    public class StageU0146 : RootStageU014
    {
        public StageU0146(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,]
            {
                { 1, 5, 4, 3, 2, 0 },
                { 2, 3, 0, 4, 1, 5 },
                { 3, 4, 2, 5, 0, 1 },
                { 0, 1, 5, 2, 3, 4 },
                { 4, 0, 3, 1, 5, 2 },
                { 5, 2, 1, 0, 4, 3 }
            };

            // 21 of 36 flags are true; the spaces inside the braces do not change the array.
            _sudokuLayout = new bool[,]
            {
                { true, false, true, true, true, false},
                { false, true, false, false, false, true},
                { false, true, true, true, true, true},
                { false, true, true, false, true, true},
                { false, true, false, false, true, false},
                { true, false, true, true, false, true}
            };

            // Six word names, one per value 0 to 5.
            _sudokuImg = "sudoku_pulcino;sudoku_casettaGalline;sudoku_mucca;sudoku_uova;sudoku_campo;sudoku_gallina";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Circle-marker six-by-six stage.
    /// </summary>
    public class StageU0147 : RootStageU014
    {
        public StageU0147(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // The unusual indentation does not affect the initializer; it is still a 6×6 grid.
            _sudokuLogic = new int[,]
               {
            { 3, 4, 1, 2, 0, 5 },
            { 1, 5, 0, 4, 3, 2 },
            { 0, 2, 3, 5, 1, 4 },
            { 4, 3, 5, 1, 2, 0 },
            { 5, 0, 2, 3, 4, 1 },
            { 2, 1, 4, 0, 5, 3 }
               };

               // 18 of 36 flags are true, the fewest among the six-by-six stages; row 3 has only
               // one.
               _sudokuLayout = new bool[,]
               {
            { true, true,false,true,true,false},
            { false, true, true, false, true, true},
            { false, false, true, false, true, false},
            { false, false, true, false, false, false},
            { true, true, false, true,  true, false},
            { true, true, false, true, false, false}
               };

               // Six word names for the values 0 to 5.
               _sudokuImg = "sudoku_noceCocco;sudoku_palma;sudoku_facciaScimmia;sudoku_banana;sudoku_liana;sudoku_papagallo";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Square-marker six-by-six stage.
    /// </summary>
    public class StageU0148 : RootStageU014
    {
        public StageU0148(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,]
            {
                {5, 4, 2, 1, 0, 3},
                {3, 0, 1, 4, 2, 5},
                {4, 1, 5, 0, 3, 2},
                {0, 2, 3, 5, 1, 4},
                {1, 3, 4, 2, 5, 0},
                {2, 5, 0, 3, 4, 1}
            };

            // The comma after the last value in row 4 is allowed by C# array initializers and adds
            // no seventh column; 19 of 36 flags are true.
            _sudokuLayout = new bool[,]
            {
                { false, true, true, false, true, true},
                { false, true, false, false, false, true},
                { false, true, false, true, false, false},
                { false, false, true, true, true, true},
                { true, false, false, false, false, true,},
                { true, true, false, true, true, true}
            };

            // Six word names for the values 0 to 5.
            _sudokuImg = "sudoku_pippistrello;sudoku_strega;sudoku_zucca;sudoku_cappelloStrega;sudoku_scopa;sudoku_gatto";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Circle-marker six-by-six stage.
    /// </summary>
    public class StageU0149 : RootStageU014
    {
        public StageU0149(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            _sudokuLogic = new int[,]
            {
                {3, 4, 5, 0, 2, 1},
                {2, 0, 3, 1, 5, 4},
                {1, 5, 4, 2, 3, 0},
                {4, 2, 0, 3, 1, 5},
                {0, 3, 1, 5, 4, 2},
                {5, 1, 2, 4, 0, 3}
            };

            // 20 of 36 flags are true.
            _sudokuLayout = new bool[,]
            {
                { false, true, false, false, true, false},
                { false, false, true, true, true, true},
                { true, false, false, true, true, true},
                { true, true, true, false, true, false},
                { true, true, false, true, false, false},
                { false,true, false, false, true, true}
            };

            // Six word names for the values 0 to 5.
            _sudokuImg = "sudoku_vaso;sudoku_carriola;sudoku_annaffiatoio;sudoku_paletta;sudoku_fiori;sudoku_zappa";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Last six-by-six stage, with a square marker.
    /// </summary>
    public class StageU014A : RootStageU014
    {
        public StageU014A(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U014";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // The comma after the final row is allowed by C# and adds no seventh row.
            _sudokuLogic = new int[,]
            {
               { 5, 1, 2, 0, 3, 4 },
               { 4, 3, 0, 2, 5, 1},
               { 1, 2, 5, 4, 0, 3},
               { 3, 0, 4, 1, 2, 5},
               { 2, 4, 3, 5, 1, 0},
               { 0, 5, 1, 3, 4, 2},
            };

            // 20 of 36 flags are true.
            _sudokuLayout = new bool[,]
            {
               { false, true, true, false, true, true},
               { true, false, true, true, false, true},
               { false, true, false, true, true, false},
               { true, true, true, false, true, true},
               { true, false, false, true, false, false},
               { false, false, true, false, true, false}
            };

            // Six word names for the values 0 to 5.
            _sudokuImg = "sudoku_giostra1;sudoku_campetto;sudoku_palla;sudoku_altalena;sudoku_dondolo;sudoku_scivolo";

            base.LoadControls();
        }
    }

    /// <summary>
    /// Adds no members; only forwards the director to RootStage2164.
    /// </summary>
    public class RootStageT01 : RootStage2164
    {
        public RootStageT01(GameDirector director)
            : base(director)
        {
        }
    }

    /// <summary>
    /// A further forwarding layer; every piece stage in this document derives from it.
    /// </summary>
    public class RootStageT011 : RootStageT01
    {
        public RootStageT011(GameDirector director)
            : base(director)
        {
        }
    }

    /// <summary>
    /// Four-piece stage. It never assigns _scale, so it keeps whatever value the base classes give
    /// it.
    /// </summary>
    public class StageT0111 : RootStageT011
    {
        public StageT0111(GameDirector director)
            : base(director)
        {
            // Must be assigned before the next line, which sizes the array from it; it also equals
            // the four records in _tangramConfig.
            _pieceCount = 4;
            // Only the length is fixed here; the slots stay at their default values in this
            // constructor.
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        /// <summary>
        /// Assigns music and background before base.Initialize, so both are already set when the
        /// base runs; controllingPlayer and settings are passed through unchanged.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            // The number 21641 matches the 21641_ prefix of every piece name below.
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back_21641";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // One verbatim string per piece, with semicolon-separated fields padded with spaces
            // for alignment. The first field names the piece, and nine more follow in every
            // record. A varying count of values comes last: six for pezzo1 and eight for pezzo2.
            // The records are listed 1, 4, 2, 3, so array position does not follow the number in
            // the name.
            _tangramConfig = new string[] 
            {
				 @"21641_pezzo1;  351; 177;   -96.20;  92.2;      -2.51311;       255; 000; 199;      0;      949;2;1021;251;847;262",
				 @"21641_pezzo4; -291; 202;   -124.0; -30.0;      -3.25160;       255; 255; 000;      0;      675;464;1014;743;742;713",
				 @"21641_pezzo2;   88; 250;    30.80; -44.8;      -1.90000;       255; 000; 000;      0;      670;668;2;684;214;517;468;505",
				 @"21641_pezzo3; -119; 224;    167.4; -62.0;       0.00000;       000; 000; 255;      0;      396;315;674;315;450;459"
            };

            // Called after _tangramConfig is filled.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Five-piece stage at scale 0.81.
    /// </summary>
    public class StageT0112 : RootStageT011
    {
        public StageT0112(GameDirector director)
            : base(director)
        {
            _pieceCount = 5;
            _piecesConfig = new PieceConfig[_pieceCount];
            // Set in the constructor, so the value is in place before Initialize or LoadControls
            // can run on the instance.
            _scale = 0.81f;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            // Matches the 21642_ prefix of the piece names.
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back_21642";

            base.Initialize(controllingPlayer, settings);
        }


        public override void LoadControls()
        {
            // The comma after the last record is allowed by C# array initializers and adds no
            // sixth element, so the count still matches _pieceCount of 5. The trailing values run
            // from six (pezzo1) to ten (pezzo2, pezzo5).
            _tangramConfig = new string[] 
            {
				 @"21642_pezzo1;  360;  60;  118.8;   -8.8;  0.00000; 255;255;0;      0;  2;378;42;418;2;430",
				 @"21642_pezzo2; -168; 169;  178.4; -114.2;  3.39867; 0;255;0;        0;  582;276;729;187;779;215;853;489;638;482",
				 @"21642_pezzo3; -350; 143;   35.4; -169.8; -3.62280; 255;31;112;     0;  133;2;249;373;94;344;2;253",
				 @"21642_pezzo4;  300; 228; -198.6; -123.8; -1.57000; 95;120;255;     0;  582;182;635;4;848;2;901;179",
				 @"21642_pezzo5;  125; 171;    -17;  -95.4; -1.35800; 104;255;255;    0;  314;340;254;228;264;69;577;2;365;330",
            };

            // Called after the records are assigned.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Eight pieces, the most here, at scale 0.65, the smallest scale among these stages.
    /// </summary>
    public class StageT0113 : RootStageT011
    {
        public StageT0113(GameDirector director)
            : base(director)
        {
            _scale = 0.65f;
            _pieceCount = 8;
            // Sized after _pieceCount is set to 8.
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            // Matches the 21643_ prefix of the piece names.
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back_21643";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Eight records, matching _pieceCount; pezzo5 to pezzo7 have 1 in the tenth field,
            // where the others have 0.
            _tangramConfig = new string[]{
				@"21643_pezzo1;  -161; 224;  -82.66; -161.00; -3.4600; 0;244;215;    0;  526;733;860;759;868;1013;677;1013;484;948",
				@"21643_pezzo2;  -343; 171;  145.30; -177.30;  7.8410; 255;63;227;   0;  100;487;179;485;257;598;198;920;0;920;0;617",
				@"21643_pezzo3;   100; 218;   88.30;  -41.17; -2.9710; 0;255;0;      0;  459;137;709;2;889;2;889;286;466;286",
				@"21643_pezzo4;   334; 150; -154.30;  -72.50; -1.2646; 37;31;255;    0;  245;485;474;484;436;840;246;839",
				@"21643_pezzo5;   -11; 168; -148.50;   22.17;  0.0000; 255;63;227;   1;  679;313;800;313;800;371;679;371",
				@"21643_pezzo6;    41; 147; -184.00;   47.00;  0.0000; 63;244;255;   1;  678;370;753;370;753;414;678;414",
				@"21643_pezzo7;   252; 281; -209.67;   67.67; -1.4400; 157;0;255;    1;  799;311;836;311;836;376;799;376",
				@"21643_pezzo8;   395; 231;  259.66; -105.67; -2.1380; 157;0;255;    0;  845;264;933;264;933;406;845;406"
            };

            base.LoadControls();
        }
    }

    /// <summary>
    /// Four-piece stage at scale 0.67.
    /// </summary>
    public class StageT0114 : RootStageT011
    {
        public StageT0114(GameDirector director)
            : base(director)
        {
            _scale = 0.67f;
            _pieceCount = 4;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            // Matches the 21644_ prefix of the piece names.
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back_21644";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Four records whose trailing counts differ: pezzo1 ends with eight values, pezzo2
            // ten, pezzo3 and pezzo4 six.
            _tangramConfig = new string[]{
				@"21644_pezzo1; -299;154; -102.0; -194.6; -1.2000; 255;91;255;   0;  40;2;299;250;152;485;2;233",
				@"21644_pezzo2; -133;208;   64.8;   15.4;  2.0000; 255;255;0;    0;  661;294;758;364;741;533;467;609;548;362",
				@"21644_pezzo3;  100;221;  171.0;  163.0; -3.1746; 255;0;184;    0;  466;619;746;794;640;853",
				@"21644_pezzo4;  331;231;  -62.4;  -23.0; -1.6878; 0;86;255;     0;  951;294;1022;534;764;538"
            };

            base.LoadControls();
        }
    }

    /// <summary>
    /// Four-piece stage that sets its scale in Initialize rather than in the constructor.
    /// </summary>
    public class StageT0115 : RootStageT011
    {
        public StageT0115(GameDirector director)
            : base(director)
        {
            _pieceCount = 4;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back_21645";

            // Runs with the music and background already assigned.
            base.Initialize(controllingPlayer, settings);

            // Unlike the sibling stages, _scale is assigned after base.Initialize returns. It
            // therefore holds its earlier value while the base Initialize runs, and 0.67 only from
            // then on.
            _scale = 0.67f;
        }

        public override void LoadControls()
        {
            // The extra space inside pezzo1's trailing values is part of that field's text, like
            // the alignment padding elsewhere.
            _tangramConfig = new string[]{
				@"21645_pezzo1; -314;  87;  19.6;   -1.0; -1.4900; 255;255;0;    0;  174;3;437;312; 218;654",
				@"21645_pezzo2; -148; 197; 140.0;  -55.0; -1.7470; 246;63;255;   0;  300;667;430;690;371;1012;8;941",
				@"21645_pezzo3;  347;  99;  15.8; -232.2;  1.5683; 255;104;0;    0;  0;330;164;3;161;659",
				@"21645_pezzo4;  156; 182; -97.6;  -65.2; -3.2459; 45;63;255;    0;  456;486;811;282;755;657;442;619"
            };

            base.LoadControls();
        }
    }

    /// <summary>
    /// Three pieces, the fewest among these stages.
    /// </summary>
    public class StageT0116 : RootStageT011
    {
        public StageT0116(GameDirector director)
            : base(director)
        {
            _pieceCount = 3;
            // Placed between the count and the array; the array depends only on _pieceCount, so
            // this order is harmless.
            _scale = 0.665f;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back_21646";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Three records matching _pieceCount; all have 0 in the tenth field.
            _tangramConfig = new string[]{
				@"21646_pezzo1;    254; 167;    20.40; -263.4;     2.7780;     255; 119; 255;      0;      442;87;951;0;948;282",
				@"21646_pezzo2;   -238; 153;    43.60; -115.0;     4.7049;     095; 063; 255;      0;      3;427;267;330; 524;779;3;779",
				@"21646_pezzo3;     59; 188;   -153.0; -86.40;     4.0920;     246; 000; 000;      0;      124;3;552;305;544;328;4;172"
            };

            base.LoadControls();
        }
    }

    /// <summary>
    /// Five pieces at scale 0.88; names switch to the 201pezzo pattern from here on.
    /// </summary>
    public class StageT0117 : RootStageT011
    {
        public StageT0117(GameDirector director)
            : base(director)
        {
            _scale = 0.88f;
            _pieceCount = 5;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            // back1 pairs with 201pezzo11–15; the next stages pair back2 to back5 with 201pezzo2x
            // to 201pezzo5x in the same way.
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back1";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Five records, one per piece, each with eight trailing values.
            _tangramConfig = new string[] 
            {
				 @"201pezzo11;    161; 163;   -118.17; -15.33;     1.93580;   255; 255; 000;    0;  813;543;1007;470;981;599;867;689",
				 @"201pezzo12;    -12; 217;    17.170;  22.00;    -0.47520;   255; 000; 199;    0;  73;557;230;750;98;764;0;701",
				 @"201pezzo13;   -312; 139;    93.000; -116.0;    -3.15260;   000; 255; 255;    0;  339;6;495;0;567;370;380;344",
				 @"201pezzo14;    294; 162;   -70.000; -133.8;    -2.03270;   000; 255; 000;    0;  0;533;144;264;273;373;239;536",
				 @"201pezzo15;   -181; 182;   -8.5000; -43.00;     0.00890;   000; 086; 255;    0;  567;855;679;855;679;949;567;904"
            };

            base.LoadControls();
        }
    }

    /// <summary>
    /// Five pieces at scale 0.88.
    /// </summary>
    public class StageT0118 : RootStageT011
    {
        public StageT0118(GameDirector director)
            : base(director)
        {
            _pieceCount = 5;
			_piecesConfig = new PieceConfig[_pieceCount];
            // Assigned after the array here, unlike StageT0117; the order does not matter because
            // the array uses only _pieceCount.
            _scale = 0.88f;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back2";
            
            base.Initialize(controllingPlayer, settings);
        }

		public override void LoadControls()
		{
			// Five records; pezzo23 and pezzo24 end with ten values, the rest with eight.
			_tangramConfig = new string[] 
            {
				 @"201pezzo21;    -152; 204;   156.30; -181.00;    -0.4229;   000; 255; 039;  0;  282;374;483;378;535;565;427;622",
				 @"201pezzo22;     171; 140;   41.830; -149.35;    -0.0138;   063; 244; 255;  0;  351;854;493;856;570;953;368;948",
				 @"201pezzo23;    -306; 216;   79.190; -25.110;    -3.2116;   255; 000; 199;  0;  633;256;797;379;806;459;609;442;565;289",
				 @"201pezzo24;     312; 204;  -125.22; -23.410;    -3.1360;   000; 086; 255;  0;  231;731;345;647;456;627;448;810;249;810",
				 @"201pezzo25;      72; 241;  -162.70; -164.40;    -0.1135;   255; 255; 000;  0;  723;853;525;826;463;696;713;757"
            };

			// Called last, after the records are assigned.
			base.LoadControls();
		}
    }

    /// <summary>
    /// Six pieces at scale 0.9, the largest scale among these stages.
    /// </summary>
    public class StageT0119 : RootStageT011
    {
        public StageT0119(GameDirector director)
            : base(director)
        {
            _scale = 0.9f;
            _pieceCount = 6;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back3";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Six records; pezzo31 is the only record in the document with 2 in the tenth field.
            _tangramConfig = new string[] 
            {
				 @"201pezzo31;    201; 270;    284.78; -191.8;     0.0000;    000; 086; 255;     2;      460;621;532;621;536;687;460;687",
				 @"201pezzo32;     42; 196;    216.66; -143.3;    -3.3158;    255; 000; 184;     0;      745;462;812;572;720;705;544;684;526;577",
				 @"201pezzo33;    273; 164;    85.960; -26.68;     2.1477;    063; 244; 255;     0;      38;743;196;847;74;917;0;886",
				 @"201pezzo34;   -175; 205;   -25.280; -60.74;     2.1239;    255; 255; 000;     0;      965;251;997;341;955;462;829;469;832;322",
				 @"201pezzo35;   -324; 200;   -192.71; -138.5;     1.8306;    000; 086; 255;     0;      843;0;962;30;993;137;941;248;838;137",
				 @"201pezzo36;    351; 251;   -281.84; -85.67;     1.4298;    255; 000; 199;     0;      983;0;1024;38;1010;106;939;128;893;83"
            };

            // Called after the six records are set.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Five pieces at scale 0.88.
    /// </summary>
    public class StageT011A : RootStageT011
    {
        public StageT011A(GameDirector director)
            : base(director)
        {
            _scale = 0.88f;
            _pieceCount = 5;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back4";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // pezzo43 has 1 in the tenth field. The trailing counts grow from twelve values
            // (pezzo41) to fourteen (pezzo42) and sixteen (pezzo43).
            _tangramConfig = new string[] 
            {
				 @"201pezzo41;     24; 197;   -130.2; -175.5;     -1.2124;    255; 091; 255;    0;  693;0;769;12;794;80;830;254;603;251;562;148",
				 @"201pezzo42;    266; 200;    97.20; -162.8;     -0.5021;    255; 255; 000;    0;  133;0;335;78;335;158;175;259;87;210;0;119;49;49",
				 @"201pezzo43;   -337; 146;    1.060; -68.20;      0.0000;    255; 000; 184;    1;  0;936;53;919;105;919;155;936;155;979;97;996;50;996;0;979",
				 @"201pezzo44;   -171; 213;    77.33; -6.800;      1.2430;    000; 086; 255;    0;  853;685;956;802;925;895;813;899;811;818",
				 @"201pezzo45;   -324; 244;   -70.67; -0.500;     -1.8039;    000; 255; 000;    0;  208;855;348;812;325;934;181;964"
            };

            // Called last, after the records are assigned.
            base.LoadControls();
        }
    }

    /// <summary>
    /// Six-piece stage at scale 0.88, the last in the document.
    /// </summary>
    public class StageT011B : RootStageT011
    {
        public StageT011B(GameDirector director)
            : base(director)
        {
            _scale = 0.88f;
            _pieceCount = 6;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Tangram01/Backgrounds/back5";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Six records, matching _pieceCount; pezzo52 has 1 in the tenth field, where the
            // others have 0.
            _tangramConfig = new string[] 
            {
				 @"201pezzo51;    148; 186;   -228.70; -132.7;     0.4853;    255; 091; 255;      0;     361;0;503;267;374;267;289;72",
				 @"201pezzo52;    276; 176;   -171.31; -124.7;     0.0000;    255; 255; 000;      1;     83;0;150;0;150;287;83;287",
				 @"201pezzo53;   -100; 151;    17.500; -134.0;     0.0000;    000; 000; 255;      0;     0;375;350;375;350;483;0;483",
				 @"201pezzo54;    363; 136;    26.240; -219.4;     1.5656;    000; 255; 033;      0;     0;0;81;21;81;373;0;373",
				 @"201pezzo55;   -122; 261;    28.800; -39.00;    -3.1383;    063; 244; 255;      0;     205;270;683;269;684;368;328;369",
				 @"201pezzo56;   -344; 161;    236.50; -122.0;     0.0483;    255; 034; 255;      0;     170;0;306;125;191;299;151;171;153;50"
            };

            // Base call stays last so the six records are in place when it runs.
            base.LoadControls();
        }
    }
}
