using Astral.Data.Models;

namespace Astral.Core.Storage.Loaders
{
    #region Using Directives

    #endregion

    #region Class Definition

    /// <summary>
    /// T is not generic, so the container is named "PrefDataModel".
    /// </summary>
    internal class PrefStoreLoader : StoreLoader<PrefDataModel>
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PrefStoreLoader" /> class.
        /// </summary>
        public PrefStoreLoader()
        {

        }

        #endregion
    }
    #endregion
}
