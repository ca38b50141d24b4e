/*
 * Filter for card due-date views by status, company, an optional due-date range, an optional
 * AdquirenteId, BandeiraId and card type. Only AdquirenteId has a public setter, and the rest are
 * fixed by the constructor.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.VencimentoCartao.Commands
{
    public class VencimentoCartaoFiltroViewCommand
    {
        protected VencimentoCartaoFiltroViewCommand()
        {
        }

        public VencimentoCartaoFiltroViewCommand(EStatusCartaoFiltro status, byte empresaId, DateTime? dataVencimentoInicial, DateTime? dataVencimentoFinal, Guid? adquirenteId, byte bandeiraId, ETipoCartaoFiltro tipoCartao)
        {
            Status = status;
            EmpresaId = empresaId;
            DataVencimentoInicial = dataVencimentoInicial;
            DataVencimentoFinal = dataVencimentoFinal;
            AdquirenteId = adquirenteId;
            BandeiraId = bandeiraId;
            TipoCartao = tipoCartao;
        }

        public EStatusCartaoFiltro Status { get; private set; }
        public ETipoCartaoFiltro TipoCartao { get; private set; }
        /// <summary>
        /// EmpresaId and BandeiraId are non-nullable bytes. Unlike the dates and AdquirenteId, they
        /// always hold a value, which is 0 by default.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public DateTime? DataVencimentoInicial { get; private set; }
        public DateTime? DataVencimentoFinal { get; private set; }
        public Guid? AdquirenteId { get; set; }
        public byte BandeiraId { get; private set; }
    }
}
