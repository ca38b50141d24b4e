/*
 * Gives the application layer access to a company's stock inventories. Each change (creating or
 * deleting an inventory, or changing or removing one of its products) is sent as a command on the
 * bus and returns nothing. Reads go straight to the inventory repository and come back as view
 * models. Both creation and the lookup by date cut the date to its day, so an inventory created
 * for a day is found again by any time on that day.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleInventario;
using DRAMEREL.ApplicationService.ViewModels.ControleInventario;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleInventario.Commands;
using DRAMEREL.Domain.ControleInventario.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using Include.Core;

namespace DRAMEREL.ApplicationService.Services.ControleInventario
{
    public class InventarioApplicationService : IInventarioApplicationService
    {
        /// <summary>
        /// Used only for reads; writes never touch a repository here but travel as commands through
        /// _bus.
        /// </summary>
        private IInventarioRepository _inventarioRepository;
        private IBus _bus;
        private IMapper _mapper;
        private IProdutoEstoqueRepository _produtoRepository;

        public InventarioApplicationService(IInventarioRepository inventarioRepository, IProdutoEstoqueRepository produtoEstoqueRepository, IMapper mapper, IBus bus)
        {
            _inventarioRepository = inventarioRepository;
            _produtoRepository = produtoEstoqueRepository;
            _mapper = mapper;
            _bus = bus;
        }

        /// <summary>
        /// Passes the quantity, price and sale price of one inventory product on as a command. No
        /// check is made here, so validation and its outcome stay with whoever handles the command.
        /// </summary>
        public void AlterarProduto(System.Guid inventarioId, DRAMEREL.ApplicationService.ViewModels.ControleInventario.InventarioProdutoViewModel produto)
        {
            _bus.SendCommand(new AtualizarInventarioProdutoCommand(inventarioId,
                                            produto.ProdutoId,
                                            produto.Quantidade,
                                            produto.Preco,
                                            produto.PrecoVenda));
        }

        public void Criar(NovoInventarioViewModel novoInventario)
        {
            // The date is rebuilt from year, month and day only, so a value of 14:30 on some day
            // is sent as midnight of that day.
            _bus.SendCommand(new GerarInventarioCommand(novoInventario.EmpresaId,
                                                        novoInventario.FuncionarioId,
                                                        new System.DateTime(novoInventario.DataInventario.Year,
                                                                            novoInventario.DataInventario.Month,
                                                                            novoInventario.DataInventario.Day)));
        }

        public void EliminarInventario(System.Guid inventarioId)
        {
            _bus.SendCommand(new EliminarInventarioCommand(inventarioId));
        }

        public List<InventarioBuscarViewModel> RecuperaInventariosAbertos(byte empresaId)
        {
            // ToList loads the company's inventories first, so the projection to employee name and
            // the oldest-first ordering run in memory. Each inventory needs its Funcionario and
            // Pessoa set for the projection to succeed.
            return _inventarioRepository.RecuperaPorEmpresaId(empresaId).ToList()
                                        .Select(x => new InventarioBuscarViewModel()
                                        {
                                            Id = x.Id,
                                            DataInventario = x.DataInventario,
                                            NomeFuncionario = x.Funcionario.Pessoa.Nome
                                        })
                                        .OrderBy(x => x.DataInventario)
                                        .ToList();
        }

        public ViewModels.ControleInventario.InventarioViewModel RecuperarPorDataInventario(byte empresaId, System.DateTime dataInventario)
        {
            // Truncated to the day as in Criar, so the time part of dataInventario never reaches
            // the repository.
            return _mapper.Map<DRAMEREL.ApplicationService.ViewModels.ControleInventario.InventarioViewModel>(_inventarioRepository.RecuperaPorDataInventario(empresaId,
                                                                                                                                new System.DateTime(dataInventario.Year,
                                                                                                                                                    dataInventario.Month,
                                                                                                                                                    dataInventario.Day)));
        }

        public InventarioViewModel RecuperarPorId(Guid id)
        {
            var inventario = _mapper.Map<InventarioViewModel>(_inventarioRepository.RecuperaPorId(id));

            // Products come back ordered by name, whatever order the repository or the mapper gave
            // them.
            inventario.Produtos = inventario.Produtos.OrderBy(x => x.NomeProduto).ToList();

            return inventario;
        }

        public void RemoverProdutoInventarioPorId(Guid inventarioId, Guid produtoId)
        {
            _bus.SendCommand(new EliminarProdutoInventarioCommand(inventarioId, produtoId));
        }
    }
}
