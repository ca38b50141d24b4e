/*
 * Carries the rename of one product: ProdutoId selects the record and NomeProduto is the new name.
 * Both are assigned only through the constructor.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarNomeProdutoCommand : Command
    {
        public ManutencaoAtualizarNomeProdutoCommand(Guid produtoId, string nomeProduto)
        {
            ProdutoId = produtoId;
            NomeProduto = nomeProduto;
        }

        public Guid ProdutoId { get; private set; }

        public string NomeProduto { get; private set; }
    }
}
