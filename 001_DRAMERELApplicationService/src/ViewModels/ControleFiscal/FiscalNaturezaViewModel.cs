/*
 * Full configuration of a fiscal nature, used to edit or map one record. It holds enums for
 * operation, purpose, tax and PIS/COFINS status, then CFOP strings that come mostly in DE/FE pairs
 * per case (taxed, ST, exempt, not taxed, service, ECF, fuel, deferral). The fuel pairs have extra
 * FaturamentoDiferenteEntrega variants. Booleans switch individual calculations on or off.
 */
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalNaturezaViewModel
    {
        /// <summary>
        /// Marks Id as the key for consumers that read data annotations.
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        public string Natureza { get; set; }
        public string Cop { get; set; }
        public EFiscalTipoOperacao Operacao { get; set; }
        public EFiscalFinalidade Finalidade { get; set; }
        public EFiscalTributoNatureza Tributo { get; set; }
        public EFiscalCstPisCofinsNaturezaOperacao CstPisCofins { get; set; }
        public string CfopTribPFDE { get; set; }
        public string CfopTribPFFE { get; set; }
        public string CfopTribPJFEComInsc { get; set; }
        public string CfopStDE { get; set; }
        public string CfopStFE { get; set; }
        public string CfopIsentoDE { get; set; }
        public string CfopIsentoFE { get; set; }
        public string CfopNaoTributadoDE { get; set; }
        public string CfopNaoTributadoFE { get; set; }
        public string CfopServicoDE { get; set; }
        public string CfopServicoFE { get; set; }
        public string CfopEcfDE { get; set; }
        public string CfopEcfFE { get; set; }
        public string CfopCombustivelDE { get; set; }
        public string CfopCombustivelDEFaturamentoDiferenteEntrega { get; set; }
        public string CfopCombustivelFE { get; set; }
        public string CfopCombustivelFEFaturamentoDiferenteEntrega { get; set; }
        public bool PrecoCusto { get; set; }
        public bool CalculaIcms { get; set; }
        public bool CalculaIpi { get; set; }
        public bool CalculaSt { get; set; }
        public bool CalculaPisCofins { get; set; }
        public bool RelacionaNotaEcf { get; set; }
        public string ObservacaoPadrao { get; set; }
        /// <summary>
        /// Both links are nullable, so a nature can exist without a stock group or an accounting
        /// account.
        /// </summary>
        public Guid? MovimentacaoEstoqueGrupoId { get; set; }
        public Guid? ContaContabilId { get; set; }
        public string CfopDiferimentoDE { get; set; }
        public string CfopDiferimentoFE { get; set; }

    }
}
