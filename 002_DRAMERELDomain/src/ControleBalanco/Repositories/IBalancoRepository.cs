/*
 * Persistence contract for a stock balance, built as a hierarchy: a Balanco holds numbered
 * sections, each section holds numbered counts, and each count holds operations. Only the Balanco
 * itself can be updated; sections, counts, operations, results and the conclusion are insert-only.
 * Lookups go by id, by company for the open balance, or by number within the parent. Counted items
 * are listed across a whole balance for one count number.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.ControleBalanco.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Repositories
{
    public interface IBalancoRepository
    {
        // Balanco.
        void InserirBalanco(Balanco balanco);
        void AtualizarBalanco(Balanco balanco);

        // Seção.
        void InserirSecao(BalancoSecao secao);

        // Contagem.
        void InserirSecaoContagem(BalancoSecaoContagem contagem);

        // Operação.
        void InserirSecaoContagemOperacao(BalancoSecaoContagemOperacao operacao);

        // Resultado
        void InserirResultado(BalancoResultado balancoResultado);

        // Conclusão.
        void InserirConclusao(BalancoConclusao conclusao);




        // Recuperar por Id.
        Balanco RecuperarBalancoPorId(Guid id);
        BalancoSecao RecuperarSecaoPorId(Guid id);
        BalancoSecaoContagem RecuperarContagemPorId(Guid id);
        BalancoSecaoContagemOperacao RecuperarOperacaoPorId(Guid id);

        // Recuperar Aberto.
        Balanco RecuperarBalancoAbertoPorEmpresaId(Byte empresaId);

        // Recuperar por Número
        BalancoSecao RecuperarSecaoPorBalancoIdNumeroSecao(Guid balancoId, int numeroSecao);
        /// <summary>
        /// Despite the name, the first argument is a BalancoSecao id, so count numbers are resolved
        /// within one section.
        /// </summary>
        BalancoSecaoContagem RecuperarBalancoSecaoContagemPorContagemIdNumeroContagem(Guid balancoSecaoId, int numeroContagem);

        // Recuperar itens contados.
        List<BalancoSecaoContagemOperacaoItem> RecuperarItensContadosPorBalancoIdNumeroContagem(Guid balancoId, int numeroContagem);

        // Recuperar Resultados.
        List<BalancoResultado> ObterResultadosPorBalancoId(Guid balancoId);
    }
}
