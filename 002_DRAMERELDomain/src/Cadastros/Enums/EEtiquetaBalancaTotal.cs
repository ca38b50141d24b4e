/*
 * Scale label total mode, with Total as 0 and Peso as 1.
 */
namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EEtiquetaBalancaTotal
    {
        Total,
        Peso
    }
}
