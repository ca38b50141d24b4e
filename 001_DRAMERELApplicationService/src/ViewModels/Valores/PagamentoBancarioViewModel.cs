/*
 * Holds the deposit details of a payment, which consist only of the bank account id.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class PagamentoBancarioViewModel
    {
        public Guid BancoContaId { get; set; }
    }
}
