/*
 * Holds the bank account fields shared by the insert and update requests, all set once by the
 * protected constructor. The setters are protected, so only derived commands can change a value
 * after construction.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaBancoCommands
{
    public abstract class BaseContaBancoCommand : Command
    {
        protected BaseContaBancoCommand(Guid id, byte contaBancoTabelaId, string numeroConta, string agencia, string cedente, CPFCNPJ cnpj, bool ativo, byte empresaId, string codigoTef)
        {
            Id = id;
            ContaBancoTabelaId = contaBancoTabelaId;
            NumeroConta = numeroConta;
            Agencia = agencia;
            Cedente = cedente;
            Cnpj = cnpj;
            Ativo = ativo;
            CodigoTef = codigoTef;
            EmpresaId = empresaId;
        }

        public Guid Id { get; protected set; }
        public byte ContaBancoTabelaId { get; protected set; }
        public string NumeroConta { get; protected set; }
        public string Agencia { get; protected set; }
        public string Cedente { get; protected set; }
        /// <summary>
        /// A CPF/CNPJ value object rather than a raw string; the handler passes it straight into
        /// the entity.
        /// </summary>
        public CPFCNPJ Cnpj { get; protected set; }
        public bool Ativo { get; protected set; }
        public string CodigoTef { get; protected set; }
        public byte EmpresaId { get; protected set; }
    }
}
