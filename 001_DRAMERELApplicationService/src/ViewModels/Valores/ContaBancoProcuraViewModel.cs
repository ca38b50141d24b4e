/*
 * Represents a slim bank account row for search lists, with a composed display name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ContaBancoProcuraViewModel
    {
        [Key]
        public Guid Id { get; set; }
        public ContaBancoTabelaViewModel ContaBancoTabela { get; set; }        
        public string Cedente { get; set; }
        public string NumeroConta { get; set; }
        public string Agencia { get; set; }        
        public string CodigoTef { get; set; }
        /// <summary>
        /// ContaBancoTabela must be set before this is read. It yields, for example, "1234 - 56789
        /// - " followed by the bank name.
        /// </summary>
        public string NomeExtenso => Agencia + " - " + NumeroConta + " - " + ContaBancoTabela.NomeBanco;
    }
}
