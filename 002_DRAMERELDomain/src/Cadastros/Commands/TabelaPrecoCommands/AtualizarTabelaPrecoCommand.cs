/*
 * Update message for a price table. It adds no fields to BaseTabelaPrecoCommand.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands
{
    public class AtualizarTabelaPrecoCommand : BaseTabelaPrecoCommand
    {
        public AtualizarTabelaPrecoCommand(Guid id, string nomeTabela, string letraAtalho, bool todosProdutos) : base(id, nomeTabela, letraAtalho, todosProdutos)
        {
        }
    }
}
