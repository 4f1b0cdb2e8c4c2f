/*
 * Holds named 2D anchor points, sorted by key. The table is filled either from text entries of the
 * form @id=x,y; or by adding points under generated keys p0, p1 and so on.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.UI
{
    public class AnchorTable : SortedList<string, Vector2>
    {
        private int _nextAnchorID;

        #region Public Properties

        /// <summary>
        /// The index follows sorted key order, not insertion order, so "p10" comes before "p2".
        /// </summary>
        public Vector2 this[int index]
        {
            get { return base[this.Keys.ElementAt(index)]; }
            set { base[this.Keys.ElementAt(index)] = value; }
        }

        #endregion

        #region Public Methods

        public void LoadAnchors(string data)
        {
            this.Clear();

            try
            {
                int i = 0;
                while (true)
                {
                    int s = data.IndexOf('@', i);
                    int e = data.IndexOf(';', i);
                    if (s == -1 || e == -1)
                        break;

                    // For "@a=1.5,2;" this slice keeps the ';', giving id "a", x 1.5 and y 2; any
                    // text before the @ is skipped.
                    string l = data.Substring(s, e - s + 1);

                    string id = l.Substring(1, l.IndexOf('=') - 1).Trim();
                    string av= l.Substring(l.IndexOf('=') + 1).Trim();

                    float x = Single.Parse(av.Substring(0, av.IndexOf(',')), NumberFormatInfo.InvariantInfo);
                    float y = Single.Parse(av.Substring(av.IndexOf(',') + 1, av.IndexOf(';') - av.IndexOf(',') - 1), NumberFormatInfo.InvariantInfo);

                    Vector2 a = new Vector2(x, y);

                    this.Add(id, a);

                    i = e + 1;
                }
            }
            catch (Exception)
            {
                // Any parse error, null data or duplicate id ends up here; entries added before
                // the failure stay in the table.
                throw new InvalidOperationException("Invalid board anchors data.");
            }
        }

        public void Add(Vector2 anchor)
        {
            string id = null;

            // Starting from null makes the loop run at least once, and keys that already exist are
            // skipped; the counter is never reset, not even by LoadAnchors.
            while (String.IsNullOrWhiteSpace(id) || this.ContainsKey(id))
                id = String.Format("p{0}", _nextAnchorID++);

            this.Add(id, anchor);
        }

        #endregion
    }
}
