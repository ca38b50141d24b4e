/*
 * Links suppliers to products through the shared DRAMERELContext: it checks whether a link exists
 * and stages new links, which are saved by the context's owner.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class FornecedorProdutoRepository : IFornecedorProdutoRepository
    {
        private DRAMERELContext _context;

        public FornecedorProdutoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public bool ExisteFornecedorProduto(Guid produtoId, Guid fornecedorId)
        {
            // True only when a row pairs this exact supplier with this exact product.
            return _context.FornecedorProdutos
                .Any(x => x.FornecedorId == fornecedorId
                    && x.ProdutoId == produtoId);
        }

        public void Inserir(FornecedorProduto fornecedorProduto)
        {
            _context.FornecedorProdutos.Add(fornecedorProduto);
        }
    }
}
