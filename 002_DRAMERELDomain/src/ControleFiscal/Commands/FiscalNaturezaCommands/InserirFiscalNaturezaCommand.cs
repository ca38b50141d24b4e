/*
 * Insert command for a new FiscalNatureza that fills every BaseFiscalNaturezaCommand property from
 * one positional constructor. FiscalNaturezaCommandHandler builds the entity from these values
 * with the given Id, validates it and calls Inserir, so the command itself checks nothing.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands
{
    public class InserirFiscalNaturezaCommand : BaseFiscalNaturezaCommand
    {

        /// <summary>
        /// Same parameter list as AtualizarFiscalNaturezaCommand, so both can be built from one set
        /// of values. The caller must supply Id, because the insert handler uses it as the entity's
        /// identity and generates none. Nothing in this constructor rejects Guid.Empty.
        /// </summary>
        public InserirFiscalNaturezaCommand(Guid id, string natureza, Guid? contaContabilId, string cop, EFiscalTipoOperacao operacao,
            EFiscalFinalidade finalidade, EFiscalTributoNatureza tributo, EFiscalCstPisCofinsNaturezaOperacao cstPisCofins, string cfopTribPFDE,
            string cfopTribPFFE, string cfopTribPJFEComInsc, string cfopStDE, string cfopStFE, string cfopIsentoDE, string cfopIsentoFE, string cfopNaoTributadoDE,
            string cfopNaoTributadoFE, string cfopServicoDE, string cfopServicoFE, string cfopEcfDE, string cfopEcfFE, string cfopCombustivelDE,
            string cfopCombustivelDEFaturamentoDiferenteEntrega, string cfopCombustivelFE, string cfopCombustivelFEFaturamentoDiferenteEntrega,
            bool precoCusto, bool calculaIcms, bool calculaIpi, bool calculaSt, bool calculaPisCofins, bool relacionaNotaEcf, string observacaoPadrao,
            Guid? movimentacaoGrupoId, string cfopDiferimentoDE, string cfopDiferimentoFE)
        {
            // Assignments follow the parameter order, which puts ObservacaoPadrao and
            // MovimentacaoGrupoId before the two CfopDiferimento values, although the base class
            // declares them after.
            Id = id;
            Natureza = natureza;
            // ContaContabilId and MovimentacaoGrupoId may be null, and any string may be null or
            // empty, since no argument is checked.
            ContaContabilId = contaContabilId;
            Cop = cop;
            Operacao = operacao;
            Finalidade = finalidade;
            Tributo = tributo;
            CstPisCofins = cstPisCofins;
            CfopTribPFDE = cfopTribPFDE;
            CfopTribPFFE = cfopTribPFFE;
            CfopTribPJFEComInsc = cfopTribPJFEComInsc;
            CfopStDE = cfopStDE;
            CfopStFE = cfopStFE;
            CfopIsentoDE = cfopIsentoDE;
            CfopIsentoFE = cfopIsentoFE;
            CfopNaoTributadoDE = cfopNaoTributadoDE;
            CfopNaoTributadoFE = cfopNaoTributadoFE;
            CfopServicoDE = cfopServicoDE;
            CfopServicoFE = cfopServicoFE;
            CfopEcfDE = cfopEcfDE;
            CfopEcfFE = cfopEcfFE;
            CfopCombustivelDE = cfopCombustivelDE;
            CfopCombustivelDEFaturamentoDiferenteEntrega = cfopCombustivelDEFaturamentoDiferenteEntrega;
            CfopCombustivelFE = cfopCombustivelFE;
            CfopCombustivelFEFaturamentoDiferenteEntrega = cfopCombustivelFEFaturamentoDiferenteEntrega;
            PrecoCusto = precoCusto;
            CalculaIcms = calculaIcms;
            CalculaIpi = calculaIpi;
            CalculaSt = calculaSt;
            CalculaPisCofins = calculaPisCofins;
            RelacionaNotaEcf = relacionaNotaEcf;
            ObservacaoPadrao = observacaoPadrao;
            MovimentacaoGrupoId = movimentacaoGrupoId;
            CfopDiferimentoDE = cfopDiferimentoDE;
            CfopDiferimentoFE = cfopDiferimentoFE;
        }
    }
}
