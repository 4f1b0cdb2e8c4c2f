/*
 * Specialises RootStage206 for a family of tilt-maze stages. The root class starts and stops the
 * accelerometer across Resume, Suspend and Close. It pins the screen orientation to the current
 * one while the stage is open and restores the saved set on Close. It also throttles the bounce
 * sound and draws the object into the end position before switching to MazeGameState.Ending. Each
 * Stage2063x subclass only configures itself: its constructor sets sprites, object scale, start
 * and end positions, extra positions, maze polylines and placement values, and its Initialize
 * picks the background before calling the base. Prepare and Close each toggle the screen lock
 * once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class RootStage2063 : RootStage206
    {
        /// <summary>
        /// Cooldown in seconds for the bounce sound. Update subtracts frame time, and BodyBounce
        /// plays only when the value is below zero, then resets it to 0.7, so the sound repeats at
        /// most about once per 0.7 s.
        /// </summary>
        protected float _lastBounceSoundTime;

        /// <summary>
        /// Orientation set that was supported before LoadControls narrowed it; Close writes it
        /// back.
        /// </summary>
        private DisplayOrientation _displayOrientation;
        /// <summary>
        /// Keeps the disappearing sound to a single play even though WhenReachingEnd is entered
        /// repeatedly until the object arrives.
        /// </summary>
        private bool _endAudio;
        /// <summary>
        /// May be null. Every start and stop checks for null first and is paired with the base flag
        /// _isAccelerometerReady.
        /// </summary>
        private Microsoft.Devices.Sensors.Accelerometer _accelerometer;

        public RootStage2063(GameDirector director)
            : base(director)
        {
            _endAudio = false;
            // The sensor is only fetched here; Resume is what starts it.
            _accelerometer = GameContext.Current.Input.Accelerometer;
        }

        public override void LoadContent()
        {
            // Both sound names are assigned before base.LoadContent so the base load sees them.
            _reverseSound = "206_pallinaAvanza";
            _forwardSound = "206_pallinaAvanza";

            base.LoadContent();
        }

        public override void LoadControls()
        {
            // The cast requires the registered IGraphicsDeviceManager service to be a
            // GraphicsDeviceManager; any other type throws InvalidCastException.
            GraphicsDeviceManager gdm = (GraphicsDeviceManager)GameContext.Current.Game.Services.GetService(typeof(IGraphicsDeviceManager));
            _displayOrientation = gdm.SupportedOrientations;
            // The base inversion flag is set only when the window is in LandscapeLeft at load
            // time.
            _invertAccelerometerValues = Director.Game.Window.CurrentOrientation == DisplayOrientation.LandscapeLeft;
            // Restricting the supported orientations to the current one stops the view from
            // rotating while the stage runs. Close restores the set saved above.
            gdm.SupportedOrientations = Director.Game.Window.CurrentOrientation;

            base.LoadControls();
        }

        public override void Resume()
        {
            // Starts the sensor only when it exists and is not already running. If Start throws,
            // the exception is swallowed and the flag stays false, so the next Resume tries again.
            if (_accelerometer != null && !_isAccelerometerReady)
            {
                try
                {
                    _accelerometer.Start();
                    _isAccelerometerReady = true;
                }
                catch
                {
                    _isAccelerometerReady = false;
                }
            }

            base.Resume();
        }

        public override void Suspend()
        {
            // Mirror of Resume. The flag ends up false whether Stop succeeds or throws, so a later
            // Resume will call Start again.
            if (_accelerometer != null && _isAccelerometerReady)
            {
                try
                {
                    _accelerometer.Stop();
                    _isAccelerometerReady = false;
                }
                catch
                {
                    _isAccelerometerReady = false;
                }
            }

            base.Suspend();
        }

        public override void Prepare()
        {
            // The lock is toggled rather than set, so Prepare and Close must be called as a pair.
            // A Prepare without its Close leaves the lock flipped.
            GameContext.Current.ToggleScreenLock();

            base.Prepare();
        }

        public override void Close()
        {
            GraphicsDeviceManager gdm = (GraphicsDeviceManager)GameContext.Current.Game.Services.GetService(typeof(IGraphicsDeviceManager));
            // Undoes the orientation lock from LoadControls before the sensor is stopped.
            gdm.SupportedOrientations = _displayOrientation;

            if (_accelerometer != null && _isAccelerometerReady)
            {
                try
                {
                    _accelerometer.Stop();
                    _isAccelerometerReady = false;
                }
                catch (Exception)
                {
                    _isAccelerometerReady = false;
                }
            }

            // Second toggle, matching the one in Prepare.
            GameContext.Current.ToggleScreenLock();

            base.Close();
        }

        public override void Update(GameTime gameTime)
        {
            // Counts the bounce-sound cooldown down by the frame time, going negative once it
            // expires.
            _lastBounceSoundTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            base.Update(gameTime);
        }

        /// <summary>
        /// On each call, moves the body a fraction of the remaining offset toward the end point and
        /// shrinks the object. The step is offset × dt × 2, an exponential approach: at dt = 1/60
        /// each call covers about 3.3% of what is left. Scale falls by dt/5, which is 0.2 per
        /// second, so an object at 0.4 reaches zero after about 2 s. Once within 0.005 simulation
        /// units, scale is forced to 0 and the state switches to Ending.
        /// </summary>
        protected override void WhenReachingEnd()
        {
            // _endPosition is in display units while the body works in simulation units, so it
            // goes through ConvertUnits.ToSimUnits before subtracting.
            Vector2 dir = ConvertUnits.ToSimUnits(_endPosition) - _object.Body.Position;
            float distance = dir.Length();

            if (!_endAudio)
            {
				Audio.Play("206_scomparire");
				_endAudio = true;
            }

            // The early return skips the move and shrink for the arriving call, so the final Scale
            // is exactly 0.
            if (distance < 0.005f)
            {
                _object.Scale = 0.0f;

                SetState(MazeGameState.Ending);

                return;
            }

            // This override takes no GameTime argument, so the frame duration comes from the
            // shared GameContext.
            dir *= (float)GameContext.Current.GameTime.ElapsedGameTime.TotalSeconds * 2.0f;

            _object.Body.Position += dir;

            _object.Scale -= (float)GameContext.Current.GameTime.ElapsedGameTime.TotalSeconds / 5.0f;
        }

        protected override void BodyBounce()
        {
            // Plays only for bounces faster than 2 simulation units per second, and only after the
            // cooldown has run out.
            if (_object.Body.LinearVelocity.Length() > 2.0f && _lastBounceSoundTime < 0.0f)
            {
                _lastBounceSoundTime = 0.7f;
                Audio.Play("206_pallinaRimbalza");
            }

            // The base bounce handling runs whether or not a sound was played.
            base.BodyBounce();
        }

    }

    /// <summary>
    /// First maze stage. The constructor only fills base fields and needs the base constructor to
    /// have created _object and _maze, since it writes to both.
    /// </summary>
    public class Stage20631 : RootStage2063
    {
        public Stage20631(GameDirector director) : base(director)
        {
            _objectSprite = "2063_elementbegin124";
            _goalSprite = "2063_elementend12";

            // Object scale at the start; WhenReachingEnd later shrinks it from this value toward
            // zero.
            _object.Scale = 0.4f;
            _startPosition = new Vector2(252.5f, -153.3f);
			_endPosition = new Vector2(-245.0f, -18.06f);
			_goalDistanceTol = 0.1f; 
			_hasGoalMarker = false;

			// One extra position; the other stages add one or two, and Stage20636 adds none.
			_specialPositions.Add(new Vector2(-123.7f, -162f));

			// Groups follow the LoadFromString format, for example "5, 2760, 1625, …" is a
			// five-point polyline. With scale 1 and no rotation, the coordinates are only
			// recentred. The trailing // numbers sit outside the string literals and are not
			// parsed.
			_maze.LoadFromString(1, false,
				"5, 2760, 1625, 2760, 1587, 2232, 1587, 2232, 1767, 2362, 1767, " + // 2
				"5, 2257, 1806, 2232, 1806, 2232, 2023, 2759, 2023, 2759, 1677, " + // 6
				"4, 2260, 1662, 2260, 1623, 2312, 1623, 2312, 1803, " + // 10
				"3, 2338, 1586, 2338, 1731, 2387, 1731, " + // 13
				"3, 2363, 1696, 2470, 1696, 2470, 1623, " + // 16
				"3, 2442, 1660, 2442, 1621, 2597, 1621, " + // 19
				"4, 2365, 1623, 2392, 1623, 2392, 1662, 2338, 1662, " + // 23
				"2, 2416, 1588, 2416, 1696, " + // 25
				"4, 2653, 1623, 2653, 1662, 2549, 1662, 2549, 1806, " + // 29
				"10, 2258, 1913, 2339, 1913, 2339, 1876, 2389, 1876, 2389, 1768, 2469, 1768, 2469, 1876, 2495, 1876, 2495, 1914, 2549, 1914, " + // 39
				"3, 2600, 1732, 2600, 1985, 2624, 1985, " + // 42
				"3, 2548, 1768, 2520, 1768, 2520, 1841, " + // 45
				"5, 2652, 1697, 2574, 1697, 2574, 1842, 2496, 1842, 2496, 1659, " + // 50
				"2, 2442, 1842, 2468, 1842, " + // 52
				"2, 2627, 1587, 2627, 1659, " + // 54
				"2, 2627, 1734, 2627, 1770, " + // 56
				"3, 2599, 1733, 2732, 1734, 2732, 1806, " + // 59
				"6, 2363, 1952, 2363, 1913, 2470, 1913, 2470, 1986, 2443, 1986, 2443, 1950, " + // 66
				"5, 2233, 1950, 2338, 1950, 2338, 1986, 2391, 1986, 2391, 1949, " + // 71
				"3, 2417, 1986, 2417, 1804, 2440, 1804, " + // 74
				"3, 2416, 1765, 2416, 1732, 2519, 1732, " + // 77
				"2, 2521, 1623, 2521, 1663, " + // 79
				"2, 2520, 1695, 2548, 1695, " + // 81
				"2, 2679, 1587, 2679, 1697, " + // 83
				"2, 2706, 1662, 2732, 1662, " + // 85
				"4, 2732, 1624, 2732, 1698, 2706, 1698, 2706, 1731, " + // 89
				"2, 2704, 1588, 2704, 1626, " + // 91
				"6, 2653, 2022, 2653, 1951, 2627, 1951, 2627, 1912, 2652, 1912, 2652, 1804, " + // 98
				"6, 2626, 1804, 2706, 1804, 2706, 1843, 2733, 1843, 2733, 1913, 2705, 1913, " + // 105
				"2, 2678, 1840, 2678, 1987, " + // 107
				"2, 2679, 1876, 2702, 1876, " + // 109
				"2, 2680, 1951, 2758, 1951, " + // 111
				"2, 2733, 1951, 2733, 1987, " + // 113
				"2, 2705, 1984, 2705, 2019, " + // 115
				"2, 2521, 1878, 2625, 1878, " + // 117
				"4, 2549, 1879, 2549, 1986, 2574, 1986, 2574, 1912, " + // 121
				"3, 2470, 1950, 2522, 1950, 2522, 2022, " + // 124
				"2, 2495, 1983, 2495, 2022, " + // 126
				"5, 2232, 1876, 2259, 1876, 2259, 1840, 2313, 1840, 2313, 1878, " + // 131
				"3, 2338, 1767, 2338, 1842, 2362, 1842, " + // 134
				"2, 2234, 1696, 2286, 1696, " + // 136
				"3, 2286, 1658, 2286, 1732, 2260, 1732, " + // 139
				"2, 2285, 1802, 2285, 1840, " + // 141
				"2, 2284, 1875, 2284, 1913, " + // 143
				"2, 2258, 1985, 2258, 2022, " + // 145
				"2, 2311, 1985, 2311, 2024, " + // 147
				"2, 2285, 1951, 2285, 1989, " + // 149
				"2, 2363, 1803, 2390, 1803, " + // 151
				"2, 2417, 1878, 2441, 1878, " + // 153
				"3, 2652, 1769, 2680, 1769, 2680, 1804, " + // 156
				"2, 2703, 1769, 2732, 1769, " + // 158
				"2, 2627, 1840, 2653, 1840, " + // 160
				"2, 2232, 1765, 2232, 1809, " + // 162
				"2, 2759, 1678, 2759, 1586" // 164
			);

			_mazeOffset = new Vector2(-1.5f, -4.8f);
			_mazeScale = 0.7286f;
            _foot = 26;
			_objectRadius = 0.1f; 
        }

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Set before base.Initialize so the base initialisation already has the background
            // name.
            BackgroundImage = "Chapters/Chapter06/Backgrounds/back_20631";

            base.Initialize(controllingPlayer, settings);
        }
    }

	/// <summary>
	/// Second maze stage, configured the same way with two extra positions.
	/// </summary>
	public class Stage20632 : RootStage2063
    {
		public Stage20632(GameDirector director) : base(director)
		{
			_objectSprite = "2063_elementbegin124";
			_goalSprite = "2063_elementend12";

			_object.Scale = 0.45f;
			_startPosition = new Vector2(-195f, -165f);
			_goalDistanceTol = 0.1f; 
			_endPosition = new Vector2(231.0f, 140.0f);
			_specialPositions.Add(new Vector2(-255.0f, 156.0f));
			_specialPositions.Add(new Vector2(68.0f, 15.0f));
			_hasGoalMarker = false;

			// Same record format; the first group "5, 1997, 1712, …" is a five-point polyline,
			// followed by 28 further groups.
			_maze.LoadFromString(1, false,
				"5, 1997, 1712, 1910, 1712, 1910, 2040, 2497, 2040, 2497, 1895, " + // 6
				"3, 2053, 1677, 1998, 1677, 1998, 1892, " + // 9
				"5, 1969, 1897, 1969, 1750, 1939, 1750, 1939, 1929, 2113, 1929, " + // 14
				"2, 1997, 1965, 2379, 1965, " + // 16
				"9, 2379, 2002, 2379, 1895, 2497, 1895, 2497, 1605, 1998, 1605, 1998, 1641, 2085, 1641, 2085, 1677, 2143, 1677, " + // 25
				"3, 2115, 1642, 2233, 1642, 2233, 1751, " + // 28
				"4, 2205, 1676, 2205, 1714, 2027, 1714, 2027, 1893, " + // 32
				"2, 2057, 1750, 2057, 1926, " + // 34
				"2, 2058, 1858, 2172, 1858, " + // 36
				"5, 2145, 1856, 2145, 1784, 2217, 1784, 2217, 1822, 2172, 1822, " + // 41
				"4, 2204, 1824, 2204, 1895, 2350, 1895, 2350, 1920, " + // 45
				"5, 2116, 1823, 2116, 1749, 2291, 1749, 2291, 1859, 2232, 1859, " + // 50
				"2, 2253, 1859, 2253, 1787, " + // 52
				"2, 2086, 1713, 2086, 1855, " + // 54
				"4, 2085, 1893, 2174, 1893, 2174, 1929, 2260, 1929, " + // 58
				"2, 2144, 1895, 2144, 1965, " + // 60
				"2, 1969, 1930, 1969, 2001, " + // 62
				"3, 1929, 1965, 1929, 2002, 2348, 2002, " + // 65
				"2, 2174, 1641, 2174, 1714, " + // 67
				"3, 2261, 1643, 2438, 1643, 2438, 1859, " + // 70
				"3, 2379, 1642, 2379, 1858, 2350, 1858, " + // 73
				"3, 2233, 1676, 2350, 1676, 2350, 1822, " + // 76
				"3, 2262, 1713, 2321, 1713, 2321, 1892, " + // 79
				"3, 2318, 1929, 2291, 1929, 2291, 1964, " + // 82
				"2, 2409, 1675, 2409, 1893, " + // 84
				"2, 2467, 1606, 2467, 1713, " + // 86
				"3, 2467, 1749, 2467, 1786, 2497, 1786, " + // 89
				"2, 2467, 1820, 2467, 1893, " + // 91
				"2, 1998, 1641, 1998, 1689" // 93
			);

			_mazeOffset = new Vector2(0.14f, 0.64f);
			_mazeScale = 0.7306f;
            _foot = 26;
			_objectRadius = 0.1f; 
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter06/Backgrounds/back_20632";

			base.Initialize(controllingPlayer, settings);
		}
	}

 	/// <summary>
 	/// Third maze stage; it uses the 356 object sprite and the 34 goal sprite.
 	/// </summary>
 	public class Stage20633 : RootStage2063
    {
        public Stage20633(GameDirector director)
            : base(director)
        {
            _objectSprite = "2063_elementbegin356";
            _goalSprite = "2063_elementend34";

			_startPosition = new Vector2(-56.0f, -190.0f);
			_endPosition = new Vector2(17.0f, 187.0f);
			_object.Scale = 0.5f;
			_goalDistanceTol = 0.1f; 
			_specialPositions.Add(new Vector2(-277.0f, -168.0f));
			_specialPositions.Add(new Vector2(274.0f, 143.0f));
			_hasGoalMarker = false;
			
			// The first group holds 84 points, so it consumes 1 + 168 values before the next
			// count, 5, is read at index 169.
			_maze.LoadFromString(1, false,
				"84, 2155, 1632, 2142, 1668, 2117, 1668, 2104, 1634, 2081, 1634, 2069, 1665, 2042, 1665, 2030, 1635, 2006, 1634, 1994, 1667, 1967, 1667, 1956, 1635, 1932, 1635, 1918, 1668, 1931, 1705, 1919, 1737, 1931, 1771, 1919, 1803, 1932, 1842, 1918, 1872, 1932, 1909, 1919, 1940, 1931, 1977, 1919, 2012, 1933, 2044, 1956, 2044, 1967, 2012, 1994, 2012, 2007, 2046, 2031, 2046, 2043, 2012, 2067, 2012, 2081, 2044, 2105, 2044, 2117, 2010, 2142, 2010, 2154, 2046, 2180, 2046, 2189, 2010, 2213, 2010, 2227, 2044, 2253, 2044, 2267, 2010, 2292, 2009, 2305, 2046, 2328, 2046, 2342, 2010, 2365, 2010, 2379, 2043, 2403, 2043, 2414, 2010, 2440, 2010, 2452, 2044, 2478, 2044, 2490, 2009, 2514, 2009, 2526, 1976, 2514, 1940, 2526, 1908, 2515, 1872, 2528, 1839, 2515, 1803, 2526, 1769, 2514, 1735, 2527, 1702, 2513, 1668, 2491, 1668, 2476, 1634, 2453, 1634, 2441, 1667, 2414, 1667, 2401, 1634, 2377, 1634, 2365, 1670, 2340, 1668, 2328, 1634, 2304, 1634, 2292, 1668, 2266, 1668, 2253, 1632, 2229, 1632, 2217, 1668, 2191, 1668, 2179, 1635, " + // 117
				"5, 1929, 1702, 1955, 1702, 1967, 1736, 1992, 1736, 2005, 1701, " + // 122
				"6, 2029, 1702, 2041, 1737, 2029, 1770, 2042, 1804, 2031, 1839, 2005, 1839, " + // 129
				"5, 2029, 1770, 2005, 1770, 1994, 1805, 1968, 1804, 1955, 1772, " + // 134
				"5, 1967, 1806, 1956, 1838, 1967, 1876, 1955, 1907, 1967, 1941, " + // 139
				"7, 2178, 1838, 2154, 1838, 2141, 1804, 2154, 1771, 2142, 1735, 2115, 1735, 2104, 1771, " + // 146
				"14, 1968, 1873, 1993, 1873, 2005, 1906, 2031, 1906, 2042, 1873, 2067, 1873, 2080, 1907, 2103, 1907, 2117, 1873, 2142, 1873, 2154, 1907, 2179, 1907, 2192, 1874, 2192, 1873, " + // 160
				"8, 2067, 1668, 2080, 1702, 2067, 1736, 2079, 1772, 2068, 1805, 2079, 1838, 2104, 1838, 2117, 1803, " + // 168
				"2, 2080, 1702, 2104, 1702, " + // 170
				"6, 2142, 1735, 2154, 1701, 2180, 1701, 2192, 1736, 2179, 1771, 2192, 1805, " + // 177
				"3, 2229, 1908, 2216, 1874, 2190, 1874, " + // 180
				"10, 2216, 1874, 2228, 1838, 2216, 1804, 2228, 1771, 2216, 1736, 2228, 1702, 2253, 1702, 2264, 1736, 2291, 1736, 2302, 1701, " + // 190
				"4, 2291, 1736, 2302, 1771, 2291, 1805, 2267, 1805, " + // 194
				"2, 2228, 1771, 2253, 1771, " + // 196
				"7, 2302, 1771, 2329, 1771, 2340, 1736, 2364, 1736, 2376, 1769, 2364, 1804, 2340, 1804, " + // 203
				"7, 2376, 1771, 2403, 1771, 2415, 1736, 2440, 1736, 2451, 1770, 2439, 1804, 2414, 1804, " + // 210
				"3, 2451, 1770, 2477, 1770, 2488, 1737, " + // 213
				"2, 2477, 1770, 2489, 1807, " + // 215
				"2, 2142, 1668, 2154, 1701, " + // 217
				"2, 2340, 1668, 2327, 1703, " + // 219
				"3, 2365, 1670, 2376, 1702, 2403, 1702, " + // 222
				"3, 2439, 1668, 2452, 1703, 2476, 1703, " + // 225
				"6, 2252, 1839, 2266, 1875, 2253, 1906, 2265, 1943, 2254, 1974, 2267, 2010, " + // 232
				"2, 1955, 1975, 1967, 2012, " + // 234
				"15, 1993, 1941, 2003, 1976, 2029, 1976, 2042, 1942, 2068, 1942, 2080, 1975, 2104, 1975, 2116, 1942, 2141, 1942, 2154, 1974, 2178, 1974, 2191, 1941, 2216, 1941, 2229, 1976, 2255, 1976, " + // 249
				"22, 2515, 1872, 2489, 1872, 2476, 1839, 2451, 1839, 2439, 1875, 2415, 1875, 2402, 1839, 2376, 1839, 2364, 1873, 2341, 1873, 2328, 1842, 2303, 1842, 2290, 1872, 2302, 1907, 2328, 1907, 2339, 1941, 2364, 1941, 2378, 1907, 2401, 1907, 2414, 1941, 2440, 1941, 2452, 1907, " + // 271
				"4, 2489, 1872, 2477, 1909, 2489, 1942, 2477, 1976, " + // 275
				"2, 2302, 1907, 2290, 1943, " + // 277
				"3, 2302, 1975, 2328, 1975, 2342, 2010, " + // 280
				"2, 2364, 2011, 2378, 1974, " + // 282
				"2, 2414, 1941, 2403, 1977, " + // 284
				"2, 2441, 1943, 2451, 1974, " + // 286
				"2, 2160, 1632, 2179, 1632" // 288
			);

			_mazeOffset = new Vector2(-1.26f, 9.0f);
			_mazeScale = 0.7286f;
            _foot = 26;
			_objectRadius = 0.1f; 
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter06/Backgrounds/back_20633";

            base.Initialize(controllingPlayer, settings);
        }
   }

 	/// <summary>
 	/// Fourth maze stage. Its maze data is rotated counter-clockwise on load.
 	/// </summary>
 	public class Stage20634 : RootStage2063
    {
        public Stage20634(GameDirector director)
            : base(director)
        {
            _objectSprite = "2063_elementbegin124";
			_startPosition = new Vector2(266.0f, -77.80f);
            _goalSprite = "2063_elementend34";

            _object.Scale = 0.5f;
			_endPosition = new Vector2(266.0f, -28.0f);
			_goalDistanceTol = 0.1f; 
            _specialPositions.Add(new Vector2(23f, 192f));
			_hasGoalMarker = false;

			// rotatedCCW is true, so each point is rotated before scaling and centring. The
			// bounding box, and therefore the centring, uses the rotated coordinates.
			_maze.LoadFromString(1, true,
				"19, 1998, 1915, 1974, 1863, 1999, 1813, 1973, 1759, 2000, 1710, 1976, 1656, 2386, 1656, 2409, 1707, 2386, 1759, 2411, 1812, 2384, 1864, 2412, 1915, 2384, 1969, 2411, 2020, 2384, 2068, 2411, 2123, 2386, 2174, 2411, 2225, 2193, 2225, " + // 22
				"5, 2100, 1914, 2076, 1864, 2024, 1864, 1974, 1966, 2000, 2017, " + // 27
				"7, 2049, 1915, 1973, 2069, 1999, 2122, 1973, 2173, 1999, 2225, 2206, 2225, 2179, 2175, " + // 34
				"11, 2308, 1812, 2282, 1759, 2307, 1708, 2361, 1708, 2334, 1761, 2361, 1813, 2336, 1863, 2282, 1863, 2231, 1758, 2129, 1758, 2079, 1659, " + // 45
				"4, 2336, 1863, 2361, 1914, 2308, 2017, 2359, 2124, " + // 49
				"2, 2334, 2071, 2361, 2017, " + // 51
				"3, 2282, 1656, 2256, 1708, 2204, 1708, " + // 54
				"2, 2152, 1707, 2177, 1757, " + // 56
				"6, 2078, 1761, 2050, 1708, 2025, 1758, 2050, 1812, 2206, 1813, 2257, 1914, " + // 63
				"5, 2104, 1813, 2154, 1915, 2129, 1967, 2076, 1967, 2051, 2020, " + // 68
				"4, 2129, 1967, 2154, 2021, 2127, 2072, 2101, 2018, " + // 72
				"6, 2255, 2122, 2232, 2174, 2284, 2174, 2309, 2122, 2282, 2072, 2127, 2072, " + // 79
				"2, 2232, 2174, 2257, 2226, " + // 81
				"4, 2024, 2069, 2076, 2069, 2102, 2123, 2206, 2123, " + // 85
				"3, 2152, 2122, 2126, 2175, 2155, 2226, " + // 88
				"4, 1999, 2122, 2051, 2122, 2076, 2174, 2026, 2175, " + // 92
				"2, 2332, 2174, 2386, 2174, " + // 94
				"3, 2180, 1863, 2231, 1966, 2283, 1966, " + // 97
				"4, 2307, 1914, 2260, 2018, 2206, 2018, 2180, 1967, " + // 101
				"2, 2205, 1914, 2231, 1864" // 103
			);

			_mazeOffset = new Vector2(-12.22f, -3.079f);
			_mazeScale = 0.73009f;
            _foot = 26;
			_objectRadius = 0.1f; 
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter06/Backgrounds/back_20634";

            base.Initialize(controllingPlayer, settings);
        }
   }

 	/// <summary>
 	/// Fifth maze stage; rotated maze data and a white trace.
 	/// </summary>
 	public class Stage20635 : RootStage2063
    {
        public Stage20635(GameDirector director)
            : base(director)
        {
            _objectSprite = "2063_elementbegin356";
            _goalSprite = "2063_elementend56";

			_startPosition = new Vector2(183.0f, -1.0f);
            _object.Scale = 0.4f;
			_goalDistanceTol = 0.1f; 
			_endPosition = new Vector2(-327.0f, 0.0f);
			_specialPositions.Add(new Vector2(0f, -206f));
			_specialPositions.Add(new Vector2(-97f, 205f));
			// White trace colour, also used by Stage20636; the other stages keep the base default.
			_traceColor = Color.White; 
			_hasGoalMarker = false;
			
			// The first group ends with extra spaces before the next literal, which
			// Convert.ToInt32 ignores when parsing " 2070".
			_maze.LoadFromString(1, true,
				"2, 2370, 2070, 2329, 2070,  " + // 3
				"2, 2368, 2070, 2463, 2225, " + // 6
				"2, 2343, 2068, 2226, 2223, " + // 9
				"5, 2202, 1815, 2202, 1900, 2133, 1900, 2133, 1701, 2154, 1701, " + // 14
				"2, 2178, 1647, 2178, 1733, " + // 16
				"5, 2154, 1731, 2154, 1645, 2178, 1645, 2178, 1615, 2200, 1615, " + // 21
				"3, 2203, 1787, 2203, 1588, 2251, 1588, " + // 24
				"9, 2224, 1617, 2274, 1617, 2274, 1531, 2439, 1530, 2439, 1559, 2487, 1559, 2487, 1587, 2512, 1587, 2512, 1617, " + // 33
				"2, 2275, 1586, 2345, 1586, " + // 35
				"3, 2226, 1587, 2226, 1561, 2274, 1561, " + // 38
				"2, 2297, 1618, 2297, 1589, " + // 40
				"2, 2296, 1561, 2296, 1533, " + // 42
				"3, 2320, 1568, 2392, 1568, 2392, 1531, " + // 45
				"3, 2439, 1617, 2534, 1617, 2534, 1927, " + // 48
				"3, 2535, 1645, 2556, 1645, 2556, 1851, " + // 51
				"8, 2555, 1700, 2580, 1700, 2580, 1899, 2557, 1899, 2557, 1955, 2535, 1955, 2535, 1984, 2512, 1984, " + // 59
				"3, 2487, 2013, 2511, 2013, 2511, 1846, " + // 62
				"4, 2343, 1645, 2487, 1645, 2487, 1704, 2468, 1704, " + // 66
				"4, 2510, 1929, 2487, 1929, 2487, 1732, 2468, 1732, " + // 70
				"2, 2249, 1899, 2249, 1645, " + // 72
				"2, 2203, 1644, 2299, 1644, " + // 74
				"5, 2154, 1873, 2154, 1957, 2179, 1957, 2179, 1985, 2200, 1985, " + // 79
				"3, 2203, 1930, 2203, 2013, 2225, 2013, " + // 82
				"3, 2323, 2041, 2225, 2041, 2225, 1675, " + // 85
				"5, 2181, 1872, 2181, 1841, 2167, 1841, 2167, 1758, 2134, 1758, " + // 90
				"2, 2178, 1929, 2178, 1901, " + // 92
				"6, 2249, 2014, 2274, 2014, 2274, 2068, 2345, 2068, 2345, 2013, 2297, 2013, " + // 98
				"6, 2368, 2070, 2439, 2070, 2439, 2040, 2489, 2040, 2489, 1983, 2345, 1983, " + // 105
				"3, 2345, 2040, 2415, 2040, 2415, 2011, " + // 108
				"2, 2368, 2012, 2465, 2012, " + // 110
				"4, 2320, 1982, 2249, 1982, 2249, 1954, 2489, 1954, " + // 114
				"7, 2463, 1954, 2463, 1756, 2440, 1756, 2440, 1700, 2345, 1700, 2345, 1730, 2298, 1730, " + // 121
				"3, 2296, 1842, 2296, 1700, 2250, 1700, " + // 124
				"4, 2225, 1927, 2320, 1927, 2320, 1899, 2344, 1899, " + // 128
				"5, 2344, 1954, 2344, 1927, 2369, 1927, 2369, 1870, 2297, 1870, " + // 133
				"2, 2274, 1925, 2274, 1731, " + // 135
				"2, 2274, 1900, 2298, 1900, " + // 137
				"3, 2320, 1869, 2320, 1814, 2368, 1814, " + // 140
				"5, 2320, 1788, 2320, 1757, 2369, 1757, 2369, 1729, 2438, 1729, " + // 145
				"2, 2274, 1673, 2465, 1673, " + // 147
				"3, 2321, 1704, 2321, 1616, 2415, 1616, " + // 150
				"2, 2369, 1615, 2369, 1568, " + // 152
				"3, 2391, 1588, 2462, 1588, 2462, 1617, " + // 155
				"2, 2416, 1588, 2416, 1561, " + // 157
				"3, 2343, 1814, 2343, 1784, 2392, 1784, " + // 160
				"3, 2345, 1843, 2393, 1843, 2393, 1930, " + // 163
				"3, 2415, 1953, 2415, 1926, 2440, 1926, " + // 166
				"9, 2394, 1901, 2415, 1901, 2415, 1815, 2392, 1815, 2392, 1755, 2415, 1755, 2415, 1786, 2440, 1786, 2440, 1843, " + // 175
				"2, 2415, 1871, 2441, 1871, " + // 177
				"2, 2439, 1899, 2462, 1899, " + // 179
				"3, 2488, 1815, 2511, 1815, 2511, 1647" // 182
			);

			_mazeOffset = new Vector2(99f, 0.04f);
			_mazeScale = 0.7311f;
            _foot = 26;
			// Smaller object radius than the 0.1 used by stages one to four.
			_objectRadius = 0.08f; 
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter06/Backgrounds/back_20635";

            base.Initialize(controllingPlayer, settings);
        }
   }
}
