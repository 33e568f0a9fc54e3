/*
 * Name, alias and email that every calendar account data model exposes.
 */
namespace Astral.Data.Google.DataModel
{
  public interface BaseCalAcctDataModel
  {
    string Name { get; set; }

    string Alias { get; set; }

    string Email { get; set; }
  }
}
