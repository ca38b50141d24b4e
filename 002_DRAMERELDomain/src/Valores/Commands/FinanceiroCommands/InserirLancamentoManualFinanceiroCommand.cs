/*
 * Request to post a manual financial entry: person, account group, optional city, posting and due
 * dates, document and invoice identification, history, optional tax totals, amount and number of
 * instalments. The constructor leaves Vencimentos null, so callers must assign the list through
 * its public setter before adding due entries.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class InserirLancamentoManualFinanceiroCommand : Command
    {
        public InserirLancamentoManualFinanceiroCommand(Guid pessoaId, Guid contaGrupoId, Guid? cidadeId, DateTime dataLancamento, DateTime dataVencimento, string documento, string numero, string numeroNota, string serie, string subserie, string chaveAcesso, string historico, decimal? totalIcms, decimal? totalPis, decimal? totalCofins, decimal valor, int parcelas)
        {
            PessoaId = pessoaId;
            ContaGrupoId = contaGrupoId;
            CidadeId = cidadeId;
            DataLancamento = dataLancamento;
            DataVencimento = dataVencimento;
            Documento = documento;
            Numero = numero;
            NumeroNota = numeroNota;
            Serie = serie;
            Subserie = subserie;
            ChaveAcesso = chaveAcesso;
            Historico = historico;
            TotalIcms = totalIcms;
            TotalPis = totalPis;
            TotalCofins = totalCofins;
            Valor = valor;
            Parcelas = parcelas;
        }

        public int Parcelas { get; private set; }
        public Guid PessoaId { get; private set; }
        public Guid ContaGrupoId { get; private set; }
        public Guid? CidadeId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public DateTime DataVencimento { get; private set; }
        public string Documento { get; private set; }
        public string Numero { get; private set; }
        public string NumeroNota { get; private set; }
        public string Serie { get; private set; }
        public string Subserie { get; private set; }
        public string ChaveAcesso { get; private set; }
        public string Historico { get; private set; }
        /// <summary>
        /// The tax totals are nullable, so each may be omitted independently.
        /// </summary>
        public decimal? TotalIcms { get; private set; }
        public decimal? TotalPis { get; private set; }
        public decimal? TotalCofins { get; private set; }
        /// <summary>
        /// Valor is backed by this explicit field; the property reads and writes it directly, so it
        /// behaves like an auto-property.
        /// </summary>
        private decimal _valor;
        public decimal Valor { get { return _valor; } private set { _valor = value; } }
        public List<InserirLancamentoMaualFinanceiroVencimentoCommand> Vencimentos { get; set; }
    }
}
