/*
 * Declares SAT certificate types numbered from 1, so a zero value matches none of them.
 */
namespace DRAMEREL.ApplicationService.Services.SAT.Enums;

public enum ETipoCertificado
{
    AC_SAT_Sefaz = 1,
    ICP_Brasil = 2,
    Renovacao_ICP_Brasil = 3
}
