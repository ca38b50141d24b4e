/*
 * Defines the Contador messages: insert and update share the Id, Pessoa, Cnpj, Crc and company
 * link list of BaseContadorCommand, while two plain classes carry an Id and Nome pair and a single
 * company id.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ContadorCommands
{
    public abstract class BaseContadorCommand : Command
    {
        public Guid Id { get; protected set; }
        public PessoaCommand Pessoa { get; protected set; }
        public CPFCNPJ Cnpj { get; protected set; }
        public string Crc { get; protected set; }
        /// <summary>
        /// Unlike the other members it has a public setter and is not filled by the constructor;
        /// the handlers iterate it, so it must be assigned before dispatch.
        /// </summary>
        public List<ContadorEmpresaCommand> ContadorEmpresas { get; set; }

        public BaseContadorCommand(Guid id, PessoaCommand pessoa, CPFCNPJ cnpj, string crc)
        {
            Id = id;
            Pessoa = pessoa;
            Cnpj = cnpj;
            Crc = crc;
        }
    }

    /// <summary>
    /// The two subclasses differ only in type, matching the separate IHandler overloads of
    /// ContadorCommandHandler.
    /// </summary>
    public class InserirContadorCommand : BaseContadorCommand
    {
        public InserirContadorCommand(Guid id, PessoaCommand pessoa, CPFCNPJ cnpj, string crc) : base(id, pessoa, cnpj, crc)
        {
        }
    }

    public class AtualizarContadorCommand : BaseContadorCommand
    {
        public AtualizarContadorCommand(Guid id, PessoaCommand pessoa, CPFCNPJ cnpj, string crc) : base(id, pessoa, cnpj, crc)
        {
        }
    }

    public class ContadorBuscarCommand
    {
        public ContadorBuscarCommand(Guid id, string nome)
        {
            Id = id;
            Nome = nome;
        }

        public Guid Id { get; set; }
        public string Nome { get; set; }
    }

    public class ContadorEmpresaCommand
    {
        /// <summary>
        /// EmpresaId is a byte, the same type as the company id passed to InserirEmpresaCommand.
        /// </summary>
        public ContadorEmpresaCommand(byte empresaId)
        {
            EmpresaId = empresaId;
        }

        public byte EmpresaId { get; private set; }
    }
}
