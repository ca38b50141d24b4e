/*
 * Declares two void operations: one takes an ImportacaoViewModel, and one takes the same
 * MovimentacaoEstoqueViewModel that the stock movement service inserts.
 */
using DRAMEREL.ApplicationService.ViewModels.Importacao;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;

namespace DRAMEREL.ApplicationService.Interfaces.Importacao;

public interface IImportacaoApplicationService
{
    void Importar(ImportacaoViewModel importacao);
    void EntradaEstoque(MovimentacaoEstoqueViewModel estoqueInicial);
}
