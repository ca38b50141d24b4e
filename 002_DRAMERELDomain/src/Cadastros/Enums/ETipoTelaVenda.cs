/*
 * Selects a sales screen layout; Antiga is 0 and therefore the default.
 */
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum ETipoTelaVenda
    {
        Antiga = 0,
        Nova = 1,
		Touch = 2,
		GasEAgua = 3
	}
}
