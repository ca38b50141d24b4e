/*
 * Carries the data for cancelling a fiscal document: its identifiers, date, recipient name, reason
 * text, sequence number, protocol and cancellation date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal;

public class FiscalCancelamentoViewModel
{
    public Guid FiscalId { get; set; }
    public string ChaveAcesso { get; set; }
    public string Modelo { get; set; }

    public DateTime DataNota { get; set; }
    public string Destinatario { get; set; }
    public string Motivo { get; set; }

    public int Sequencia { get; set; }
    public object Protocolo { get; set; }

    public DateTime DataCancelamento { get; set; }
}
