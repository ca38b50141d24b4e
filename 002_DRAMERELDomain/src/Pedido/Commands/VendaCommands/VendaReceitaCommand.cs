/*
 * Mutable holder for an optical prescription, filled property by property from the view model and
 * read by the sale handler, which stores it.
 */
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    /// <summary>
    /// Optical prescription carried by a sale command, filled from the prescription view model;
    /// the sale handler stores it as VendaReceitaOptica.
    /// </summary>
    public class VendaReceitaCommand
    {
        /// <summary>
        /// A Guid that is not nullable, so an unset doctor is Guid.Empty.
        /// </summary>
        public Guid MedicoId { get; set; }
        /// <summary>
        /// Null when the prescription has no date.
        /// </summary>
        public DateTime? DataReceita { get; set; }
        /// <summary>
        /// This field and the other measurement fields are plain text, carried without any parsing
        /// or format check.
        /// </summary>
        public string PertoDireitoEsferico { get; set; }
        public string PertoDireitoCilindrico { get; set; }
        public string PertoDireitoEixo { get; set; }
        public string PertoDireitoDP { get; set; }
        public string PertoEsquerdoEsferico { get; set; }
        public string PertoEsquerdoCilindrico { get; set; }
        public string PertoEsquerdoEixo { get; set; }
        public string PertoEsquerdoDP { get; set; }
        public string LongeDireitoEsferico { get; set; }
        public string LongeDireitoCilindrico { get; set; }
        public string LongeDireitoEixo { get; set; }
        public string LongeDireitoDP { get; set; }
        public string LongeEsquerdoEsferico { get; set; }
        public string LongeEsquerdoCilindrico { get; set; }
        public string LongeEsquerdoEixo { get; set; }
        public string LongeEsquerdoDP { get; set; }
        public string Adicao { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Both flags default to false when they are not set.
        /// </summary>
        public bool OculosUso { get; set; }
        public bool DeixouOculos { get; set; }
        public EColoracaoOculosReceita Coloracao { get; set; }
        /// <summary>
        /// Free text kept beside the Coloracao value.
        /// </summary>
        public string ColoracaoObservacao { get; set; }
    }
}
