/*
 * Persistence contract for the daily cash register cycle. A Caixa is the register itself, a
 * CaixaAbertura records one opening of it and a CaixaFechamento records one closing. Abertura and
 * Fechamento write those records, and EstornarFechamento reverses a closing. Queries find openings
 * by id, by period, by register or by company, find closings by opening id, and give a payment
 * summary per opening.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.CaixaDiario.Entities;

namespace DRAMEREL.Domain.CaixaDiario.Repositories
{
    public interface ICaixaRepository
    {
        void Abertura(CaixaAbertura caixaAbertura);
        void Fechamento(CaixaFechamento caixaFechamento);
        /// <summary>
        /// The parameter is named caixaAberturaId, but its type is CaixaFechamento, so the closing
        /// record itself is passed.
        /// </summary>
        void EstornarFechamento(CaixaFechamento caixaAberturaId);
        CaixaFechamento RetornarFechamentoPorId(Guid id);
        CaixaAbertura RetornarCaixaAberturaPorId(Guid id);
        /// <summary>
        /// The period is given as two DateTime bounds together with the byte company id.
        /// </summary>
        List<CaixaAbertura> RetornarCaixaAberturaPorPeriodo(DateTime dataInicial, DateTime dataFinal, Byte empresaId);
        bool VerificarCaixaAberto(Guid id);
        CaixaAbertura CofrePorEmpresaId(Byte empresaId);
        IEnumerable<CaixaAbertura> CaixasAbertosPorEmpresaId(byte empresaId);
        IEnumerable<CaixaAbertura> ProcurarCaixaFechado(CaixaProcuraFiltroCommand filtro);
        CaixaFechamento RecuperarCaixaFechamentoPorCaixaAberturaId(Guid caixaAberturaId);
        /// <summary>
        /// The summary is keyed by a CaixaAbertura id and comes back as a ResumoValoresViewCommand.
        /// </summary>
        ResumoValoresViewCommand ResumoPagamentosPorCaixaAberturaId(Guid id);
        void AtualizarCaixaAbertura(CaixaAbertura caixaAbertura);
        CaixaAbertura ObterUltimoPorCaixaId(Guid caixaId);
        IEnumerable<Caixa> CaixasPorEmpresaId(byte empresaId);
        Caixa RecuperarCaixaPorId(Guid caixaId);
        IEnumerable<Caixa> ProcurarPorNome(string nomeCaixa, byte empresaId);
        Caixa RetornarCaixaPorId(Guid id);
        void Atualizar(Caixa caixa);
        void Inserir(Caixa caixa);
        CaixaAbertura RecuperarCaixaAberturaPorCaixaId(Guid caixaId);
    }
}
