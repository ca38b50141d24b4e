/*
 * Flat read model for one row of a service-order listing. It holds the order and sale keys; the
 * entry, billing and limit dates; the client and employee names; the latest event's status,
 * forecast and note; the net total; and CorStatus and TemReceitaOptica.
 */
using System;

namespace DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands
{
    public class OrdemServicoConsultaCommand
    {
        public Guid OrdemServicoId { get; set; }
        public Guid VendaId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime? DataFaturamento { get; set; }
        public DateTime? DataLimite { get; set; }

        public Guid     ClienteId       { get; set; }
        public string   NomeCliente     { get; set; }

        public string NomeFuncionario { get; set; }

        public string UltimoEventoStatus { get; set; }
        public DateTime? PrevisaoConclusao { get; set; }
        public string UltimoEventoObservacao { get; set; }
        public decimal TotalLiquido { get; set; }

        public string CorStatus { get; set; }
        public bool TemReceitaOptica { get; set; }
    }
}
