/*
 * Declares persistence for OrdemServico entities and for the records tied to them by
 * ordemServicoId. Events and OrdemServicoObjetoValor entries are read by that id and inserted or
 * removed one at a time. Consulta maps a filter command to result commands.
 */
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleOrdemServico.Repositorires;

public interface IOrdemServicoRepository
{
    void Inserir(Entities.OrdemServico os);
    Entities.OrdemServico RecuperarPorId(Guid id);
    void InserirOrcamentoEvento(Entities.OrdemServicoEvento evento);
    void EliminarEvento(Entities.OrdemServicoEvento evento);
    void Eliminar(Entities.OrdemServico os);
    IEnumerable<OrdemServicoEvento> RecuperarEventosPorOrdemServicoId(Guid ordemServicoId);
    IEnumerable<OrdemServicoConsultaCommand> Consulta(OrdemServicoConsultaFiltroCommand ordemServicoConsultaFiltroCommand);
    void Atualizar(Entities.OrdemServico os);
    /// <summary>
    /// Unlike the event lookup, this returns a List, which callers can index and count directly.
    /// </summary>
    List<OrdemServicoObjetoValor> RecuperarOrdemServicoObjetoValorPorOrdemServicoId(Guid ordemServicoId);
    void EliminarOrdemServicoObjetoValor(OrdemServicoObjetoValor x);
    void InserirOrdemServicoObjetoValor(OrdemServicoObjetoValor objetoValor);
}
