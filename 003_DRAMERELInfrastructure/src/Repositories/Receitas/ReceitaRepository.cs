/*
 * Gives data access to recipes, their ingredients and production records through one Entity
 * Framework context. Write methods only mark entities as added, modified or deleted in the
 * context's change tracker. Read methods load without tracking and eagerly pull linked product
 * data, so returned entities are detached. To change one, pass it back to Atualizar or an Eliminar
 * method, which attach it to the context again.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Receitas.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Receitas
{
    /// <summary>
    /// Stages changes on the shared DRAMERELContext without saving them; the caller commits them so
    /// several operations can land in one save.
    /// </summary>
    public class ReceitaRepository : IReceitaRepository
    {
        private DRAMERELContext _context;

        public ReceitaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(Receita receita)
        {
            // Setting the state attaches a detached instance, such as one from RecuperarPorId, and
            // marks all its scalar properties as changed. Only this entity is marked; its loaded
            // ingredients and product keep their own state.
            _context.Entry(receita).State = EntityState.Modified;
        }

        public void AtualizarIngrediente(ReceitaIngrediente ingrediente)
        {
            _context.Entry(ingrediente).State = EntityState.Modified;
        }

        public List<ProducaoConsultaCommand> ConsultarProducao(ProducaoConsultaFiltroCommand filtro)
        {
            // Each filter is optional and they combine with AND; with none set, every production
            // is returned.
            var query = _context.Producoes
               .AsNoTracking()
               .Include(x => x.Lancamento)
               .Include(x => x.Receita)
               .ThenInclude(x => x.Produto)
               .AsQueryable();

            if (filtro.DataInicial.HasValue)
            {
                // Compares the whole value, so a DataInicial with a time after midnight skips
                // earlier launches on that day.
                query = query.Where(x => x.Lancamento.DataLancamento >= filtro.DataInicial);
            }

            if (filtro.DataFinal.HasValue)
            {
                // Any DataFinal is turned into 23:59:59 of its own day, so launches later that day
                // still match and the time passed in is ignored.
                query = query.Where(x => x.Lancamento.DataLancamento <= new DateTime(filtro.DataFinal.Value.Year, filtro.DataFinal.Value.Month, filtro.DataFinal.Value.Day, 23, 59, 59));
            }

            if (filtro.ReceitaId.HasValue)
            {
                query = query.Where(x => x.ReceitaId == filtro.ReceitaId);
            }

            // The projection is translated into the SQL query, so only these four values are read
            // through the navigations.
            return query.Select(x => new ProducaoConsultaCommand(
                x.Id,
                x.Lancamento.DataLancamento,
                x.Receita.Produto.NomeProduto,
                x.Quantidade))
                .ToList();
        }

        public void Eliminar(Receita receita)
        {
            _context.Receitas.Remove(receita);
        }

        public void EliminarIngrediente(ReceitaIngrediente ingrediente)
        {
            _context.ReceitasIngredientes.Remove(ingrediente);
        }

        public void EliminarProducao(Producao producao)
        {
            _context.Producoes.Remove(producao);
        }

        public void Inserir(Receita receita)
        {
            _context.Receitas.Add(receita);
        }

        public void InserirIngrediente(ReceitaIngrediente ingrediente)
        {
            _context.ReceitasIngredientes.Add(ingrediente);
        }

        public void InserirProducao(Producao producao)
        {
            _context.Producoes.Add(producao);
        }

        public List<ReceitaIngrediente> RecuperarIngredientesPorReceitaId(Guid receitaId)
        {
            // Only the ingredient rows are loaded here, without their products.
            return _context.ReceitasIngredientes
                .AsNoTracking()
                .Where(x => x.ReceitaId == receitaId)
                .ToList();
        }

        public Receita RecuperarPorId(Guid id)
        {
            // Returns null when no recipe has this id.
            return _context.Receitas
                .AsNoTracking()
                .Include(x => x.Produto)
                .Include(x => x.Ingredientes)
                .ThenInclude(x => x.Produto)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public List<Receita> RecuperarPorNomeProduto(string nomeProduto)
        {
            List<Receita> lista = _context.Receitas
                .AsNoTracking()
                .Include(x => x.Produto)
                .Include(x => x.Ingredientes)
                .ThenInclude(x => x.Produto)
                .Where(x => EF.Functions.Like(x.Produto.NomeProduto, $"{nomeProduto}%"))
                .ToList();

            return lista;
        }

        public Producao RecuperarProducaoPorId(Guid producaoId)
        {
            return _context.Producoes
                .AsNoTracking()
                .Where(x => x.Id == producaoId)
                .FirstOrDefault();
        }

        public List<Receita> RecuperarTodas()
        {
            // Loads every recipe with its full product and ingredient graph in one query, with no
            // filtering or paging.
            return _context.Receitas
                .AsNoTracking()
                .Include(x => x.Produto)
                .Include(x => x.Ingredientes)
                .ThenInclude(x => x.Produto)
                .ToList();
        }
    }
}
