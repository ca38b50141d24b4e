/*
 * Short form of a fiscal nature for search lists: key, description and operation type.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalNaturezaProcuraViewModel
    {
        [Key]
        public Guid Id { get; set; }
        public string Natureza { get; set; }
        public EFiscalTipoOperacao Operacao { get; set; }

    }
}
