/*
 * Carries one due item's totals for a client account: balance, fine, interest, discount and amount
 * to receive. All are fixed at construction except TotalReceber, whose public setter lets a caller
 * change it afterwards.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaCliente
{
    public class ContaClienteVencimentoCommand : Command
    {
        public ContaClienteVencimentoCommand(Guid id, decimal saldo, decimal totalMulta, decimal totalJuro, decimal totalDesconto, decimal totalReceber)
        {
            Id = id;
            Saldo = saldo;
            TotalMulta = totalMulta;
            TotalJuro = totalJuro;
            TotalDesconto = totalDesconto;
            TotalReceber = totalReceber;
        }

        public Guid Id { get; private set; }
        public decimal Saldo { get; private set; }
        public decimal TotalMulta { get; private set; }
        public decimal TotalJuro { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalReceber { get; set; }
    }
}
