namespace DRAMEREL.Domain.ControleMarketPlace.Enums
{
    /// <summary>
    /// The marketplace platform of an account. No code names a platform, so no member is declared;
    /// the stored number is carried as given.
    /// </summary>
    public enum EMarketPlace
    {
    }
}
