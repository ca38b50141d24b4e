/*
 * Carries every value of a ContaContabil and assigns them all in one constructor, so the insert
 * command only forwards its arguments. The handler passes these properties to the entity in the
 * same order.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand
{
    public class BaseContaContabilCommand : Command
    {
        /// <summary>
        /// Tipo is a single char and Nivel a plain int, and neither is range-checked here. Cnpj
        /// uses the CPFCNPJ value object instead of a string.
        /// </summary>
        public BaseContaContabilCommand(Guid id, DateTime dataAlteracao, string numeroConta, string nomeConta, EContaContabilNatureza natureza, char tipo, int nivel, string contaReferenciaRFB, CPFCNPJ cnpj)
        {
            Id = id;
            DataAlteracao = dataAlteracao;
            NumeroConta = numeroConta;
            NomeConta = nomeConta;
            Natureza = natureza;
            Tipo = tipo;
            Nivel = nivel;
            ContaReferenciaRFB = contaReferenciaRFB;
            Cnpj = cnpj;
        }   

        public Guid Id { get; protected set; }
        public DateTime DataAlteracao { get; protected set; }
        public string NumeroConta { get; protected set; }
        public string NomeConta { get; protected set; }
        public EContaContabilNatureza Natureza { get; protected set; }
        public char Tipo { get; protected set; }
        public int Nivel { get; protected set; }
        public string ContaReferenciaRFB { get; protected set; }
        public CPFCNPJ Cnpj { get; protected set; }
        
    }
}
