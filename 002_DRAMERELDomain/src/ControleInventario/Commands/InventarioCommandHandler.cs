/*
 * Handles four inventory commands for a company: building a stock-count snapshot for a date,
 * overwriting one product line, removing one product line, and removing a whole inventory. Each
 * handler works through the injected repositories, then calls Commit from the CommandHandler base
 * and Rollback when Commit returns false. When a record is not found, the handler raises a
 * DomainNotification on the bus and returns without committing. The snapshot adjusts current stock
 * with the purchase, sale and movement totals that the repositories return for the inventory date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleInventario.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Movimentacao.Repositories;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.ControleCompra.Repositories;

namespace DRAMEREL.Domain.ControleInventario.Commands
{
    public class InventarioCommandHandler
        : CommandHandler,
                IHandler<EliminarProdutoInventarioCommand>,
                IHandler<GerarInventarioCommand>,
                IHandler<EliminarInventarioCommand>,
                IHandler<AtualizarInventarioProdutoCommand>
    {
        private IInventarioRepository _inventarioRepository;
        private IBus _bus;
        private IProdutoEstoqueRepository _produtoEstoqueRepository;
        private IMovimentacaoEstoqueRepository _movimentacaoEstoqueRepository;
        private IVendaRepository _vendaRepository;
        private ICompraRepository _compraRepository;

        public InventarioCommandHandler(IProdutoEstoqueRepository produtoEstoqueRepository,
                                        IMovimentacaoEstoqueRepository movimentacaoEstoqueRepository,
                                        IVendaRepository vendaRepository,
                                        ICompraRepository compraRepository,
                                        IInventarioRepository inventarioRepository,
                                        IUnitOfWork uow,
                                        IBus bus,
                                        IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _movimentacaoEstoqueRepository = movimentacaoEstoqueRepository;
            _vendaRepository = vendaRepository;
            _compraRepository = compraRepository;
            _inventarioRepository = inventarioRepository;
            _bus = bus;
        }

        public void Handle(GerarInventarioCommand message)
        {
            // The Lancamento is stamped with the logged-in user from LoginCache and with today's
            // date, not the inventory date. Its Id is what links the inventory to it.
            var lancamento = new Lancamento(Guid.NewGuid(),
                                            LoginCache.UsuarioId,
                                            message.EmpresaId,
                                            DateTime.Today);

            var inventario = new Domain.ControleInventario.Entities.Inventario(
                        Guid.NewGuid(), // Id
                        message.EmpresaId, // EmpresaId
                        lancamento.Id, // LancamentoId
                        message.DataInventario, // Data
                        message.FuncionarioId// FuncionarioId
                        );

            // Both values are reassigned at the top of each loop pass, so nothing carries over
            // from one product to the next.
            decimal quantidadeEstoque = 0;
            decimal valorCustoEconomico = 0;

            inventario.Lancamento = lancamento;
            inventario.Produtos = new List<Domain.ControleInventario.Entities.InventarioProduto>();

            // Only stock items flagged ProdutoRevenda get a line. ToList loads the filtered stock
            // before the per-item repository calls start.
            foreach (var item in _produtoEstoqueRepository.RecuperarEstoqueAtual(message.EmpresaId).Where(x => x.ProdutoRevenda == true).ToList())
            {
                // recupera quantidade a partir do sistema
                quantidadeEstoque = item.Estoque;
                // Purchases and movements are subtracted and sales are added back. Example: stock
                // 50, purchases 20, sales 8, movements 3 gives 50 - 20 + 8 - 3 = 35. The result
                // goes negative if the subtracted sums exceed the stock plus sales.
                quantidadeEstoque -= _compraRepository.SomarComprasItemAPartirDeUmaData(message.EmpresaId, item.ProdutoId, message.DataInventario);
                quantidadeEstoque += _vendaRepository.SomarVendasItemAPartirDeUmaData(message.EmpresaId, item.ProdutoId, message.DataInventario);
                quantidadeEstoque -= _movimentacaoEstoqueRepository.SomarMovimentacoesItemAPartirDeUmaData(message.EmpresaId, item.ProdutoId, message.DataInventario);

                // valor custo
                valorCustoEconomico = item.PrecoCusto;

                // se existe uma compra do produto, o custo é recuperado da compra
                var compra = _compraRepository.UltimoCompraProdutoAteDataPorProdutoId(message.EmpresaId, item.ProdutoId, message.DataInventario);

                // Without a purchase up to the date, the product's current PrecoCusto stays as the
                // cost.
                if (compra != null)
                {
                    // The purchase price is spread over FracaoVenda to get a unit cost. Example:
                    // price 120 with FracaoVenda 12 gives 10.
                    valorCustoEconomico = compra.Preco / compra.FracaoVenda;
                }

                // Both totals are worked out here from the derived values. Example: quantity 35 at
                // cost 10 gives a Total of 350. At a PrecoVendaVista of 15, TotalVenda is 525.
                inventario.Produtos.Add(
                    new Domain.ControleInventario.Entities.InventarioProduto(
                        inventario.Id, // InventarioId
                        item.ProdutoId, // ProdutoId
                        quantidadeEstoque, // Quantidade
                        valorCustoEconomico, // Preco
                        quantidadeEstoque * valorCustoEconomico, // Total
                        item.PrecoVendaVista, // PrecoVenda
                        quantidadeEstoque * item.PrecoVendaVista)); // TotalVenda
            }

            // The inventory goes to the repository with its Lancamento and full product list
            // already attached, so a single Commit covers the whole snapshot.
            _inventarioRepository.Inserir(inventario);

            // A failed Commit is followed by Rollback, and nothing is reported to the caller from
            // here.
            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(AtualizarInventarioProdutoCommand message)
        {
            // The lookup uses the inventory and product pair. The stored values are only checked
            // for existence and are not merged into the update.
            var invProduto = _inventarioRepository.RecuperarProdutoPorInventarioIdEProdutoId(message.InventarioId, message.ProdutoId);

            if (invProduto == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "O produto não foi localizado!"));
                return;
            }

            // The line is rebuilt entirely from the message, so every quantity and price must be
            // supplied. The totals are recomputed, for example 4 × 2.50 gives 10.
            _inventarioRepository.AtualizarProduto(
                new Domain.ControleInventario.Entities.InventarioProduto(
                message.InventarioId, // InventarioId
                message.ProdutoId, // ProdutoId
                message.Quantidade, // Quantidade
                message.Preco, // Preco
                message.Quantidade * message.Preco, // Total
                message.PrecoVenda, // PrecoVenda
                message.Quantidade * message.PrecoVenda)); // TotalVenda

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarProdutoInventarioCommand message)
        {
            Domain.ControleInventario.Entities.InventarioProduto invProduto =
                _inventarioRepository.RecuperarProdutoPorInventarioIdEProdutoId(message.InventarioId, message.ProdutoId);

            if (invProduto == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Produto não encontrado!"));
                return;
            }

            // The entity fetched above is the one passed for removal, so the repository gets a
            // tracked instance rather than a newly built one.
            _inventarioRepository.EliminarProdutoInventario(invProduto);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(EliminarInventarioCommand message)
        {
            // Only the id is checked. If no inventory matches, a notification is raised and
            // nothing is removed or committed.
            var inventario = _inventarioRepository.RecuperaPorId(message.Id);
            if (inventario == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Id do inventário não localizado!"));
                return;
            }

            _inventarioRepository.Eliminar(inventario);

            if (!Commit())
            {
                Rollback();
            }
        }
    }
}
