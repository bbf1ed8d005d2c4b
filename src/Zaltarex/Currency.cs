/*
 * Game currencies, with Coins as 0; this is a separate type from PlayFab.PlayStreamModels.Currency
 * despite the shared name.
 */
namespace Zaltarex
{
    public enum Currency
    {
        Coins,
        Gems,
        Energy
    }
}
