/*
 * Tests GameStore's feature rules on stores of their own, and which store provider each market
 * gets on the shared running game. Features persist in preferences under a temporary home folder,
 * so each test builds IDs with a fresh suffix to stay clear of values kept by other tests or runs.
 * A second GameStore that registers the same IDs plays the next launch of the app and must read
 * back what the first one stored.
 */
using System;
using System.IO;

using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.Store;
using GalveVel.Kids.Services;
using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// GameStore's feature rules: what is registered, kept between runs, unlocked with its
    /// dependencies, counted and refilled.
    /// </summary>
    public class StoreTests
    {
        /// <summary>
        /// Leaves an existing GALVEVEL_HOME in place and sets one only when none is present.
        /// </summary>
        static StoreTests()
        {
            // The features are kept in the app's preferences: a folder of this test run.
            if (Environment.GetEnvironmentVariable("GALVEVEL_HOME") == null)
                Environment.SetEnvironmentVariable("GALVEVEL_HOME", Path.Combine(Path.GetTempPath(), "galvevel-tests-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// Example: NewID("A") gives "A_" followed by 32 hex digits, new on each call.
        /// </summary>
        private static string NewID(string name)
        {
            return name + "_" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void RegisteredFeatureIsKeptBetweenRunsAndUnknownOnesAreRefused()
        {
            string noAds = NewID("NoAds");
            var store = new GameStore();
            Assert.False(store.IsFeatureRegistered(noAds));
            // Unregistered IDs are refused by unlocking and by the availability check, while
            // IsFeatureRegistered just answers false.
            Assert.Throws<InvalidOperationException>(() => store.UnlockFeature(noAds));
            Assert.Throws<InvalidOperationException>(() => store.IsFeatureAvailable(noAds));

            store.RegisterFeature(noAds, "product.noads");
            // The lookup accepts the ID padded with spaces.
            Assert.True(store.IsFeatureRegistered(" " + noAds + " "));
            Assert.False(store.IsFeatureAvailable(noAds));
            store.UnlockFeature(noAds);

            // The next run registers it with the same defaults: the unlocked state comes back.
            var nextRun = new GameStore();
            nextRun.RegisterFeature(noAds, "product.noads");
            Assert.True(nextRun.IsFeatureAvailable(noAds));
            // The product ID given at registration is kept on the feature entry.
            Assert.Equal("product.noads", nextRun.Features[0].ProductID);
        }

        [Fact]
        public void UnlockingABundleUnlocksItsDependenciesAndABundleIsAvailableWhenTheyAre()
        {
            string a = NewID("A"), b = NewID("B"), bundle = NewID("Bundle"), other = NewID("Other");
            var store = new GameStore();
            store.RegisterFeature(a, "pa");
            store.RegisterFeature(b, "pb");
            store.RegisterFeature(bundle, "pbundle", dependencies: new[] { a, b });
            store.RegisterFeature(other, "pother", dependencies: new[] { a, b });

            Assert.False(store.IsFeatureAvailable(bundle));
            store.UnlockFeature(a);
            // One of two dependencies unlocked is not enough for the bundle.
            Assert.False(store.IsFeatureAvailable(bundle));

            store.UnlockFeature(bundle);
            Assert.True(store.IsFeatureAvailable(a));
            Assert.True(store.IsFeatureAvailable(b));
            // Not unlocked itself, but everything it needs is.
            Assert.True(store.IsFeatureAvailable(other));
        }

        [Fact]
        public void QuantitiesStayBetweenZeroAndTheMaximumAndAreKept()
        {
            string hints = NewID("Hints"), noAds = NewID("NoAds");
            var store = new GameStore();
            store.RegisterFeature(hints, "phints", quantity: 2, maxQuantity: 5);
            store.RegisterFeature(noAds, "pnoads");

            // Traced: a refill of 10 is capped at the maximum 5, consuming 1 leaves 4, consuming
            // 10 stops at 0, and refilling 3 gives 3.
            store.RefillFeature(hints, 10);
            Assert.Equal(5, store.CountFeature(hints));
            store.ConsumeFeature(hints);
            Assert.Equal(4, store.CountFeature(hints));
            store.ConsumeFeature(hints, 10);
            Assert.Equal(0, store.CountFeature(hints));
            store.RefillFeature(hints, 3);

            var nextRun = new GameStore();
            nextRun.RegisterFeature(hints, "phints", quantity: 2, maxQuantity: 5);
            // The stored count of 3 wins over the registered default quantity of 2.
            Assert.Equal(3, nextRun.CountFeature(hints));

            // A feature without a maximum is not counted.
            store.RefillFeature(noAds, 3);
            Assert.Equal(-1, store.CountFeature(noAds));
        }
    }

    /// <summary>
    /// The store service provider picked for the market. Each market is set in a context of its
    /// own for the time of one game update, so the running game never sees it.
    /// </summary>
    [Collection("Running game")]
    public class StoreMarketTests
    {
        private readonly RunningGame _game;

        public StoreMarketTests(RunningGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Builds a store under a temporary market context on the game, returns the configured
        /// provider's type, or null when Configure leaves the store unconfigured, and disposes the
        /// provider it created.
        /// </summary>
        private Type ProviderFor(MarketReferrals referral, string owner, string platformProvider = "Default")
        {
            return _game.OnGame(() =>
            {
                // Saved so the finally block can put the running game's context back even when
                // Configure throws.
                GameContext running = GameContext.Current;
                try
                {
                    // The object is not kept; afterwards Restore writes the saved context back
                    // into _current.
                    new MarketContext(referral, owner);
                    var store = new GameStore();
                    store.Configure(new StoreServiceSettings { PlatformProvider = platformProvider });
                    if (!store.IsConfigured)
                        return null;
                    Type type = store.Provider.GetType();
                    store.Provider.Dispose();
                    return type;
                }
                finally
                {
                    MarketContext.Restore(running);
                }
            });
        }

        [Fact]
        public void EachMarketGetsItsOwnStoreProvider()
        {
            Assert.Equal(typeof(PlayStoreServiceProvider), ProviderFor(MarketReferrals.Android, "Google"));
            Assert.Equal(typeof(AppleStoreServiceProvider), ProviderFor(MarketReferrals.iOS, "Apple"));
            Assert.Equal(typeof(SamsungStoreServiceProvider), ProviderFor(MarketReferrals.SamsungAndroid, "Samsung"));
            // The same Samsung referral gives a different provider when the owner is EduApp.
            Assert.Equal(typeof(EduStoreServiceProvider), ProviderFor(MarketReferrals.SamsungAndroid, "EduApp"));

            // A market nobody serves leaves the store unconfigured; only the default platform is known.
            Assert.Null(ProviderFor(MarketReferrals.Android, "Finger"));
            // An unknown platform name fails with an InvalidOperationException wrapping a
            // NotSupportedException.
            var error = Assert.Throws<InvalidOperationException>(() => ProviderFor(MarketReferrals.Android, "Google", "Custom"));
            Assert.IsType<NotSupportedException>(error.InnerException);
        }

        /// <summary>
        /// A GameContext whose only setup is the market referral and owner, with a static hook to
        /// reset the current context.
        /// </summary>
        private sealed class MarketContext : GameContext
        {
            /// <summary>
            /// The cast picks the base constructor overload that takes an object; the market fields
            /// are then set directly.
            /// </summary>
            public MarketContext(MarketReferrals referral, string owner)
                : base((object)null)
            {
                _marketReferral = referral;
                _marketOwner = owner;
            }

            public static void Restore(GameContext context)
            {
                _current = context;
            }
        }
    }
}
