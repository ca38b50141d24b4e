/*
 * Message for a base cost type. In the handler, ValorCusto multiplies each product's CustoBase,
 * and CustoReferencia drives repricing when the company is Zalreto. The update message derives
 * from this class to reuse these fields.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TipoCustoBaseCommands
{
    public class InserirTipoCustoBaseCommand : Command
    {
        public InserirTipoCustoBaseCommand(Guid id, string nomeCusto,string sigla, decimal valorCusto,decimal custoReferencia)
        {
            Id = id;
            NomeCusto = nomeCusto;
            Sigla = sigla;
            ValorCusto = valorCusto;
            CustoReferencia = custoReferencia;
        }

        public Guid Id { get; private set; }
        public string NomeCusto { get; private set; }
        public string Sigla { get; private set; }
        public decimal ValorCusto { get; private set; }
        public decimal CustoReferencia { get; private set; }
    }
}
