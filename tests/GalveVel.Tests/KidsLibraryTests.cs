using System;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    public class KidsLibraryTests
    {
        [Fact]
        public void BoardAnchorsLoadFromTextAndAreIndexedInKeyOrder()
        {
            var anchors = new AnchorTable();
            anchors.LoadAnchors(@"
                @p1=186,-100;
                @p0=-180,-100.5;");

            Assert.Equal(2, anchors.Count);
            Assert.Equal(new Vector2(186, -100), anchors["p1"]);
            Assert.Equal(new Vector2(-180, -100.5f), anchors[0]);
        }

        [Fact]
        public void BoardAnchorsWithRepeatedNameAreRejected()
        {
            var anchors = new AnchorTable();

            Assert.Throws<InvalidOperationException>(() => anchors.LoadAnchors("@a=1,2;@a=3,4;"));
            Assert.Throws<InvalidOperationException>(() => anchors.LoadAnchors("@b=1;"));
        }

        [Fact]
        public void UnnamedAnchorsSkipNamesAlreadyTaken()
        {
            var anchors = new AnchorTable();
            anchors.LoadAnchors("@p0=0,0;");

            anchors.Add(new Vector2(5, 6));
            anchors.Add(new Vector2(7, 8));

            Assert.Equal(new Vector2(5, 6), anchors["p1"]);
            Assert.Equal(new Vector2(7, 8), anchors["p2"]);
        }
    }
}
