/*
 * Immutable command carrying a motoboy's Id, name, phone, CPFCNPJ value object and notes. The
 * constructor sets each value once, and the private setters keep the values read-only after that.
 */
using System;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.MotoboyCommands
{
    public class InserirMotoboyCommand : Command
    {
        public InserirMotoboyCommand(Guid id, string nome, string telefone, CPFCNPJ cpf, string observacao)
        {
            Id = id;
            Nome = nome;
            Telefone = telefone;
            Cpf = cpf;
            Observacao = observacao;
        }

        public Guid Id { get; private set; }
        public string Nome { get; private set; }
        public string Telefone { get; private set; }
        public CPFCNPJ Cpf { get; private set; }
        public string Observacao { get; private set; }

    }
}
