/*
 * Filter for listing fiscal documents by type, date range, person, product and company, with
 * defaults prepared in the constructor.
 */
using DRAMEREL.Domain.Autenticacao;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

public class FiscalConsultaFiltroViewModel
{
    public FiscalConsultaFiltroViewModel()
    {
        // DateTime.Today has no time part, so both bounds fall at midnight. DaysInMonth makes
        // DataFinal the month's last day, which is 29 in a leap-year February.
        var hoje = DateTime.Today;
        DataInicial = new DateTime(hoje.Year, hoje.Month, 1);
        DataFinal = new DateTime(hoje.Year, hoje.Month, DateTime.DaysInMonth(hoje.Year, hoje.Month));

        // Reads the current company from LoginCache, so that cache must hold a company before this
        // filter is built.
        EmpresaId = LoginCache.Empresa.Id;

        // All three document types are selected by default.
        NFe = true;
        NFCe = true;
        Sat = true;
    }
    public bool NFe { get; set; }
    public bool NFCe { get; set; }
    public bool Sat { get; set; }

    [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
    public DateTime DataInicial { get; set; }
    [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
    public DateTime DataFinal { get; set; }
    public Guid? PessoaId { get; set; }
    public Guid? ProdutoId { get; set; }
    public byte EmpresaId { get; set; }
}
