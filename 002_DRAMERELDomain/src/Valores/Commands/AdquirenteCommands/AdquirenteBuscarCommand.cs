/*
 * Carries search criteria for acquirers by id, name and CNPJ. Unlike its sibling commands, it does
 * not derive from Command.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirenteBuscarCommand
    {
        public AdquirenteBuscarCommand(Guid id, string nome, string cnpj)
        {
            Id = id;
            Nome = nome;
            Cnpj = cnpj;
        }
        public Guid Id { get; private set; }
        public string Nome { get; private set; }
        public string Cnpj { get; private set; }
    }
}
