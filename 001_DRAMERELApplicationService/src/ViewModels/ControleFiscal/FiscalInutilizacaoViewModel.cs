/*
 * Request to void a range of note numbers for a company, year and series.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalInutilizacaoViewModel
    {
        public byte EmpresaId { get; set; }
        public string Cnpj { get; set; }
        public string UF { get; set; }
        public int Ano { get; set; }

        /// <summary>
        /// The range runs from NumeroNotaInicial to NumeroNotaFinal; nothing here checks their
        /// order.
        /// </summary>
        public int NumeroNotaInicial { get; set; }
        public int NumeroNotaFinal { get; set; }
        
        public string Motivo { get; set; }
        /// <summary>
        /// These defaults apply unless a caller overrides them: Homologacao environment, model 55
        /// and series 1.
        /// </summary>
        public EAmbienteEmissao Ambiente { get; set; } = EAmbienteEmissao.Homologacao;
        public int Modelo { get; set; } = 55;
        public int Serie { get; set; } = 1;
    }
}
