/*
 * Shared shape of the city commands: the city's Guid id, name, code and UF, settable only by
 * subclasses through their constructors.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.CidadeCommands
{
    public abstract class BaseCidadeCommand : Command
    {
        public Guid Id { get; protected set; }
        public string NomeCidade { get; protected set; }
        public string CodigoIbge { get; protected set; }
        public string Uf { get; protected set; }
    }
}
