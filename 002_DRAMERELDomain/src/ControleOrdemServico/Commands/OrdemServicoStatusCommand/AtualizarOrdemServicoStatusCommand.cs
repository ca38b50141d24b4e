/*
 * Reuses every field and constructor argument of the insert command. The separate type lets
 * OrdemServicoStatusCommandHandler receive it through its update Handle overload.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoStatusCommand
{
    public class AtualizarOrdemServicoStatusCommand : InserirOrdemServicoStatusCommand
    {
        public AtualizarOrdemServicoStatusCommand(Guid id, string descricao, EStatusOrdemServico status, TimeSpan tempoMedio, string corStatus) : base(id, descricao, status, tempoMedio, corStatus)
        {
        }
    }
}
