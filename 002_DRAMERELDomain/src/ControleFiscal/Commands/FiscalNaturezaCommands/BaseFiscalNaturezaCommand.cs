/*
 * Abstract base holding every value shared by InserirFiscalNaturezaCommand and
 * AtualizarFiscalNaturezaCommand: Id and Natureza, Cop, the optional ContaContabilId and
 * MovimentacaoGrupoId, four enum settings, nineteen Cfop strings, six boolean flags and
 * ObservacaoPadrao. Setters are protected, so only derived constructors assign values. The insert
 * and update handlers in FiscalNaturezaCommandHandler read every property to build a
 * FiscalNatureza.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands
{
    public abstract class BaseFiscalNaturezaCommand : Command
    {
        public Guid Id { get; protected set; }
        public string Natureza { get; protected set; }
        public Guid? ContaContabilId { get; protected set; }
        public string Cop { get; protected set; }
        public EFiscalTipoOperacao Operacao { get; protected set; }
        public EFiscalFinalidade Finalidade { get; protected set; }
        public EFiscalTributoNatureza Tributo { get; protected set; }
        public EFiscalCstPisCofinsNaturezaOperacao CstPisCofins { get; protected set; }
        public string CfopTribPFDE { get; protected set; }
        public string CfopTribPFFE { get; protected set; }
        public string CfopTribPJFEComInsc { get; protected set; }
        public string CfopStDE { get; protected set; }
        public string CfopStFE { get; protected set; }
        public string CfopIsentoDE { get; protected set; }
        public string CfopIsentoFE { get; protected set; }
        public string CfopNaoTributadoDE { get; protected set; }
        public string CfopNaoTributadoFE { get; protected set; }
        public string CfopServicoDE { get; protected set; }
        public string CfopServicoFE { get; protected set; }
        public string CfopEcfDE { get; protected set; }
        public string CfopEcfFE { get; protected set; }
        public string CfopCombustivelDE { get; protected set; }
        /// <summary>
        /// The FaturamentoDiferenteEntrega variants are kept as separate values beside
        /// CfopCombustivelDE and CfopCombustivelFE; nothing here derives one from the other.
        /// </summary>
        public string CfopCombustivelDEFaturamentoDiferenteEntrega { get; protected set; }
        public string CfopCombustivelFE { get; protected set; }
        public string CfopCombustivelFEFaturamentoDiferenteEntrega { get; protected set; }
        public bool PrecoCusto { get; protected set; }
        public bool CalculaIcms { get; protected set; }
        public bool CalculaIpi { get; protected set; }
        public bool CalculaSt { get; protected set; }
        public bool CalculaPisCofins { get; protected set; }
        public bool RelacionaNotaEcf { get; protected set; }
        /// <summary>
        /// The CfopDiferimento pair is declared after the flags here, but it is the last pair of
        /// parameters in both derived constructors and in the handler's entity call.
        /// </summary>
        public string CfopDiferimentoDE { get; protected set; }
        public string CfopDiferimentoFE { get; protected set; }
        public string ObservacaoPadrao { get; protected set; }
        public Guid? MovimentacaoGrupoId { get; protected set; }
    }
}
