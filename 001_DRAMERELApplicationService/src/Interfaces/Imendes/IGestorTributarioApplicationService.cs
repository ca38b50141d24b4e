/*
 * Declares a synchronous contract that takes lists of ImendesProdutoViewModel and returns
 * processed results, with queries for pending items, access history and stored products and a
 * dated ImendesEnvio lookup.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Imendes;

namespace DRAMEREL.ApplicationService.Interfaces.Imendes;

public interface IGestorTributarioApplicationService
{
    List<ImendesProdutoProcessadoViewModel> Processar(List<ImendesProdutoViewModel> produtos);

    ImendesPendenciaViewModel Pendencia();

    ImendesHistoricoAcessoViewModel HistoricoAcesso();

    List<ImendesProdutoViewModel> ObterTodosProdutos();

    /// <summary>
    /// The method shares its name with its return type, so inside implementations a bare
    /// ImendesEnvio may need qualifying to pick the type rather than the member.
    /// </summary>
    ImendesEnvio ImendesEnvio(DateTime dataInicial, DateTime dataFinal);

    /// <summary>
    /// Takes integer ids, unlike the Guid keys used by most of these services.
    /// </summary>
    void RemoverProdutosDevolvido(List<int> id);

    void ProcessarProdutosAlterados();
    ImendesProdutoProcessadoViewModel Buscar(ImendesProdutoViewModel produtoImendes);

}
