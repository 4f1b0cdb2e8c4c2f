/*
 * Base for services that delegate to a provider chosen at run time. Configure rejects any platform
 * provider other than empty or 'default' in any case, stores the parameters as Settings, then
 * scans every loaded assembly for types whose direct base type has the same full name as
 * TProvider. A type whose MarketServiceProvider attribute matches the current market referral and
 * owner is created with this service and the settings; if none matches, Provider stays null and
 * IsConfigured is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using GalveVel.Core.Data;

namespace GalveVel.Core.Services
{
    public abstract class GameService<TProvider>
    {
        #region Private Members

        private TProvider _serviceProvider;

        private PropertyList _settings;

        #endregion

        #region Constructor

        protected GameService()
        {
        }

        #endregion

        #region Public Properties

        public TProvider Provider
        {
            get { return _serviceProvider; }
        }

        public PropertyList Settings
        {
            get { return _settings; }
        }

        public bool IsConfigured
        {
            get { return _serviceProvider != null; }
        }

        #endregion

        #region Public Methods

        public void Configure(GameServiceSettings settings)
        {
            if (!string.IsNullOrWhiteSpace(settings.PlatformProvider) && settings.PlatformProvider.ToLower() != "default")
                throw new NotSupportedException("Non default service provider is not supported at the moment.");

            _settings = new PropertyList(settings.Parameters);

            // Look for all the providers deriving from the requested base type
            //
            Type providerBaseType = typeof(TProvider);
            var providerTypes = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in assembly.GetTypes())
                {
                    // Only direct subclasses match, by full name, so a type two levels below
                    // TProvider is not found.
                    if (type.BaseType != null && type.BaseType.FullName == providerBaseType.FullName)
                        providerTypes.Add(type);
                }
            }

            if (providerTypes.Count == 0)
                return;

            // Pick the provider matching the current market
            //
            foreach (Type type in providerTypes)
            {
                var attribute = (MarketServiceProviderAttribute)type.GetCustomAttributes(typeof(MarketServiceProviderAttribute), true).FirstOrDefault();
                if (attribute != null
                    && GameContext.Current.MarketReferral == attribute.Referral
                    && GameContext.Current.MarketOwner == attribute.Owner)
                {
                    // The constructor must accept the service and the settings in that order; the
                    // loop keeps going after a match, so the last matching type wins.
                    _serviceProvider = (TProvider)Activator.CreateInstance(type, this, settings);
                }
            }
        }

        #endregion
    }
}
