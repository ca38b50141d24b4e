/*
 * Declares CRUD and search for recipes, keyed by Guid, with separate registration, query and
 * deletion of productions.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Receitas;

namespace DRAMEREL.ApplicationService.Interfaces.Receitas;

public interface IReceitaApplicationService
{
    void Inserir(ReceitaViewModel receita);
    void Atualizar(ReceitaViewModel receita);
    void Eliminar(Guid receitaId);
    ReceitaViewModel RecuperarPorId(Guid id);
    IEnumerable<ReceitaProcuraViewModel> ProcurarPorTexto(string texto);
    ReceitaProcuraViewModel ProcurarPorId(Guid id);
    /// <summary>
    /// Productions have their own Guid key, so EliminarProducao removes one production without
    /// touching the recipe.
    /// </summary>
    void RegistrarProducao(ProducaoViewModel producao);
    List<ProducaoConsultaViewModel> ConsultarProducao(ProducaoConsultaFiltroViewModel filtro);
    void EliminarProducao(Guid producaoId);
}
