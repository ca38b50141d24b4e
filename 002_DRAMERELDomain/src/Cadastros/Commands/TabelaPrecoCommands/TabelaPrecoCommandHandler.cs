/*
 * Handles insert, update and delete of price tables. IProdutoRepository is used only to write
 * per-product prices when a new table copies another one. Each handler stages its repository
 * changes and then calls the base Commit, rolling back if Commit returns false. The new table and
 * any copied price rows therefore go out in the same Commit.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands
{
    public class TabelaPrecoCommandHandler : CommandHandler, IHandler<InserirTabelaPrecoCommand>, IHandler<AtualizarTabelaPrecoCommand>, IHandler<EliminarTabelaPrecoCommand>
    {
        private ITabelaPrecoRepository _tabelaPrecoRepository;
        private IProdutoRepository _produtoRepository;

        public TabelaPrecoCommandHandler(
            IProdutoRepository produtoRepository,
            ITabelaPrecoRepository tabelaPrecoRepository,
            IUnitOfWork uow, 
            IBus bus, 
            IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _tabelaPrecoRepository = tabelaPrecoRepository;
            _produtoRepository = produtoRepository;
        }

        public void Handle(InserirTabelaPrecoCommand message)
        {
            var tabela = new TabelaPreco(message.Id, message.NomeTabela, message.LetraAtalho, message.TodosProdutos);
            // The copied price rows below reuse tabela.Id, which comes from the message.
            _tabelaPrecoRepository.Inserir(tabela);

            //Caso tem selecionado a cópia de outra tabela, replica os preços dos produtos da tabela selecionada
            if (message.TabelaPrecoIdCopia != null)
            {
                var produtosTabelasPreco = _tabelaPrecoRepository.RecuperarPrecoPorTabelaPrecoId(message.TabelaPrecoIdCopia.Value);
                // Each source row becomes a new ProdutoTabelaPreco that keeps the product, profit
                // and sale price but points at the new table. An empty source list adds nothing.
                produtosTabelasPreco.ForEach(x => _produtoRepository.InserirProdutoTabelaPreco(new ProdutoTabelaPreco(x.ProdutoId, tabela.Id, x.Lucro, x.PrecoVenda)));
            }

            if (!Commit())
            {
                this.Rollback();
            }
        }

        public void Handle(AtualizarTabelaPrecoCommand message)
        {
            // The entity is built from the message rather than loaded, so Atualizar receives the
            // message values as its full state.
            var tabela = new TabelaPreco(message.Id, message.NomeTabela, message.LetraAtalho, message.TodosProdutos);
            _tabelaPrecoRepository.Atualizar(tabela);
            if (!Commit())
            {
                this.Rollback();
            }
        }

        public void Handle(EliminarTabelaPrecoCommand message)
        {
            // Unlike the subgroup and unit handlers, this delete removes the table through
            // Eliminar instead of marking the entity and saving it.
            var tabela = _tabelaPrecoRepository.RecuperarPorId(message.Id);
            _tabelaPrecoRepository.Eliminar(tabela);
            if (!Commit())
            {
                this.Rollback();
            }
        }
    }
}
