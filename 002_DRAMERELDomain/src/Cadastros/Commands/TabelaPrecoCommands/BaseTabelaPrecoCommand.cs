/*
 * Shared fields for the price table insert and update messages. The setters are protected, so
 * outside code can only read the values the constructor assigned, while subclasses can still
 * change them.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands
{
    public abstract class BaseTabelaPrecoCommand : Command
    {
        protected BaseTabelaPrecoCommand(Guid id, string nomeTabela, string letraAtalho, bool todosProdutos)
        {
            Id = id;
            NomeTabela = nomeTabela;
            LetraAtalho = letraAtalho;
            TodosProdutos = todosProdutos;
        }

        public Guid Id { get; protected set; }
        public string NomeTabela { get; protected set; }
        public string LetraAtalho { get; protected set; }
        public bool TodosProdutos { get; protected set; }
    }
}
