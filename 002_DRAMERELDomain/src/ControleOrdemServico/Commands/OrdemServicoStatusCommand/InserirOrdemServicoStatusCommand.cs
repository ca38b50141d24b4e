/*
 * Carries the fields of a service-order status definition in the same order as the
 * OrdemServicoStatus constructor, so the handler passes them straight through. Every value is set
 * once, in the constructor.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoStatusCommand
{
    public class InserirOrdemServicoStatusCommand : Command
    {
        public InserirOrdemServicoStatusCommand(Guid id, string descricao, EStatusOrdemServico status, TimeSpan tempoMedio, string corStatus)
        {
            Id = id;
            Descricao = descricao;
            Status = status;
            TempoMedio = tempoMedio;
            CorStatus = corStatus;
        }

        public Guid Id { get; private set; }
        public string Descricao { get; private set; }
        public EStatusOrdemServico Status { get; private set; }
        public TimeSpan TempoMedio { get; private set; }
        /// <summary>
        /// Kept as plain text. The built-in statuses in OrdemServicoStatus.Factory fill it from
        /// System.Drawing Color.ToString().
        /// </summary>
        public string CorStatus { get; private set; }
    }
}
