/*
 * Optical prescription attached to a single sale item, with a Medico link and sixteen optional
 * decimal measurements. The measurements cover Perto and Longe, each eye (Direito, Esquerdo), and
 * four values per eye (Esferico, Cilindrico, Eixo, DP). All values are fixed at construction, and
 * the navigations also have private setters.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Pedido.Scopes;
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaItemReceitaOptica
    {
        protected VendaItemReceitaOptica()
        {

        }

        /// <summary>
        /// Copies each argument straight to its property with no range or consistency checks. A
        /// null argument means that measurement is absent, while MedicoId must be a non-null Guid.
        /// </summary>
        public VendaItemReceitaOptica(Guid vendaItemId, Guid medicoId, decimal? pertoDireitoEsferico, 
            decimal? pertoDireitoCilindrico, decimal? pertoDireitoEixo, decimal? pertoDireitoDP, 
            decimal? pertoEsquerdoEsferico, decimal? pertoEsquerdoCilindrico, decimal? pertoEsquerdoEixo, 
            decimal? pertoEsquerdoDP, decimal? longeDireitoEsferico, decimal? longeDireitoCilindrico, 
            decimal? longeDireitoEixo, decimal? longeDireitoDP, decimal? longeEsquerdoEsferico, 
            decimal? longeEsquerdoCilindrico, decimal? longeEsquerdoEixo, decimal? longeEsquerdoDP)
        {
            VendaItemId = vendaItemId;
            MedicoId = medicoId;
            PertoDireitoEsferico = pertoDireitoEsferico;
            PertoDireitoCilindrico = pertoDireitoCilindrico;
            PertoDireitoEixo = pertoDireitoEixo;
            PertoDireitoDP = pertoDireitoDP;
            PertoEsquerdoEsferico = pertoEsquerdoEsferico;
            PertoEsquerdoCilindrico = pertoEsquerdoCilindrico;
            PertoEsquerdoEixo = pertoEsquerdoEixo;
            PertoEsquerdoDP = pertoEsquerdoDP;
            LongeDireitoEsferico = longeDireitoEsferico;
            LongeDireitoCilindrico = longeDireitoCilindrico;
            LongeDireitoEixo = longeDireitoEixo;
            LongeDireitoDP = longeDireitoDP;
            LongeEsquerdoEsferico = longeEsquerdoEsferico;
            LongeEsquerdoCilindrico = longeEsquerdoCilindrico;
            LongeEsquerdoEixo = longeEsquerdoEixo;
            LongeEsquerdoDP = longeEsquerdoDP;
        }

        /// <summary>
        /// Identified by VendaItemId with no Id of its own. VendaReceitaOptica, which belongs to
        /// the whole sale, holds the same grid as strings.
        /// </summary>
        public Guid VendaItemId { get; private set; }
        public Guid MedicoId { get; private set; }
        /// <summary>
        /// Properties run Perto then Longe, Direito then Esquerdo, and within each eye Esferico,
        /// Cilindrico, Eixo, DP. The constructor parameters use the same order, so positional calls
        /// must match it.
        /// </summary>
        public decimal? PertoDireitoEsferico { get; private set; }
        public decimal? PertoDireitoCilindrico { get; private set; }
        public decimal? PertoDireitoEixo { get; private set; }
        public decimal? PertoDireitoDP { get; private set; }
        public decimal? PertoEsquerdoEsferico { get; private set; }
        public decimal? PertoEsquerdoCilindrico { get; private set; }
        public decimal? PertoEsquerdoEixo { get; private set; }
        public decimal? PertoEsquerdoDP { get; private set; }
        public decimal? LongeDireitoEsferico { get; private set; }
        public decimal? LongeDireitoCilindrico { get; private set; }
        public decimal? LongeDireitoEixo { get; private set; }
        public decimal? LongeDireitoDP { get; private set; }
        public decimal? LongeEsquerdoEsferico { get; private set; }
        public decimal? LongeEsquerdoCilindrico { get; private set; }
        public decimal? LongeEsquerdoEixo { get; private set; }
        public decimal? LongeEsquerdoDP { get; private set; }

        public virtual Medico Medico { get; private set; }
        public virtual VendaItem VendaItem { get; private set; }
    }
}
