/*
 * Carries the full set of edits for a manually posted financial value. It holds the target
 * FinanceiroValor id, account group, person, history text, dates, document data, invoice number,
 * series, access key, tax totals and amount. All of them are fixed at construction through private
 * setters.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class AtualizarLancamentoManualFinanceiroCommand : Command
    {
        /// <summary>
        /// Historico is the fourth parameter but is assigned after numero. The six strings from
        /// documento to chaveAcesso sit next to each other, so swapping two of them at the call
        /// site still compiles.
        /// </summary>
        public AtualizarLancamentoManualFinanceiroCommand(Guid financeiroValorId, Guid contaGrupoId, Guid pessoaId, string historico,
            DateTime dataLancamento, DateTime dataVencimento, string documento, string numero
            , string numeroNota, string serie, string subserie, string chaveAcesso
            , decimal? totalIcms, decimal? totalPis, decimal? totalCofins, decimal valor)
        {
            FinanceiroValorId = financeiroValorId;
            ContaGrupoId = contaGrupoId;
            PessoaId = pessoaId;
            DataLancamento = dataLancamento;
            DataVencimento = dataVencimento;
            Documento = documento;
            Numero = numero;
            Historico = historico;

            NumeroNota = numeroNota;
            Serie = serie;
            Subserie = subserie;
            ChaveAcesso = chaveAcesso;
            TotalIcms = totalIcms;
            TotalPis = totalPis;
            TotalCofins = totalCofins;

            Valor = valor;
        }

        public Guid FinanceiroValorId { get; private set; }
        public Guid ContaGrupoId { get; private set; }
        public Guid PessoaId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public DateTime DataVencimento { get; private set; }
        public string Historico { get; private set; }
        public string Documento { get; private set; }
        public string Numero { get; private set; }
        public string NumeroNota { get; private set; }
        public string Serie { get; private set; }
        public string Subserie { get; private set; }
        public string ChaveAcesso { get; private set; }
        /// <summary>
        /// The three tax totals are nullable, unlike Valor, so a caller can send an amount without
        /// any of them.
        /// </summary>
        public decimal? TotalIcms { get; private set; }
        public decimal? TotalPis { get; private set; }
        public decimal? TotalCofins { get; private set; }
        public decimal Valor { get; private set; }
    }
}
