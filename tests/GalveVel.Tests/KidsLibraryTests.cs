/*
 * Checks four things: how the anchor table loads, names and indexes anchors, that a pitch change
 * rewrites a recorded wave file in place, and how a web action sends its request and runs its
 * callbacks. Each test builds its own input: anchor text, a one-second 16-bit mono sine wave in a
 * temporary file, or a one-request HTTP server on a free loopback port. The file and the listener
 * are removed in finally and using blocks, so they go away even when an assertion fails.
 */
using System;
using System.Linq;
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
            // The names are written out of order, p1 before p0, so the index check below shows
            // that position follows key order, not text order; the spaces and line breaks between
            // entries still give a count of 2.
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
            // An anchor with one coordinate instead of two is rejected with the same exception
            // type.
            Assert.Throws<InvalidOperationException>(() => anchors.LoadAnchors("@b=1;"));
        }

        [Fact]
        public void UnnamedAnchorsSkipNamesAlreadyTaken()
        {
            var anchors = new AnchorTable();
            anchors.LoadAnchors("@p0=0,0;");

            // Unnamed anchors take the next free pN name: p0 is taken, so these become p1 and p2.
            anchors.Add(new Vector2(5, 6));
            anchors.Add(new Vector2(7, 8));

            Assert.Equal(new Vector2(5, 6), anchors["p1"]);
            Assert.Equal(new Vector2(7, 8), anchors["p2"]);
        }

        [Fact]
        public void ARecordedWaveKeepsItsLengthAndHeaderWhileItsPitchRises()
        {
            // AudioRecorder hands its finished recording to AudioConverter.ApplyPitchChange; no
            // microphone reaches AudioRecorder here, so a recorded wave is written as a file.
            const int rate = 22050, count = rate;
            // A new GUID in the name keeps repeated or parallel runs from sharing one file.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "galvevel-pitch-" + Guid.NewGuid().ToString("N") + ".wav");
            using (var w = new System.IO.BinaryWriter(System.IO.File.Create(path)))
            {
                // The header is 44 bytes and describes PCM: the RIFF size is 36 plus the data
                // bytes (36 + 44100 = 44136 for one second), then a 16-byte fmt chunk with format
                // 1, one channel, a byte rate of rate*2, a block align of 2 and 16 bits.
                w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + count * 2);
                w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16);
                w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(count * 2);
                // An amplitude of 12000 stays inside the 16-bit range of ±32767, so the sine is
                // never clipped.
                for (int i = 0; i < count; i++)
                    w.Write((short)(12000 * Math.Sin(2 * Math.PI * 440 * i / rate)));
            }
            try
            {
                byte[] before = System.IO.File.ReadAllBytes(path);

                GalveVel.Core.Media.AudioConverter.ApplyPitchChange(path, 2f);

                byte[] after = System.IO.File.ReadAllBytes(path);
                // The file is rewritten in place with the same byte count and the same first 44
                // header bytes.
                Assert.Equal(before.Length, after.Length);
                Assert.Equal(before.Take(44), after.Take(44));
                // An octave up: about twice the zero crossings of the 440 Hz tone (880 a second),
                // counted away from the start where the shifter fills its window.
                Func<byte[], int> crossings = wave =>
                {
                    int n = 0;
                    // Counting starts 4096 samples (8192 bytes) past the header, and i + 3 <
                    // Length keeps both samples of each pair inside the array. About 17954 samples
                    // remain, which gives roughly 716 crossings before the change and 1432 after.
                    for (int i = 44 + 2 * 4096; i + 3 < wave.Length; i += 2)
                        if ((BitConverter.ToInt16(wave, i) < 0) != (BitConverter.ToInt16(wave, i + 2) < 0))
                            n++;
                    return n;
                };
                double ratio = (double)crossings(after) / crossings(before);
                Assert.InRange(ratio, 1.7, 2.3);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void AWebActionPostsItsFormAndHeadersAndHandsTheAnswerBack()
        {
            // A server on the loopback address answers one request with what it received.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port; the TCP listener is stopped right away so
            // that the HTTP listener can bind that port.
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new System.Net.HttpListener())
            {
                server.Prefixes.Add("http://localhost:" + port + "/");
                server.Start();
                var served = System.Threading.Tasks.Task.Run(() =>
                {
                    var context = server.GetContext();
                    string body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    // The reply puts the method, path, X-Kid header and body in one string,
                    // separated by spaces, so a single comparison checks all four.
                    byte[] answer = System.Text.Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Request.Headers["X-Kid"] + " " + body);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                // Both callbacks complete the same source, and a failure gives a "failed:" string.
                // The equality check below then shows the error rather than only timing out.
                var answered = new System.Threading.Tasks.TaskCompletionSource<string>();
                new GalveVel.Core.Helpers.WebAction("http://localhost:" + port + "/", "scores", "POST")
                    .AddHeader("X-Kid", "7")
                    .AddParameters(GalveVel.Core.Helpers.WebContentTypes.ApplicationFormUrlEncoded, new[] { new System.Collections.Generic.KeyValuePair<string, string>("name", "a b") })
                    .WhenSucceded(stream => answered.TrySetResult(new System.IO.StreamReader(stream).ReadToEnd()))
                    .WhenFailed(error => answered.TrySetResult("failed: " + error))
                    .Submit();

                Assert.True(answered.Task.Wait(TimeSpan.FromSeconds(10)));
                // The space in "a b" must arrive in the form body encoded as %20.
                Assert.Equal("POST /scores 7 name=a%20b", answered.Task.Result);
                // Waiting on the server task makes sure it has finished before the listener is
                // disposed.
                Assert.True(served.Wait(TimeSpan.FromSeconds(10)));
            }
        }
    }
}
