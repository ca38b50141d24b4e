/*
 * Gives BaseContaContabilCommand its insert form. The constructor passes every argument unchanged
 * to the base, so this class adds no fields or checks of its own.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;
using DRAMEREL.Domain.Cadastros.ValueObject;

namespace DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand
{
    public class InserirContaContabilCommand : BaseContaContabilCommand
    {
        public InserirContaContabilCommand(Guid id, DateTime dataAlteracao, string numeroConta, string nomeConta, EContaContabilNatureza natureza, char tipo, int nivel, string contaReferenciaRFB, CPFCNPJ cnpj) 
            : base(id, dataAlteracao, numeroConta, nomeConta, natureza, tipo, nivel, contaReferenciaRFB, cnpj)
        {
            
        }
    }
}
