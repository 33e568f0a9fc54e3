/*
 * Google account details plus a Guid identifying the account in local storage.
 */
using System;

namespace Astral.Data.Google.DataModel
{
  public class GoogleAccountInfoModel : BaseCalAcctDataModel
  {
    public Guid LocalStorageId { get; set; }

    public string? Name { get; set; }

    public string? Alias { get; set; }

    public string? Email { get; set; }
  }
}
