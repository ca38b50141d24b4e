/*
 * Cheque status with no Description labels; Empresa (0) is the default value.
 */
namespace DRAMEREL.Domain.Valores.Enums;

public enum EStatusCheque
{
    Empresa = 0,
    Baixado = 1
}
