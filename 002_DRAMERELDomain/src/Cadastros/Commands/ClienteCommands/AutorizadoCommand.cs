/*
 * Holds one authorized name for a client, with an Id and NomeAutorizado set once in the
 * constructor and read-only afterwards.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    public class AutorizadoCommand
    {
        public AutorizadoCommand(Guid id, string nomeAutorizado)
        {
            Id = id;
            NomeAutorizado = nomeAutorizado;
        }

        public Guid Id  { get; private set; }
        public string NomeAutorizado { get; private set; }
    }
}
