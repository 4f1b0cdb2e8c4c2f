using System;
using System.Linq;

namespace GalveVel.Core.Store
{
    /// <summary>
    /// Represents a game feature.
    /// </summary>
    public class GameFeature
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GameFeature"/> class.
        /// </summary>
        public GameFeature()
        {
        }

        /// <summary>
        /// Parses the pipe-separated record written by ToData:
        /// FeatureID|ProductID|Quantity|MaxQuantity|IsAvailable, optionally followed by
        /// PurchaseDate and Duration. At least five fields are required. Dependencies are not
        /// stored in the record.
        /// </summary>
        internal GameFeature(string data)
        {
            var parts = data.Split('|');

            FeatureID = parts[0];
            // An empty product ID is read back as null, matching ToData writing null as an empty
            // string.
            ProductID = string.IsNullOrWhiteSpace(parts[1]) ? null : parts[1];
            Quantity = int.Parse(parts[2]);
            MaxQuantity = int.Parse(parts[3]);
            IsAvailable = bool.Parse(parts[4]);
            // Records with only five fields get DateTime.MinValue and TimeSpan.Zero. The date is
            // parsed with the current culture, as ToData writes it, so the round trip depends on
            // using the same culture.
            PurchaseDate = parts.Length > 5 ? DateTime.Parse(parts[5]) : DateTime.MinValue;
            Duration = parts.Length > 6 ? TimeSpan.Parse(parts[6]) : TimeSpan.Zero;
        }
        #endregion

        #region Class properties

        /// <summary>
        /// Gets or sets an string identifying the game feature.
        /// </summary>
        public string FeatureID { get; set; }

        /// <summary>
        /// Gets or sets an string identifying the product in the store that unlocks the feature.
        /// </summary>
        public string ProductID { get; set; }

        /// <summary>
        /// Gets or sets an integer representing the number of uses associated
        /// with this game feature.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets an integer representing the maximum number of uses usable
        /// associated with this game feature.
        /// </summary>
        public int MaxQuantity { get; set; }

        /// <summary>
        /// Gets or sets a collection of dependencies to other game features necessary to this one.
        /// </summary>
        public string[] Dependencies { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this game feature is currently usable.
        /// </summary>
        public bool IsAvailable { get; set; }

        /// <summary>
        /// Gets or sets a DateTime object representing the purchase date for this game feature.
        /// </summary>
        public DateTime PurchaseDate { get; set; }

        /// <summary>
        /// Gets or sets a TimeSpan object representing the duration for this game feature.
        /// </summary>
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// Gets a value indicating whether this game feature is consumable by the user.
        /// </summary>
        public bool IsConsumable { get { return MaxQuantity > 0; } }

        /// <summary>
        /// Gets a value indicating whether this game feature is already consumed.
        /// </summary>
        public bool IsConsumed { get { return IsConsumable && Quantity > 0; } }

        /// <summary>
        /// Gets a value indicating whether this game feature is buyable.
        /// </summary>
        public bool IsBuyable { get { return !string.IsNullOrWhiteSpace(ProductID); } }
        #endregion

        #region Internal helper methods

        /// <summary>
        /// The field order must match the parsing constructor, for example
        /// "boost||0|0|False|&lt;date&gt;|00:00:00". Dependencies are left out and are set again at
        /// registration.
        /// </summary>
        internal string ToData()
        {
            string data = string.Join("|", new object[] 
                {
                    FeatureID,
                    ProductID ?? string.Empty,
                    Quantity,
                    MaxQuantity,
                    IsAvailable,
                    PurchaseDate.ToString(),
                    Duration.ToString()
                });
            return data;
        }
        #endregion
    }
}
