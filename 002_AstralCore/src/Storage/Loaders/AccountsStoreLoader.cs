using System.Collections.Generic;

using Astral.Data.Google.DataModel;

namespace Astral.Core.Storage.Loaders
{
    #region Using Directives

    #endregion


    #region Class Definition
    /// <summary>
    /// T is a List, so the container name comes from its element type: "GoogleAccountInfoModel".
    /// </summary>
    internal class AccountsStoreLoader : StoreLoader<List<GoogleAccountInfoModel>>
    {
        #region Constructors and Destructors
        /// <summary>
        ///     Initializes a new instance of the <see cref="AccountsStoreLoader" /> class.
        /// </summary>
        public AccountsStoreLoader()
        {
        }
        #endregion
    }
    #endregion
}
