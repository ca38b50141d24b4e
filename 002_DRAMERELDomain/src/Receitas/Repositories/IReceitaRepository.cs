/*
 * Declares persistence of Receita records and of their ingredients, which are listed by recipe id.
 * It also covers Producao insertion, removal, lookup and a filtered query.
 */
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using DRAMEREL.Domain.Receitas.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Receitas.Repositories;

public interface IReceitaRepository
{
    void Inserir(Receita receita);
    void Atualizar(Receita receita);
    void Eliminar(Receita receita);
    Receita RecuperarPorId(Guid id);
    List<Receita> RecuperarTodas();

    List<ReceitaIngrediente> RecuperarIngredientesPorReceitaId(Guid receitaId);

    List<Receita> RecuperarPorNomeProduto(string nomeProduto);

    void AtualizarIngrediente(ReceitaIngrediente receitaIngrediente);
    void InserirIngrediente(ReceitaIngrediente receitaIngrediente);
    void EliminarIngrediente(ReceitaIngrediente receitaIngrediente);

    /// <summary>
    /// These Producao members have the same shapes as Inserir, Eliminar and RecuperarPorId in
    /// IProducaoRepository.
    /// </summary>
    void InserirProducao(Producao producao);
    void EliminarProducao(Producao producao);
    Producao RecuperarProducaoPorId(Guid producaoId);
    List<ProducaoConsultaCommand> ConsultarProducao(ProducaoConsultaFiltroCommand producaoConsultaFiltroCommand);
}
