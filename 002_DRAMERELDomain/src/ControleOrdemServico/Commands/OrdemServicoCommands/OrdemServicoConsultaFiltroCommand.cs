/*
 * Search criteria for service orders: an optional date range and optional status-record, client,
 * employee and ObjetoValor ids, each null when not given, plus an EStatusOrdemServico value.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class OrdemServicoConsultaFiltroCommand
    {
        public OrdemServicoConsultaFiltroCommand(DateTime? dataInicial, DateTime? dataFinal, Guid? ordemServicoStatusId, Guid? clienteId, Guid? funcionarioId, EStatusOrdemServico status, Guid? objetoValorId)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            OrdemServicoStatusId = ordemServicoStatusId;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
            Status = status;
            ObjetoValorId = objetoValorId;
        }

        public DateTime? DataInicial { get; private set; }
        /// <summary>
        /// Unlike the other properties, DataFinal has a public setter, so callers may replace the
        /// end date after construction.
        /// </summary>
        public DateTime? DataFinal { get; set; }
        public Guid? OrdemServicoStatusId { get; private set; }
        public Guid? ClienteId { get; private set; }
        public Guid? FuncionarioId { get; private set; }
        public Guid? ObjetoValorId { get; private set; }
        /// <summary>
        /// A non-nullable enum, so every filter carries a status even when all the other criteria
        /// are null.
        /// </summary>
        public EStatusOrdemServico Status { get; private set; }
    }
}
