/*
 * Filters card due entries by status, card type, empresa, a nullable due-date range, an optional
 * adquirente and a brand id. It uses its own filter enums rather than ETipoCartao.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.VencimentoCartao
{
    public class VencimentoCartaoFiltroViewModel
    {
        public EStatusCartaoFiltro Status { get; set; }
        public ETipoCartaoFiltro TipoCartao { get; set; }
        public byte EmpresaId { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimentoInicial { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimentoFinal { get; set; }
        public Guid? AdquirenteId { get; set; }
        public byte BandeiraId { get; set; }
    }
}
