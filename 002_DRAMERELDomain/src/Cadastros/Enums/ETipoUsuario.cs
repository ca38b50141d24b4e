/*
 * Assigns user roles numbered 1 to 4 with uppercase Description labels, so the default value 0
 * names no role.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums;
public enum ETipoUsuario
{
    [Description("ADMINISTRADOR")]
    Administrador = 1,
    [Description("COLABORADOR")]
    Colaborador = 2,
    [Description("GERENTE")]
    Gerente = 3,
    [Description("PROPRIETARIO")]
    Proprietario = 4
}
