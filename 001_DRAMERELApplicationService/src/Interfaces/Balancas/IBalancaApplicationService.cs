/*
 * Contract that, for a company id given as a byte, supplies the scale files and the products for
 * the scale.
 */
using DRAMEREL.ApplicationService.ViewModels.Balanca;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Balancas
{
    public interface IBalancaApplicationService
    {
        List<ArquivoBalancaViewModel> Arquivos(byte empresaId);
        List<BalancaItemViewModel> ProdutosBalanca(byte empresaId);
    }
}
