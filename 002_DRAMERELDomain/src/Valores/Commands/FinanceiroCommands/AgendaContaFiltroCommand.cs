/*
 * Carries the optional criteria for filtering the scheduled accounts list: due, posting and
 * settlement date ranges, a person, an account group, a parent group and a required
 * EContaFiltroTipo. Every criterion except Tipo is nullable, so a caller can leave it out. All
 * values are set once by the constructor, because the setters are private.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class AgendaContaFiltroCommand
    {
        public AgendaContaFiltroCommand(
            DateTime? dataVencimentoInicial,
            DateTime? dataVencimentoFinal,
            DateTime? dataLancamentoInicial,
            DateTime? dataLancamentoFinal,
            DateTime? dataBaixaInicial,
            DateTime? dataBaixaFinal,
            Guid? pessoaId,
            Guid? contaGrupoId,
            Guid? contaGrupoPaiId,
            EContaFiltroTipo tipo)
        {
            DataVencimentoInicial = dataVencimentoInicial;
            DataVencimentoFinal = dataVencimentoFinal;
            DataLancamentoInicial = dataLancamentoInicial;
            DataLancamentoFinal = dataLancamentoFinal;
            DataBaixaInicial = dataBaixaInicial;
            DataBaixaFinal = dataBaixaFinal;
            PessoaId = pessoaId;
            ContaGrupoId = contaGrupoId;
            ContaGrupoPaiId = contaGrupoPaiId;
            Tipo = tipo;
        }

        /// <summary>
        /// Each range is a start and end pair. This type does not check that the start comes before
        /// the end, or that both ends are given.
        /// </summary>
        public DateTime? DataVencimentoInicial { get; private set; }
        public DateTime? DataVencimentoFinal { get; private set; }
        public DateTime? DataLancamentoInicial { get; private set; }
        public DateTime? DataLancamentoFinal { get; private set; }
        public DateTime? DataBaixaInicial { get; private set; }
        public DateTime? DataBaixaFinal { get; private set; }
        public Guid? PessoaId { get; private set; }
        public Guid? ContaGrupoId { get; private set; }
        public Guid? ContaGrupoPaiId { get; private set; }
        public EContaFiltroTipo Tipo { get; private set; }
    }
}
