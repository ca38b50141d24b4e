/*
 * Input for a card settlement: the bank account and statement date, plus a list of due items.
 * BancoCommandHandler checks each item against its stored balance and books it. It then groups the
 * items by acquirer and card type to create the bank receipts.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Valores.Enums;

using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.BancoCommands
{
    public class BaixaCartaoCommand : Command
    {
        public BaixaCartaoCommand(Guid bancoContaId, DateTime dataExtrato)
        {
            BancoContaId = bancoContaId;
            DataExtrato = dataExtrato;
        }

       
        public Guid BancoContaId { get; private set; }
        public DateTime DataExtrato { get; private set; }
        public List<BaixaCartaoVencimentoCommand> Vencimentos { get; private set; }
    }

    public class BaixaCartaoVencimentoCommand
    {
        /// <summary>
        /// Valor must equal the stored Saldo of FinanceiroValorId, or the handler skips the item.
        /// ValorComissao is subtracted from Valor to give the net amount posted to the bank.
        /// </summary>
        public BaixaCartaoVencimentoCommand(Guid financeiroValorId, Guid adquirenteId, ETipoCartao tipoCartao, decimal valor, decimal valorComissao)
        {
            FinanceiroValorId = financeiroValorId;
            AdquirenteId = adquirenteId;
            TipoCartao = tipoCartao;
            Valor = valor;
            ValorComissao = valorComissao;
        }

        public Guid FinanceiroValorId { get; private set; }
        public ETipoCartao TipoCartao { get; private set; }
        public Guid AdquirenteId { get; private set; }
        public decimal Valor { get; private set; }
        public decimal ValorComissao { get; private set; }
    }
}
