/*
 * Optical prescription for a whole sale. It holds a Medico link, an optional DataReceita, the
 * Perto/Longe by Direito/Esquerdo grid of Esferico, Cilindrico, Eixo and DP values, Adicao, a
 * note, two glasses flags, and a coloracao choice with its own note. The constructor sets every
 * field once. Unlike VendaItemReceitaOptica, the measurements are kept as text.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Pedido.Enums;
using System;

namespace DRAMEREL.Domain.Pedido.Entities
{
    public class VendaReceitaOptica
    {
        protected VendaReceitaOptica()
        {

        }

        /// <summary>
        /// Assigns each argument unchanged. Because the measurements are strings, no parsing or
        /// range check happens here, and any text, including empty or null, is stored as given.
        /// </summary>
        public VendaReceitaOptica(Guid vendaId, Guid medicoId, DateTime? dataReceita, string pertoDireitoEsferico, string pertoDireitoCilindrico,
            string pertoDireitoEixo, string? pertoDireitoDP, string? pertoEsquerdoEsferico, string? pertoEsquerdoCilindrico, 
            string? pertoEsquerdoEixo, string? pertoEsquerdoDP, string? longeDireitoEsferico, string? longeDireitoCilindrico, 
            string? longeDireitoEixo, string? longeDireitoDP, string? longeEsquerdoEsferico, string? longeEsquerdoCilindrico, 
            string? longeEsquerdoEixo, string? longeEsquerdoDP, string? adicao, string? observacao,
            bool oculosUso, bool deixouOculos, EColoracaoOculosReceita coloracao, string? coloracaoObservacao)
        {
            VendaId = vendaId;
            MedicoId = medicoId;
            DataReceita = dataReceita;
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
            Adicao = adicao;
            Observacao = observacao;
            OculosUso = oculosUso;
            DeixouOculos = deixouOculos;
            Coloracao = coloracao;
            ColoracaoObservacao = coloracaoObservacao;
        }

        /// <summary>
        /// Identified only by VendaId, with no Id of its own.
        /// </summary>
        public Guid VendaId { get; private set; }
        public Guid MedicoId { get; private set; }
        public DateTime? DataReceita { get; private set; }
        public string PertoDireitoEsferico { get; private set; }
        public string PertoDireitoCilindrico { get; private set; }
        public string PertoDireitoEixo { get; private set; }
        public string PertoDireitoDP { get; private set; }
        public string PertoEsquerdoEsferico { get; private set; }
        public string PertoEsquerdoCilindrico { get; private set; }
        public string PertoEsquerdoEixo { get; private set; }
        public string PertoEsquerdoDP { get; private set; }
        public string LongeDireitoEsferico { get; private set; }
        public string LongeDireitoCilindrico { get; private set; }
        public string LongeDireitoEixo { get; private set; }
        public string LongeDireitoDP { get; private set; }
        public string LongeEsquerdoEsferico { get; private set; }
        public string LongeEsquerdoCilindrico { get; private set; }
        public string LongeEsquerdoEixo { get; private set; }
        public string LongeEsquerdoDP { get; private set; }
        public string Adicao { get; private set; }
        public string Observacao { get; private set; }
        /// <summary>
        /// Navigations have private setters, so only the class itself or reflection-based loading
        /// can fill Medico and Venda.
        /// </summary>
        public virtual Medico Medico { get; private set; }
        public virtual Venda Venda { get; private set; }
        /// <summary>
        /// OculosUso and DeixouOculos are independent flags; Coloracao holds the enum choice and
        /// ColoracaoObservacao any extra text about it.
        /// </summary>
        public bool OculosUso { get; private set; }
        public bool DeixouOculos { get; private set; }
        public EColoracaoOculosReceita Coloracao { get; private set; }
        public string ColoracaoObservacao { get; private set; }
    }
}
