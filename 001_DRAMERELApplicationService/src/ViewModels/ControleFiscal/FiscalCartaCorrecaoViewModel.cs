/*
 * Holds everything needed to issue and print a correction letter for an authorized note: the
 * note's own data, the event's version, sequence and authorization, the issuer's and recipient's
 * printable fields, the correction text and the XML. GerarLote gives the object a batch number
 * once and leaves it fixed after that.
 */
using DRAMEREL.Domain.Autenticacao;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalCartaCorrecaoViewModel
    {
        #region Dados da nota para correcao
        public Guid FiscalId { get; set; }
        public string NaturezaOperacao { get; set; }
        public string Modelo { get; set; }
        public int Serie { get; set; }
        public int NumeroNota { get; set; }
        /// <summary>
        /// Renders as day/month/year with 24-hour time and seconds.
        /// </summary>
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm:ss")]
        public DateTime DataEmissao { get; set; }
        public string ChaveAcesso { get; set; }
        public string ProtocoloAutorizacao { get; set; }
        public string CodigoUf { get; set; }
        public string Ambiente { get; set; }
        #endregion dados da nota para correcao

        #region dados da carta de correcao
        public string EventoVersao { get; set; }
        public int SequenciaEvento { get; set; }
        public string ProtocoloAutorizacaoEvento { get; set; }
        public DateTime DataAutorizacaoEvento { get; set; }
        #endregion dados da carta de correcao

        #region dados emitente
        public string EmitenteRazao { get; set; }
        public string EmitenteCnpj { get; set; }
        public string EmitenteEndereco { get; set; }
        public string EmitenteBairro { get; set; }
        public string EmitenteCep { get; set; }
        public string EmitenteCidade { get; set; }
        public string EmitenteTelefone { get; set; }
        public string EmitenteUf { get; set; }
        public string EmitenteIe { get; set; }
        #endregion dados emitente

        #region dados do destinatario
        public string DestinatarioNome { get; set; }
        public string DestinatarioCpfCnpj { get; set; }
        public string DestinatarioEndereco { get; set; }
        public string DestinatarioBairro { get; set; }
        public string DestinatarioCep { get; set; }
        public string DestinatarioCidade { get; set; }
        public string DestinatarioTelefone { get; set; }
        public string DestinatarioUf { get; set; }
        public string DestinatarioIe { get; set; }
        #endregion dados destinatario
        public string TextoCorrecao { get; set; }
        public string ConteudoXml { get; set; }
        public long Lote { get; set; }

        /// <summary>
        /// Keeps any positive Lote already set, so repeated calls do not change it. Zero or a
        /// negative value is replaced.
        /// </summary>
        public void GerarLote()
        {
            if(Lote > 0)
            {
                return;
            }

            // Uses the local clock as a fourteen-digit number in year, month, day, hour, minute,
            // second order, which fits in a long. Two objects that generate a batch in the same
            // second get the same value.
            Lote = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
        }
        public void CarregaRetorno()
        {

        }
    }
}
