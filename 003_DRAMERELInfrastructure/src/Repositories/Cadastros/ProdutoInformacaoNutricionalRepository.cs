/*
 * Stages inserts, full updates and deletes of nutritional product information in the shared
 * context and reads them back untracked. Nothing here saves, so changes reach the database only
 * when the context's owner commits them.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class ProdutoInformacaoNutricionalRepository : IProdutoInformacaoNutricionalRepository
    {
        private DRAMERELContext _context;

        public ProdutoInformacaoNutricionalRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Atualizar(ProdutoInformacaoNutricional nutricional)
        {
            // Marks all properties modified and attaches the instance if it is detached, which
            // suits entities read untracked by this class.
            _context.Entry(nutricional).State = EntityState.Modified;
        }

        public void Eliminar(ProdutoInformacaoNutricional nutricional)
        {
            _context.ProdutosInformacoesNutricionais.Remove(nutricional);
        }

        public void Inserir(ProdutoInformacaoNutricional nutricional)
        {
            _context.ProdutosInformacoesNutricionais.Add(nutricional);
        }

        public List<ProdutoInformacaoNutricional> Procurar(string procura)
        {
            // Prefix search on Descricao, where "pro" becomes LIKE 'pro%'. Matching case follows
            // the database collation, and the list is materialised at once.
            return _context.ProdutosInformacoesNutricionais.AsNoTracking()
                .Where(x => EF.Functions.Like(x.Descricao, procura + "%")).ToList();
        }

        public ProdutoInformacaoNutricional RecuperarPorId(Guid id)
        {
            return _context.ProdutosInformacoesNutricionais.AsNoTracking()
                .Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
