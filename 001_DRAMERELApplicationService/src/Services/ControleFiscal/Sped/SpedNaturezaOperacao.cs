/*
 * A plain data holder pairing FiscaNaturezaId with NomeNatureza, with no behaviour of its own.
 */
using System;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedNaturezaOperacao
    {
        public Guid FiscaNaturezaId { get; set; }
        public string NomeNatureza { get; set; }
    }
}
