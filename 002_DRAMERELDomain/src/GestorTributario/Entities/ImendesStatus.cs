/*
 * Keeps one status per company for the submissions: when the last one ran, how many items are
 * still pending by barcode and by internal code, and an optional pending date. Atualizar is
 * internal to the assembly and replaces all three pending values together. It also stamps
 * DataUltimoEnvio with the local clock instead of a value passed in.
 */
using System;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.GestorTributario.Entities
{
    public class ImendesStatus
    {
        public ImendesStatus(byte empresaId, DateTime dataUltimoEnvio, int quantidadePendenteCodigoBarra, int quantidadePendenteCodigoInterno, DateTime? dataPendente)
        {
            EmpresaId = empresaId;
            DataUltimoEnvio = dataUltimoEnvio;
            QuantidadePendenteCodigoBarra = quantidadePendenteCodigoBarra;
            QuantidadePendenteCodigoInterno = quantidadePendenteCodigoInterno;
            DataPendente = dataPendente;
        }

        // Atributos
        public byte EmpresaId { get; private set; }

        public int QuantidadePendenteCodigoBarra { get; private set; }

        public int QuantidadePendenteCodigoInterno { get; private set; }

        public DateTime? DataPendente { get; private set; }

        public virtual Empresa Empresa { get; set; }

        /// <summary>
        /// Unlike the other properties, this setter is public, so code outside Atualizar can change
        /// it too.
        /// </summary>
        public DateTime DataUltimoEnvio { get; set; }

        internal void Atualizar(int quantidadePendenteCodigoBarra, int quantidadePendenteCodigoInterno,
            DateTime? dataPendente)
        {
            // Uses DateTime.Now, which is local time, so the stored value depends on the server's
            // time zone.
            DataUltimoEnvio = DateTime.Now;
            QuantidadePendenteCodigoBarra = quantidadePendenteCodigoBarra;
            QuantidadePendenteCodigoInterno = quantidadePendenteCodigoInterno;
            DataPendente = dataPendente;
        }
    }
}
