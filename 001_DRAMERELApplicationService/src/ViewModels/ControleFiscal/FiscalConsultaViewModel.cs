/*
 * One row of a fiscal document listing, with a selection flag, identifiers, totals, operation,
 * situation and an optional sale link.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

public class FiscalConsultaViewModel
{
    public bool Selecao { get; set; }
    public Guid FiscalId { get; set; }
    public string Tipo { get; set; }
    public DateTime DataNota { get; set; }
    public string ChaveAcesso { get; set; }
    public int NumeroNota { get; set; }
    public Guid PessoaId { get; set; }
    private string _destinatario = "";
    public string Destinatario
    {
        // An empty PessoaId hides whatever name was stored. The value is kept, though, so setting
        // PessoaId later makes it visible again.
        get { return PessoaId == Guid.Empty ? "" : _destinatario; }
        set { _destinatario = value; }
    }
    public string Natureza { get; set; }
    public decimal TotalNota { get; set; }
    public EFiscalTipoOperacao Operacao { get; set; }
    public EFiscalSituacaoDocumento Situacao { get; set; }
    public bool Marca { get; set; }
    public Guid? VendaId { get; set; }
}
