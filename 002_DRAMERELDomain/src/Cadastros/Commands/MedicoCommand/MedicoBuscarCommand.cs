/*
 * Holds the doctor search criteria, an id and a name, set once. It does not derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.MedicoCommand
{
    public class MedicoBuscarCommand
    {
        public MedicoBuscarCommand(Guid id, string nome)
        {
            this.Id = id;
            this.Nome = nome;
        }

        public Guid Id { get; private set; }
        public string Nome { get; private set; }       
    }
}
