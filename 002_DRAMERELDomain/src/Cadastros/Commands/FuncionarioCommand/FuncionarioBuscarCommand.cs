/*
 * Holds the employee search criteria, an id and a name, set once in the constructor. It does not
 * derive from Command.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand
{
    public class FuncionarioBuscarCommand
    {
        public FuncionarioBuscarCommand(Guid id, string nome)
        {            
            this.Id = id;
            this.Nome = nome;
        }

        public Guid Id { get; private set; }
        public string Nome { get; private set; }       
    }
}
