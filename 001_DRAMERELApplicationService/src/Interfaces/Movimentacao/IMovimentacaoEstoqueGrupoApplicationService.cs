/*
 * Declares create, read, update and delete for stock movement groups, all keyed by Guid, plus text
 * and id searches that return domain command objects.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.Domain.Valores.Commands.MovimentacaoEstoqueGrupoCommands;

namespace DRAMEREL.ApplicationService.Interfaces.Movimentacao;

public interface IMovimentacaoEstoqueGrupoApplicationService
{
    MovimentacaoEstoqueGrupoViewModel RecuperarPorID(Guid id);
    void Inserir(MovimentacaoEstoqueGrupoViewModel grupo);
    void Atualizar(MovimentacaoEstoqueGrupoViewModel grupo);
    void Remover(Guid grupo);
    /// <summary>
    /// The return is an IEnumerable, so callers that walk it more than once should copy it to a
    /// list first.
    /// </summary>
    IEnumerable<MovimentacaoEstoqueGrupoBuscarCommand> ProcurarPorTexto(string texto);
    /// <summary>
    /// Returns a single MovimentacaoEstoqueGrupoBuscarCommand, unlike RecuperarPorID, which returns
    /// the editable view model.
    /// </summary>
    MovimentacaoEstoqueGrupoBuscarCommand ProcurarPorId(Guid id);
}
