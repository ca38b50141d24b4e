/*
 * Describes a renegotiation for one person: the due items being renegotiated, the new term values,
 * and the gross, discount, surcharge and net totals. Both lists start empty and have public
 * setters. The totals are fixed at construction and stored as given, not recomputed from the
 * lists.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class RenegociacaoCommand : Command
    {
        public List<ContaClienteVencimentoCommand> VencimentosRenegociados { get; set; }
        public List<FinanceiroValorPrazoCommand> NovosVencimentos { get; set; }

        public RenegociacaoCommand(Guid pessoaId, decimal totalBruto, decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido)
        {
            VencimentosRenegociados = new List<ContaClienteVencimentoCommand>();
            NovosVencimentos = new List<FinanceiroValorPrazoCommand>();
            PessoaId = pessoaId;
            TotalBruto = totalBruto;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
        }

        public Guid PessoaId { get; private set; }
        public decimal TotalBruto { get; private set; }
        public decimal TotalDesconto { get; private set; }
        public decimal TotalAcrescimo { get; private set; }
        public decimal TotalLiquido { get; private set; }
    }
}
