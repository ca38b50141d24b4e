/*
 * Holds one row of a marketplace sales query: sale id and date, platform and account, status,
 * invoice number, customer, totals and a note. It has public setters and no constructor, so it is
 * filled property by property, and it does not derive from Command.
 */
using DRAMEREL.Domain.Pedido.Enums;
using System;
using DRAMEREL.Domain.ControleMarketPlace.Enums;

namespace DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand
{
    public class VendaMarketPlaceConsultaCommand
    {
        public Guid VendaId { get; set; }
        public DateTime DataLancamento { get; set; }
        public EMarketPlace Marketplace { get; set; }
        public string NomeConta { get; set; }
        public EVendaMarketPlaceStatus Status { get; set; }
        public string NumeroNota { get; set; }
        public Guid ClienteId { get; set; }
        public string NomeCliente { get; set; }
        public decimal TotalLiquido { get; set; }
        public decimal TotalTaxa { get; set; }
        public decimal TotalComissao { get; set; }
        public string Observacao { get; set; }

    }
}
