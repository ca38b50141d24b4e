/*
 * Defines a piece template with its product and its cuts by percentage; the insert handler uses Id
 * as the DesossaPeca key.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class InserirDesossaPecaCommand : Command
    {
        public InserirDesossaPecaCommand(Guid id, string nomePeca, Guid produtoId)
        {
            Id = id;
            NomePeca = nomePeca;
            ProdutoId = produtoId;
        }

        public Guid Id { get; private set; }
        public string NomePeca { get; private set; }
        public Guid ProdutoId { get; private set; }

        /// <summary>
        /// Has no initializer and stays null until assigned; both piece handlers enumerate it, so
        /// callers must set it.
        /// </summary>
        public List<DesossaPecaCorteCommand> Cortes { get; set; }
    }
}
