/*
 * Carries one history entry for a service order: which order, which status record it moves to, a
 * note and the expected completion time. All four are fixed by the constructor with no validation.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class InserirOrdemServicoEventoCommand : Command
    {
        public InserirOrdemServicoEventoCommand(Guid ordemServicoId, Guid ordemServicoStatusId, string observacao, DateTime previsaoConclusao)
        {
            OrdemServicoId = ordemServicoId;
            OrdemServicoStatusId = ordemServicoStatusId;
            Observacao = observacao;
            PrevisaoConclusao = previsaoConclusao;
        }

        public Guid OrdemServicoId { get; private set; }
        public Guid OrdemServicoStatusId { get; private set; }
        /// <summary>
        /// Not nullable, so every event must supply a forecast, unlike OrdemServico.DataEntrega.
        /// </summary>
        public DateTime PrevisaoConclusao { get; private set; }
        public string Observacao { get; private set; }
    }
}
