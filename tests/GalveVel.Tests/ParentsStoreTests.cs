/*
 * Exercises the parents' corner, the no-ads store and the carousel of other apps through real
 * pointer presses, and answers the parental guard's sum dialog from inside the game. Control finds
 * a control by ID at any depth, and Touch turns its container-relative centre into a window point
 * for xdotool. AnswerGuard fills in the guard's dialog, and Started reads the data of the last
 * intent that was launched. The no-ads tests change shared state: billing ownership and the stored
 * feature flag. OwnedNoAdsIsRestoredOrBoughtAndTurnsAdsOff restores both in a finally block, so
 * later tests again see an unpaid game with ads on. Each test ends with GoHome.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

using Android.App;
using Android.Play.InAppBilling;
using Android.Widget;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids;
using TextPage = GalveVel.Kids.UI.TextPage;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class ParentsStoreTests
    {
        private readonly RunningGame _game;

        public ParentsStoreTests(RunningGame game)
        {
            _game = game;
        }

        [Fact]
        public void ParentsCornerOpensOnlyBehindTheGuardWithAboutUsAndPrivacyPolicy()
        {
            // A wrong sum keeps the corner closed.
            Touch(Control("MainView", "AboutButton"));
            // A false answer types the guard's sum plus one.
            AnswerGuard(false);
            // A refusal brings no view change that could be awaited, so ten game frames are let
            // pass before checking that nothing opened.
            Frames(10);
            Assert.Null(_game.View("WebView"));
            Assert.True(_game.IsActive("MainView"));

            // The right sum opens it (ParentsView, shown under the name "WebView").
            Touch(Control("MainView", "AboutButton"));
            AnswerGuard(true);
            _game.WaitUntil(() => _game.IsActive("WebView"));
            // The view named "WebView" is a ParentsView.
            Assert.IsType<GalveVel.Kids.View.ParentsView>(_game.View("WebView"));

            Touch(Control("WebView", "AboutButton"));
            _game.WaitUntil(() => _game.IsActive("AboutUs"));
            Assert.Contains("Brightleaf Studio", _game.OnGame(() => ((TextPage)Control("AboutUs", "TEXT")).Text));
            Touch(Control("AboutUs", "Back"));
            // Back removes the page's view entirely, not just hides it, before the corner is
            // active again.
            _game.WaitUntil(() => _game.IsActive("WebView") && _game.View("AboutUs") == null);

            Touch(Control("WebView", "PrivacyPolicyButton"));
            _game.WaitUntil(() => _game.IsActive("PrivacyPolicy"));
            Assert.Contains("privacy policy", _game.OnGame(() => ((TextPage)Control("PrivacyPolicy", "TEXT")).Text));
            Touch(Control("PrivacyPolicy", "Back"));
            _game.WaitUntil(() => _game.IsActive("WebView") && _game.View("PrivacyPolicy") == null);

            Touch(Control("WebView", "BackButton"));
            _game.WaitUntil(() => _game.IsActive("MainView") && _game.View("WebView") == null);
            _game.GoHome();
        }

        [Fact]
        public void StoreListsNoAdsAndBuyingOrRestoringLeavesAdsOnWhileUnpaid()
        {
            // The test expects the no-ads feature unpaid at its start, so ads are on and the
            // button shows.
            Assert.True(Ads());
            Assert.True(_game.OnGame(() => Control("MainView", "NoAdsButton").IsVisible));

            Touch(Control("MainView", "NoAdsButton"));
            _game.WaitUntil(() => _game.IsActive("StoreView"));
            // The buy button shows only some frames after the store view is active, so the test
            // waits for it separately.
            _game.WaitUntil(() => Control("StoreView", "BuyButton").IsVisible);
            // The product's name label shows its SKU.
            Assert.Equal(NoAdsSku, _game.OnGame(() => ((NativeLabel)Control("StoreView", "Name")).Text));

            Touch(Control("StoreView", "BuyButton"));
            AnswerGuard(true);
            // An unpaid purchase changes no view, so a fixed 30 frames pass before the next touch.
            Frames(30);
            Touch(Control("StoreView", "RestoreButton"));
            AnswerGuard(true);
            Frames(30);

            Assert.True(_game.IsActive("StoreView"));
            Assert.True(Ads());
            // Neither buying nor restoring unlocked the feature, because billing owns nothing.
            Assert.False(_game.OnGame(() => GameContext.Current.Store.IsFeatureAvailable("Puzzle_NoAds")));

            Touch(Control("StoreView", "CloseButton"));
            _game.WaitUntil(() => _game.IsActive("MainView") && _game.View("StoreView") == null);
            // Closing the store leaves the main menu still offering no-ads.
            Assert.True(_game.OnGame(() => Control("MainView", "NoAdsButton").IsVisible));
            _game.GoHome();
        }

        [Fact]
        public void OwnedNoAdsIsRestoredOrBoughtAndTurnsAdsOff()
        {
            // The settings key under which the feature's unlock is stored.
            string key = "StoreFeature[Puzzle_NoAds]";
            // The stored value before the test, written back by Relock.
            string saved = UserSettings.GetStringValue(key);
            // From here billing reports the no-ads SKU as owned, until ClearOwnedForTests.
            BillingService.SetOwnedForTests(NoAdsSku);
            try
            {
                // Both the restore and the buy path must unlock the feature.
                foreach (string button in new[] { "RestoreButton", "BuyButton" })
                {
                    Touch(Control("MainView", "NoAdsButton"));
                    // The button is only checked once the store view is active, since Control
                    // looks the ID up in that view.
                    _game.WaitUntil(() => _game.IsActive("StoreView") && Control("StoreView", button).IsVisible);
                    Touch(Control("StoreView", button));
                    AnswerGuard(true);

                    // The feature unlocks and the store goes back to a main menu without the no-ads button.
                    _game.WaitUntil(() => _game.View("StoreView") == null && _game.IsActive("MainView"));
                    Assert.False(Ads());
                    Assert.False(_game.OnGame(() => Control("MainView", "NoAdsButton").IsVisible));
                    // Relocking inside the loop lets the second pass find the feature locked and
                    // the no-ads button shown again.
                    Relock(key, saved);
                }
            }
            finally
            {
                // Clearing ownership in finally keeps a failed assertion from leaving the feature
                // owned for later tests.
                BillingService.ClearOwnedForTests();
                Relock(key, saved);
            }
            // After relocking, the no-ads button is back on the main menu.
            Assert.True(_game.OnGame(() => Control("MainView", "NoAdsButton").IsVisible));
            _game.GoHome();
        }

        [Fact]
        public void CarouselOfOtherAppsOpensTheMarketPageAndParentsCornerAsksForAReview()
        {
            Touch(Control("MainView", "StoreButton"));
            _game.WaitUntil(() => _game.IsActive("CarouselView"), 40);
            // An empty description means the carousel's entries are not filled in yet.
            _game.WaitUntil(() => _game.OnGame(() => ((NativeLabel)Control("CarouselView", "GameDescription")).Text) != "");

            // The focused (first) entry opens its page on the market.
            Touch(Control("CarouselView", "car_A"));
            // Started returns the data of the intent last launched, so the test waits for the
            // market page of the first entry.
            _game.WaitUntil(() => Started() == "market://details?id=com.example.kidsgames.ABC");

            Touch(Control("CarouselView", "BackButton"));
            _game.WaitUntil(() => _game.IsActive("MainView") && _game.View("CarouselView") == null);

            // From the parents' corner: its store button opens the carousel, rate-us the review page.
            Touch(Control("MainView", "AboutButton"));
            AnswerGuard(true);
            _game.WaitUntil(() => _game.IsActive("WebView"));
            Touch(Control("WebView", "RateButton"));
            // Rate-us launches an intent to the app's own review page.
            _game.WaitUntil(() => Started() == "market://details?id=com.meldelor.WeeKids.PuzzleFree");
            Touch(Control("WebView", "StoreButton"));
            // The carousel's view loads slowly, hence the longer limit.
            _game.WaitUntil(() => _game.IsActive("CarouselView"), 40);
            _game.GoHome();
        }

        #region Helpers

        /// <summary>
        /// The billing SKU of the no-ads product.
        /// </summary>
        private const string NoAdsSku = "com.ebooks_kids.zalnonex.puzzlefree.noads";

        private bool Ads()
        {
            // Ads are enabled while the feature "Puzzle_NoAds" is not unlocked.
            return _game.OnGame(() => ((BaseKidsGame)GameContext.Current.Game).IsAdvertisingEnabled("Puzzle_NoAds"));
        }

        private string Started()
        {
            // The last intent started anywhere in the process, or null when none has been started;
            // Started returns null then too.
            var intent = Android.Content.Context.LastStartedIntent;
            return intent != null && intent.Data != null ? intent.Data.ToString() : null;
        }

        /// <summary>
        /// Locks the no-ads feature again as it was stored before the test, and shows a fresh main menu.
        /// </summary>
        private void Relock(string key, string saved)
        {
            _game.OnGame(() =>
            {
                UserSettings.SetStringValue(key, saved);
                // The loaded store's flag is set apart from the stored setting, so both are
                // locked.
                GameContext.Current.Store.Features.Single(f => f.FeatureID == "Puzzle_NoAds").IsAvailable = false;
                // A main menu without the no-ads button was built while the feature was unlocked,
                // so it is exited to home to get a fresh one.
                if (_game.IsActive("MainView") && !Control("MainView", "NoAdsButton").IsVisible)
                    _game.Director.ActiveView.Exit(DirectorAction.BackToHome, true, true);
            });
            _game.WaitUntil(() => _game.IsActive("MainView") && Control("MainView", "NoAdsButton").IsVisible, 40);
        }

        /// <summary>
        /// The control of the view with that ID, at any depth.
        /// </summary>
        private GameControl Control(string view, string id)
        {
            // A top-level control matching the ID is taken as it is; otherwise its nested controls
            // are searched. Returns null when no control matches.
            return _game.OnGame(() => _game.View(view).UI.Controls
                .Select(c => c.ID == id ? c : c.FindControl(id))
                .FirstOrDefault(c => c != null));
        }

        /// <summary>
        /// Touches the control as a finger would, also one inside containers (its rectangle is
        /// relative to them). Unlike RunningGame.Tap, the pointer is not moved with --sync, which
        /// never returns when the pointer already stands there (a second tap on the same spot).
        /// </summary>
        private void Touch(GameControl control)
        {
            Vector2 at = _game.OnGame(() =>
            {
                Vector2 p = control.Rectangle.Center;
                // Each container's offset is added, since a nested control's rectangle is relative
                // to its container.
                for (var parent = control.Container; parent != null; parent = parent.Container)
                    p += new Vector2(parent.Left, parent.Top);
                p = GameUI.ToAbsolute(p);
                var game = GameContext.Current.Game;
                var window = game.Window.ClientBounds;
                var buffer = game.GraphicsDevice.PresentationParameters;
                // Back-buffer pixels are scaled to the window's client size and moved by its
                // position. With an 800-wide buffer and a 400-wide window at x=100, buffer x=200
                // becomes 100+200·400/800=200.
                return new Vector2(window.X + p.X * window.Width / buffer.BackBufferWidth,
                                   window.Y + p.Y * window.Height / buffer.BackBufferHeight);
            });
            // Move and press go in one xdotool call, without --sync.
            Xdotool(string.Format("mousemove {0} {1} mousedown 1", (int)at.X, (int)at.Y));
            // The press is held 150 ms so that at least one frame sees it.
            Thread.Sleep(150);
            Xdotool("mouseup 1");
            Thread.Sleep(150);
        }

        private static void Xdotool(string args)
        {
            // Waiting for xdotool to exit makes sure the events are sent before the test goes on.
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", args))
                xdotool.WaitForExit();
        }

        /// <summary>
        /// Answers the parental guard's open dialog with the sum of its hint, or a wrong one.
        /// </summary>
        private void AnswerGuard(bool right)
        {
            // Waits for the guard's dialog to be the current one and shown.
            _game.WaitUntil(() => Dialog.Current is AlertDialog && Dialog.Current.IsShowing);
            _game.OnGame(() =>
            {
                var dialog = (AlertDialog)Dialog.Current;
                var edit = (EditText)dialog.View;
                // The hint holds "a + b". Without a match, the groups are empty and int.Parse
                // throws, which OnGame rethrows as InvalidOperationException.
                var m = Regex.Match(edit.Hint, @"(\d+) \+ (\d+)");
                int sum = int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[2].Value);
                edit.Text = (right ? sum : sum + 1).ToString();
                // Pressing the positive button submits the typed answer.
                dialog.Press(AlertDialog.ButtonPositive);
            });
        }

        private void Frames(int count)
        {
            // Each OnGame call waits for one pass of the game's UI thread, so this lets count
            // passes go by.
            for (int i = 0; i < count; i++)
                _game.OnGame(() => { });
        }

        #endregion
    }
}
