namespace GalveVel.Core.Store
{
    /// <summary>
    /// Represents an in-store product.
    /// </summary>
    public class StoreProduct
    {
        /// <summary>
        /// Gets or sets a string identifying the product.
        /// </summary>
        public string ProductID { get; set; }

        /// <summary>
        /// Gets or sets the name...
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description...
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Play provider sets Image to null. GameStore.BuyProduct refuses any product whose
        /// Reference is null.
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// Gets or sets the readable formated price...
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// Gets or sets any object that maps to a defined product in the store...
        /// </summary>
        public object Reference { get; set; }
    }
}
