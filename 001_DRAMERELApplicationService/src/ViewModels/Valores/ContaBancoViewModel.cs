/*
 * Represents a full bank account of an empresa: bank-table link, account number, branch, cedente,
 * active flag, CNPJ, TEF code and its carteira settings.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ContaBancoViewModel
    {
        [Key]
        public Guid Id { get; set; }            
        public byte ContaBancoTabelaId { get; set; }        
        public string NumeroConta { get; set; }             
        public string Agencia { get; set; }       
        public string Cedente { get; set; }
        public bool Ativo { get; set; }        
        public byte EmpresaId { get; set; }
        /// <summary>
        /// Cnpj is created empty so its Documento can be bound directly, while ContaBancoTabela and
        /// ContaBancoCarteiras start null.
        /// </summary>
        public CpfCnpjViewModel Cnpj { get; set; } = new CpfCnpjViewModel();
        public string CodigoTef { get; set; }
        public ContaBancoTabelaViewModel ContaBancoTabela { get; set; }
        public List<ContaBancoCarteiraViewModel> ContaBancoCarteiras { get; set; }        
    }
}
