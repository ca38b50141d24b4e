/*
 * Holds the filters for the marketplace sales query: an optional date range, a status, and
 * optional marketplace, customer and employee ids.
 */
using System;
using DRAMEREL.Domain.Pedido.Enums;

namespace DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand
{
    public class VendaMarketPlaceConsultaFiltroCommand
    {
        public VendaMarketPlaceConsultaFiltroCommand(DateTime? dataInicial, DateTime? dataFinal, EVendaMarketPlaceStatus status, Guid? marketPlaceId, Guid? clienteId, Guid? funcionarioId)
        {
            DataInicial = dataInicial;
            // DataFinal is moved to 23:59:59 of its day so the whole final day falls in range. For
            // example, a final date at 08:15 becomes 23:59:59 on the same day. A null dataFinal
            // leaves DataFinal null, and DataInicial keeps its time as given.
            if (dataFinal != null)
            {
                var data = (DateTime) dataFinal;
                DataFinal = new DateTime(data.Year, data.Month, data.Day, 23, 59, 59);
            }
            Status = status;
            MarketPlaceId = marketPlaceId;
            ClienteId = clienteId;
            FuncionarioId = funcionarioId;
        }

        public DateTime? DataInicial { get; private set; }
        public DateTime? DataFinal { get; private set; }
        public EVendaMarketPlaceStatus Status { get; private set; }
        public Guid? MarketPlaceId { get; private set; }
        public Guid? ClienteId { get; private set; }
        public Guid? FuncionarioId { get; private set; }
    }
}
