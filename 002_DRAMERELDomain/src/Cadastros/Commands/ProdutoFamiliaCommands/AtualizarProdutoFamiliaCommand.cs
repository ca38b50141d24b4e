/*
 * Reuses InserirProdutoFamiliaCommand's fields and construction, passing id and nome straight to
 * its constructor.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoFamiliaCommands
{
    public class AtualizarProdutoFamiliaCommand : InserirProdutoFamiliaCommand
    {
        public AtualizarProdutoFamiliaCommand(Guid id, string nome)
            : base(id, nome) { }
    }
}
