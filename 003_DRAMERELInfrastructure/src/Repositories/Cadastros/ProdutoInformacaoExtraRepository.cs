/*
 * Stages inserts, full updates and deletes of extra product information in the shared context and
 * reads them back untracked. Saving is left to whoever owns the context.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoInformacaoExtraRepository : IProdutoInformacaoExtraRepository
    {
        private DRAMERELContext _context;

        public ProdutoInformacaoExtraRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ProdutoInformacaoExtra infoExtra)
        {
            _context.Entry(infoExtra).State = EntityState.Modified;
        }

        public void Eliminar(ProdutoInformacaoExtra infoExtra)
        {
            // Remove attaches an untracked instance, such as one from RecuperarPorId, and marks it
            // Deleted, so only its key has to match a row.
            _context.ProdutosInformacoesExtras.Remove(infoExtra);
        }

        public void Inserir(ProdutoInformacaoExtra infoExtra)
        {
            _context.ProdutosInformacoesExtras.Add(infoExtra);
        }

        public List<ProdutoInformacaoExtra> Procurar(string procura)
        {
            return _context.ProdutosInformacoesExtras.AsNoTracking()
                .Where(x => EF.Functions.Like(x.Descricao, procura + "%")).ToList();
        }

        public ProdutoInformacaoExtra RecuperarPorId(Guid id)
        {
            return _context.ProdutosInformacoesExtras.AsNoTracking()
                .Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
