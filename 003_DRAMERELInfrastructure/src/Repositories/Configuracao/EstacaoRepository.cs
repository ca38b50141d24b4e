/*
 * Manages stations and their per-company certificates through the shared DRAMERELContext. Writes
 * only stage changes for the context's next save. Every read is untracked, so edited results go
 * back through Atualizar or AtualizarCertificado, which attach them as Modified. The Procurar
 * methods project to EstacaoBuscarCommand with only id and name, while the Recuperar methods
 * return entities, and the single-station ones load Certificados too.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Configuracao
{
    public class EstacaoRepository : IEstacaoRepository
    {
        private DRAMERELContext _context;
        public EstacaoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Inserir(Estacao estacao)
        {
            _context.Estacoes.Add(estacao);
        }

        public void Atualizar(Estacao estacao)
        {
            _context.Entry(estacao).State = EntityState.Modified;
        }

        public void Eliminar(Guid id)
        {
            // An unknown id yields null here, which Remove rejects with an exception; otherwise
            // the untracked station is attached and marked Deleted.
            var estacao = RecuperarPorId(id);
            _context.Estacoes.Remove(estacao);
        }

        public EstacaoBuscarCommand ProcurarPorId(Guid id)
        {
            return _context.Estacoes
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => new EstacaoBuscarCommand(x.Id, x.NomeEstacao))
                .FirstOrDefault();
        }

        public IEnumerable<EstacaoBuscarCommand> ProcurarPorTexto(string nome)
        {
            return _context.Estacoes
                .AsNoTracking()
                .Where(x => EF.Functions.Like(x.NomeEstacao, nome + "%"))
                .Select(x => new EstacaoBuscarCommand(x.Id, x.NomeEstacao))
                .ToList();
        }

        public Estacao RecuperarPorNome(string nome)
        {
            // Upper-casing both sides makes the name comparison ignore case; null when nothing
            // matches.
            return _context.Estacoes.AsNoTracking().Include(x => x.Certificados).Where(x => x.NomeEstacao.ToUpper() == nome.ToUpper()).FirstOrDefault();
        }

        public Estacao RecuperarPorId(Guid id)
        {
            return _context.Estacoes.AsNoTracking().Include(x => x.Certificados).Where(x => x.Id == id).FirstOrDefault();
        }

        public IEnumerable<Estacao> RecuperarTodos()
        {
            // Certificados is not included, so these stations come without certificates.
            return _context.Estacoes.AsNoTracking().ToList();
        }

        public EstacaoCertificadoEmpresa RecuperarCertificadoPorEstacaoEmpresa(Guid estacaoId, byte empresaId)
        {
            return _context.Certificados.AsNoTracking().Where(x => x.EstacaoId == estacaoId && x.EmpresaId == empresaId).FirstOrDefault();
        }

        public void AtualizarCertificado(EstacaoCertificadoEmpresa estacaoCertificadoEmpresa)
        {
            _context.Entry(estacaoCertificadoEmpresa).State = EntityState.Modified;
        }

        public void InserirCertificado(EstacaoCertificadoEmpresa estacaoCertificadoEmpresa)
        {
            _context.Certificados.Add(estacaoCertificadoEmpresa);
        }
    }
}
