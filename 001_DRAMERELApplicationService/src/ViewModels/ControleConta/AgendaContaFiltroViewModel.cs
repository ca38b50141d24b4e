/*
 * Carries the filter for an accounts agenda. It holds due-date, entry-date and DataBaixa ranges,
 * an optional person, account group and parent group, and a Tipo from EContaFiltroTipo. Every date
 * bound is nullable, so each one can be left unset.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleConta
{
    public class AgendaContaFiltroViewModel
    {
        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimentoInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataVencimentoFinal { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataLancamentoInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataLancamentoFinal { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataBaixaInicial { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime? DataBaixaFinal { get; set; }

        public Guid? PessoaId { get; set; }

        public Guid? ContaGrupoId { get; set; }

        public Guid? ContaGrupoPaiId { get; set; }

        /// <summary>
        /// Tipo is not nullable, so an unset Tipo holds the enum's zero value rather than null.
        /// </summary>
        public EContaFiltroTipo Tipo { get; set; }        
    }
}
