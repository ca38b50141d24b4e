/*
 * Builds a sale-insert command that extends InserirVendaCommand with the fiscal-note data of a
 * Dralenix sale: note number, series, dates, ICMS base and total, access key, protocol, digest
 * value and XML. The constructor passes the shared sale fields to the base and stores the rest in
 * properties with private setters, so the values stay fixed once the command is built.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Pedido.Entities;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class InserirVendaDralenixCommand : InserirVendaCommand
    {
        public InserirVendaDralenixCommand(Guid id, Guid lancamentoId, Guid funcionarioId, Guid clienteId, CPFCNPJ cpfCnpj, decimal totalProdutos, decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido, string cupom,
            Guid vendaDralenixId,
            DateTime dataVenda, DateTime dataNota, DateTime dataAutorizacao, int numeroNota, int serie, decimal baseIcms, decimal totalIcms, string chaveAcesso, string protocolo, string digestValue, string xml
            ) : base(id, lancamentoId, funcionarioId, clienteId, cpfCnpj, totalProdutos, totalDesconto, totalAcrescimo, totalLiquido, cupom, string.Empty, null, 0, decimal.Zero, false, null, true)
        {
            VendaDralenixId = vendaDralenixId;
            DataVenda = dataVenda;
            DataNota = dataNota;
            DataAutorizacao = dataAutorizacao;
            NumeroNota = numeroNota;
            Serie = serie;
            BaseIcms = baseIcms;
            TotalIcms = totalIcms;
            ChaveAcesso = chaveAcesso;
            Protocolo = protocolo;
            DigestValue = digestValue;
            Xml = xml;
        }
        public Guid VendaDralenixId { get; private set; }
        public DateTime DataVenda { get; private set; }
        public DateTime DataNota { get; private set; }
        public DateTime DataAutorizacao { get; private set; }
        public decimal BaseIcms { get; private set; }
        public decimal TotalIcms { get; private set; }
        public int NumeroNota { get; private set; }
        public int Serie { get; private set; }
        public string ChaveAcesso { get; private set; }
        public string Protocolo { get; private set; }
        public string DigestValue { get; private set; }
        public string Xml { get; private set; }



    }
}
