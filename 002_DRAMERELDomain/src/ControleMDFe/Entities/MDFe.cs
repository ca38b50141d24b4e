/*
 * Holds the header values of an MDFe: company, emitter and carrier types, numbering fields, issue
 * date, cargo total and complementary text.
 */
using DRAMEREL.Domain.ControleMDFe.Enums;
using System;

namespace DRAMEREL.Domain.ControleMDFe.Entities
{
    public class MDFe
    {
        public Guid Id { get; private set; }
        public byte EmpresaId { get; private set; }
        public ETipoEmissorMDFe TipoEmissor { get; private set; }
        public ETipoTransportador TipoTransportador { get; private set; }
        public int NumeroSerie { get; private set; }
        public int NumeroMDF { get; private set; }
        public int CodigoMDF { get; private set; }
        public int DigitoVerificador { get; private set; }
        /// <summary>
        /// The class declares no constructor, and DataEmissao is the only property with a public
        /// setter. The others are private-set, and no member here assigns them.
        /// </summary>
        public DateTime DataEmissao { get; set; }
        public decimal TotalCarga { get; private set; }
        public string InformacaoComplementar { get; private set; }
    }
}
