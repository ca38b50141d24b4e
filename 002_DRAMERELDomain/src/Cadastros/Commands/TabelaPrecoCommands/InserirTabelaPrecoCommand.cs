/*
 * Insert message for a price table that can also name an existing table to copy prices from. A
 * null TabelaPrecoIdCopia means no prices are copied.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands
{
    public class InserirTabelaPrecoCommand : BaseTabelaPrecoCommand
    {
        public InserirTabelaPrecoCommand(Guid id, string nomeTabela, string letraAtalho, bool todosProdutos, Guid? tabelaPrecoIdCopia)
            : base(id, nomeTabela, letraAtalho, todosProdutos)
        {
            TabelaPrecoIdCopia = tabelaPrecoIdCopia;
        }

        public Guid? TabelaPrecoIdCopia { get; private set; }
    }
}
