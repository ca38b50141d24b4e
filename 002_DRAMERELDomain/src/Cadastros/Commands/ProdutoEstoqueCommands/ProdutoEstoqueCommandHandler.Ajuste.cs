using DRAMEREL.Domain.Cadastros.Events.ProdutoEstoqueEvents;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands
{
    public partial class ProdutoEstoqueCommandHandler
    {
        /// <summary>
        /// Removes the stock row. The event carries the row's last values, as loaded before removal.
        /// </summary>
        public void Handle(EliminarProdutoEstoqueCommand message)
        {
            var produtoEstoque = _repository.RecuperarPorId(message.Id);

            _repository.Eliminar(produtoEstoque);

            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoEstoqueEliminadoEvent(produtoEstoque.Id, produtoEstoque.ProdutoId, produtoEstoque.EmpresaId, produtoEstoque.Estoque, produtoEstoque.PrecoCompra,
                                produtoEstoque.PrecoCusto, produtoEstoque.Lucro, produtoEstoque.PrecoVendaVista, produtoEstoque.PrecoVendaPrazo, produtoEstoque.Ativo));
                return;
            }

            Rollback();
        }

        /// <summary>
        /// Sets the product's stock in the company to the quantity given. The difference to the
        /// current stock goes through AdicionarNoEstoque, so the row is also made active, as on any
        /// stock movement.
        /// </summary>
        public void Handle(AjustarEstoqueProdutoEstoqueCommand message)
        {
            var produtoEstoque = _repository.RecuperarPorProdutoIdEmpresaId(message.ProdutoId, message.EmpresaId);

            produtoEstoque.AdicionarNoEstoque(message.Estoque - produtoEstoque.Estoque);

            if (!ProdutoEstoqueValido(produtoEstoque)) return;

            _repository.Atualizar(produtoEstoque);

            if (Commit())
            {
                _bus.RaiseEvent(new ProdutoEstoqueAjusteEstoqueEvent(produtoEstoque.Id, produtoEstoque.Estoque));
                return;
            }

            Rollback();
        }
    }
}
