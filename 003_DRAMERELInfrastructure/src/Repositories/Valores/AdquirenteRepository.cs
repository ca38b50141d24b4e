/*
 * Stores and queries acquirers, their plans, payment means and card brands through Entity
 * Framework Core. Writes only change entity state. Reads use AsNoTracking, so the entities they
 * return are detached. To edit one, pass it back through Atualizar or AtualizarPlano, which attach
 * it as modified. Lookups go by id, by name prefix on the supplier's person, or by network name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Domain.Valores.Entities;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Valores
{
    /// <summary>
    /// Writes only stage changes in the shared DRAMERELContext; nothing here saves, so the caller
    /// commits them.
    /// </summary>
    public class AdquirenteRepository : IAdquirenteRepository
    {
        /// <summary>
        /// Shared with the unit of work that commits, so staged changes from every method land in
        /// one save.
        /// </summary>
        private DRAMERELContext _context;
        public AdquirenteRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Inserir(Adquirente adquirente)
        {
            _context.Adquirentes.Add(adquirente);
        }

        public void Atualizar(Adquirente adquirente)
        {
            // Attaching a detached entity this way marks all of its scalar columns as modified,
            // but not its navigation collections.
            _context.Entry(adquirente).State = EntityState.Modified;
        }

        public void Eliminar(Adquirente adquirente)
        {
            _context.Adquirentes.Remove(adquirente);
        }

        public void Eliminar(Guid id)
        {
            // Loads the row through RecuperarPorId and stages that detached instance for deletion.
            Eliminar(RecuperarPorId(id));
        }

        public AdquirenteBuscarCommand? ProcurarPorId(Guid id)
        {
            // The final Select projects to a command, so EF Core ignores the Includes. The
            // Fornecedor.Pessoa path is still joined because the projection reads it. The result
            // is null when no row matches.
            var adquirente = _context.Adquirentes
            .Include(x => x.Fornecedor)
            .Include(x => x.Fornecedor.Pessoa)
            .AsNoTracking()
            .Where(x => x.Id == id)
            .Select(x => new AdquirenteBuscarCommand(x.Id, x.Fornecedor.Pessoa.Nome, x.Fornecedor.Pessoa.CpfCnpj.Documento))
            .FirstOrDefault();

            return adquirente;
        }

        public IEnumerable<AdquirenteBuscarCommand> ProcurarPorNome(string texto)
        {
            // Prefix match that ignores case because both sides are uppercased. For example, texto
            // "ab" becomes "AB%" and matches a Nome of "Abc Ltda". An empty texto becomes "%",
            // which returns every acquirer.
            var adquirente = _context.Adquirentes
            .Include(x => x.Fornecedor)
            .Include(x => x.Fornecedor.Pessoa)
            .AsNoTracking()
            .Where(x => EF.Functions.Like(x.Fornecedor.Pessoa.Nome.ToUpper(), texto.ToUpper() + "%"))
            .Select(x => new AdquirenteBuscarCommand(x.Id, x.Fornecedor.Pessoa.Nome, x.Fornecedor.Pessoa.CpfCnpj.Documento))
            .ToList();

            return adquirente;
        }

        public IEnumerable<Adquirente> RecuperarNome(string nome)
        {
            // Same prefix filter as ProcurarPorNome, but it returns whole entities with their
            // payment means.
            var adquirente = _context.Adquirentes
            .Include(x => x.Fornecedor)
            .Include(x => x.Fornecedor.Pessoa)
            .Include(x => x.MeiosPagamento)
            .AsNoTracking()
            .Where(x => EF.Functions.Like(x.Fornecedor.Pessoa.Nome.ToUpper(), nome.ToUpper() + "%"))
            .ToList();

            return adquirente;
        }

        public Adquirente RecuperarPorId(Guid id)
        {
            // Loads the plan graph: the acquirer's own plans and each brand's plans. It does not
            // load Fornecedor. The result is null when the id is absent.
            var adquirente = _context.Adquirentes
                .Include(x => x.MeiosPagamento)
                .Include(x => x.Planos)
                .Include(x => x.Bandeiras)
                .ThenInclude(x => x.Planos)
                .Where(x => x.Id == id)
                .AsNoTracking()
                .FirstOrDefault();

            return adquirente;
        }

        public IEnumerable<Adquirente> RecuperarTodos()
        {
            var adquirente = _context.Adquirentes
            .Include(x => x.Fornecedor)
            .Include(x => x.Fornecedor.Pessoa)
            .Include(x => x.MeiosPagamento)
            .AsNoTracking()
            .ToList();

            return adquirente;
        }

        public IEnumerable<CartaoBandeira> RecuperarTodasBandeiras()
        {
            return _context.CartaoBandeiras.AsNoTracking().ToList();
        }

        public IEnumerable<AdquirenteMeio> RecuperarTodosPOS(byte empresaId)
        {
            // Keeps only active means of the given company. It drops any whose Descricao is
            // exactly "TEF".
            return _context.AdquirentesMeios.Include(x => x.Adquirente).AsNoTracking()
            .Where(x => x.Adquirente.EmpresaId == empresaId
            && x.Descricao != "TEF"
            && x.Ativo).ToList();
        }

        public Adquirente? RecuperarPorNomeRede(string nomeRede)
        {
            // Exact network-name match that ignores case.
            var adquirente = _context.Adquirentes
            .Include(x => x.MeiosPagamento)
            .Include(x => x.Bandeiras)
            .ThenInclude(x => x.Planos)
            .Where(x => x.NomeRede.ToUpper() == nomeRede.ToUpper())
            .AsNoTracking()
            .FirstOrDefault();

            return adquirente;
        }

        public AdquirentePlano? ObterPlanoPorId(Guid id)
        {
            return _context.AdquirentesPlanos
            .Where(x => x.Id == id)
            .AsNoTracking()
            .FirstOrDefault();
        }

        public void InserirPlano(AdquirentePlano plano)
        {
            _context.AdquirentesPlanos.Add(plano);
        }

        public void AtualizarPlano(AdquirentePlano plano)
        {
            _context.Entry(plano).State = EntityState.Modified;
        }

        public IEnumerable<AdquirentePlano> ObterPlanosPorAdquirenteId(Guid adquirenteId)
        {
            return _context.AdquirentesPlanos
            .Where(x => x.AdquirenteId == adquirenteId)
            .AsNoTracking()
            .ToList();
        }

        public void EliminarAdquirentePlano(AdquirentePlano plano)
        {
            _context.AdquirentesPlanos.Remove(plano);
        }

        public Adquirente? RecuperarAdquirentePorMeioId(Guid adquirenteMeioId)
        {
            // If no means has that id, the Select yields Guid.Empty, and that value is still
            // passed to RecuperarPorId.
            var adquirenteId = _context.AdquirentesMeios
            .Where(x => x.Id == adquirenteMeioId)
            .AsNoTracking()
            .Select(x => x.AdquirenteId)
            .FirstOrDefault();

            return RecuperarPorId(adquirenteId);
        }

        public AdquirenteMeio? RecuperarTefPorNomeRede(string nomeRede)
        {
            // Substring match, so nomeRede "AB" also matches a NomeRede of "XABY". It is limited
            // to means whose integration type is Tef.
            var adquirente = _context.AdquirentesMeios
            .Include(x => x.Adquirente)
            .Where(x => x.Adquirente.NomeRede.Contains(nomeRede) && x.TipoIntegracao == Domain.Valores.Enums.ETipoIntegracaoAdquirente.Tef)
            .AsNoTracking()
            .FirstOrDefault();

            return adquirente;
        }

        public CartaoBandeira? RecuperarBandeiraPorNomeBandeira(string nomeBandeira)
        {
            // Exact brand-name match that ignores case, returning null when no brand matches.
            var bandeira = _context.CartaoBandeiras
            .Where(x => x.NomeBandeira.ToUpper() == nomeBandeira.ToUpper())
            .AsNoTracking()
            .FirstOrDefault();

            return bandeira;
        }
    }
}
