/*
 * Carries a new stock quantity for one product at one company; only ProdutoId, EmpresaId and
 * Estoque are assigned, and the other base fields keep their defaults.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public class AjustarEstoqueProdutoEstoqueCommand : BaseProdutoEstoqueCommand
    {
        public AjustarEstoqueProdutoEstoqueCommand(Guid produtoId, byte empresaId, decimal estoque)
        {
            ProdutoId = produtoId;
            EmpresaId = empresaId;
            Estoque = estoque;
        }
    }
}
