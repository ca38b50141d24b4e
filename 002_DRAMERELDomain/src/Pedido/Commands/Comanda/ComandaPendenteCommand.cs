/*
 * Read models for a pending comanda: a header with id, identificacao, launch date and balance,
 * plus product lines and operation lines that both use ComandaPendenteProdutoCommand.
 */
using DRAMEREL.Domain.Pedido.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class ComandaPendenteCommand
    {
        protected ComandaPendenteCommand()
        {
        }

        public ComandaPendenteCommand(Guid id, DateTime dataLancamento, String identificacao, decimal saldo)
        {
            Id = id;
            DataLancamento = dataLancamento;
            Identificacao = identificacao;
            Saldo = saldo;
        }

        public Guid Id { get; private set; }
        public String Identificacao { get; private set; }
        public DateTime DataLancamento { get; private set; }
        /// <summary>
        /// n2 is the standard numeric format with two decimals; for example, 1234.5 displays as
        /// 1,234.50 under an en-US culture.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal Saldo { get; private set; }
        /// <summary>
        /// Both lists have public setters and no initialiser, so they are null until assigned.
        /// </summary>
        public List<ComandaPendenteProdutoCommand> Produtos { get; set; }
        public List<ComandaPendenteProdutoCommand> Operacoes { get; set; }
    }

    public class ComandaPendenteProdutoCommand
    {
        protected ComandaPendenteProdutoCommand()
        {
        }

        public Guid ProdutoId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public Guid? ComandaItemId { get; private set; }
        public String NomeProduto { get; private set; }
        public decimal Quantidade { get; private set; }
        public decimal Preco { get; private set; }
        /// <summary>
        /// Computed on each read and never stored. For example, Quantidade 2.5 and Preco 4.00 give
        /// a Total of 10.000.
        /// </summary>
        public decimal Total { get { return this.Quantidade * this.Preco; } }
        public EStatusProdutoComanda Status { get; private set; }
        public EComandaOperacao Operacao { get; private set; }
    }
}
