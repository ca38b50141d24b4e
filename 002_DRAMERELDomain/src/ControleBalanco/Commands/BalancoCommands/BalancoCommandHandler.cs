/*
 * Takes a stock count through its stages: one open balance per company, numbered sections,
 * numbered counting rounds per section, batches of counted items, then closing and concluding.
 * Each handler loads what it needs through the balance repository. On bad input it raises a
 * DomainNotification on the bus and returns without saving. Otherwise it adds or updates entities
 * and calls Commit, falling back to Rollback when that returns false. Status is the shared state:
 * sections and rounds need Aberto, closing moves Aberto to Fechado, and concluding moves Fechado
 * to Concluido.
 */
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleBalanco.Enums;
using DRAMEREL.Domain.ControleBalanco.Repositories;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands;

public class BalancoCommandHandler : CommandHandler, IHandler<InserirBalancoCommand>,
    IHandler<InserirBalancoSecaoCommand>,
    IHandler<InserirBalancoSecaoContagemCommand>,
    IHandler<InserirBalancoSecaoContagemOperacaoCommand>, IHandler<FecharBalancoCommand>,
    IHandler<ConcluirBalancoCommand>
{
    /// <summary>
    /// Every handler reads and writes balances, sections, rounds, results and conclusions through
    /// this repository.
    /// </summary>
    private IBalancoRepository _balancoRepository;
    /// <summary>
    /// Raises validation notifications and, when concluding, dispatches the stock movement command.
    /// </summary>
    private IBus _bus;
    /// <summary>
    /// Supplies the company's current stock at close and each product's cost price at conclusion.
    /// </summary>
    private IProdutoEstoqueRepository _produtoEstoqueRepository;

    public BalancoCommandHandler(IProdutoEstoqueRepository produtoEstoqueRepository,
        IBalancoRepository balancoRepository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _balancoRepository = balancoRepository;
        _produtoEstoqueRepository = produtoEstoqueRepository;
        _bus = bus;
    }

    /// <summary>
    /// Opens a balance, refusing when the repository already reports an open one for the company.
    /// The new Lancamento gets a fresh Id and the local time, and is attached both by LancamentoId
    /// and by the navigation property.
    /// </summary>
    public void Handle(InserirBalancoCommand message)
    {
        if (_balancoRepository.RecuperarBalancoAbertoPorEmpresaId(message.EmpresaId) != null)
        {
            _bus.RaiseEvent(
                new DomainNotification("Erro",
                    "Existe outro balanço aberto para esta empresa. Para iniciar um novo balanço, finalize o balanço aberto anteriormente."));
            return;
        }

        var lancamento = new Lancamento(Guid.NewGuid(), message.UsuarioId, message.EmpresaId, DateTime.Now);
        var balanco = new Balanco(message.Id, lancamento.Id, message.EmpresaId, message.QuantidadeSecoes,
            message.QuantidadeContagens, EBalancoStatus.Aberto);

        balanco.Lancamento = lancamento;

        _balancoRepository.InserirBalanco(balanco);

        if (!Commit())
            Rollback();
    }

    /// <summary>
    /// Checks run in order: the balance exists, it is Aberto, the number is within
    /// QuantidadeSecoes, and no section with that number exists yet. The first failure raises its
    /// notification and stops.
    /// </summary>
    public void Handle(InserirBalancoSecaoCommand message)
    {
        var balanco = _balancoRepository.RecuperarBalancoPorId(message.BalancoId);
        if (balanco == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Balanco não encontrado."));
            return;
        }

        if (balanco.Status != EBalancoStatus.Aberto)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "O balanço não consta como aberto."));
            return;
        }

        // Only the upper bound is checked: with QuantidadeSecoes 3, section 3 passes and section 4
        // is rejected.
        if (balanco.QuantidadeSecoes < message.NumeroSecao)
        {
            _bus.RaiseEvent(new DomainNotification("Erro",
                $"O balancço está programado para {balanco.QuantidadeSecoes} seções. A seção {message.NumeroSecao} não pode ser registrada."));
            return;
        }

        var secaoExistente =
            _balancoRepository.RecuperarSecaoPorBalancoIdNumeroSecao(message.BalancoId, message.NumeroSecao);
        if (secaoExistente != null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro",
                $"A seção número {message.NumeroSecao} para o balanço consta como iniciada."));
            return;
        }

        var sessao = new BalancoSecao(message.Id, message.BalancoId, message.NumeroSecao);

        _balancoRepository.InserirSecao(sessao);

        if (!Commit())
            Rollback();
    }

    /// <summary>
    /// Reaches the balance through the section's BalancoId so that a round can only start while the
    /// balance is Aberto.
    /// </summary>
    public void Handle(InserirBalancoSecaoContagemCommand message)
    {
        var sessao = _balancoRepository.RecuperarSecaoPorId(message.BalancoSecaoId);
        if (sessao == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Seção não encontrada."));
            return;
        }

        var balanco = _balancoRepository.RecuperarBalancoPorId(sessao.BalancoId);
        if (balanco == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Balanco não encontrado."));
            return;
        }

        if (balanco.Status != EBalancoStatus.Aberto)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "O balanço não consta como aberto."));
            return;
        }

        // A round number may be used once per section, so a second round 2 for the same section is
        // rejected.
        var contagemExistente =
            _balancoRepository.RecuperarBalancoSecaoContagemPorContagemIdNumeroContagem(message.BalancoSecaoId,
                message.NumeroContagem);
        if (contagemExistente != null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro",
                $"A contagem número {message.NumeroContagem} para a seção consta como iniciada."));
            return;
        }

        // With QuantidadeContagens 2, round 2 passes and round 3 is rejected.
        if (balanco.QuantidadeContagens < message.NumeroContagem)
        {
            _bus.RaiseEvent(new DomainNotification("Erro",
                $"O balanço está configurado para {balanco.QuantidadeContagens} não é possível inserir a contagem {message.NumeroContagem}."));
            return;
        }

        var balancoSecaoContagem = new BalancoSecaoContagem(message.Id, message.BalancoSecaoId, message.FuncionarioId,
            message.NumeroContagem);

        _balancoRepository.InserirSecaoContagem(balancoSecaoContagem);

        if (!Commit())
            Rollback();
    }

    /// <summary>
    /// Records one batch of counted items for a round. It builds a Lancamento for the user and
    /// company at the current time, an operation with a new Id, and one item per incoming entry.
    /// </summary>
    public void Handle(InserirBalancoSecaoContagemOperacaoCommand message)
    {
        var contagem = _balancoRepository.RecuperarContagemPorId(message.BalancoSecaoContagemId);

        var lancamento = new Lancamento(Guid.NewGuid(), message.UsuarioId, message.EmpresaId, DateTime.Now);

        var operacao = new BalancoSecaoContagemOperacao(Guid.NewGuid(),
            message.BalancoSecaoContagemId, lancamento.Id);

        operacao.Lancamento = lancamento;
        // The list is created here so each incoming entry can be added; each item gets its own new
        // Id and carries operacao.Id as its parent key.
        operacao.Itens = new List<BalancoSecaoContagemOperacaoItem>();

        message.Itens.ForEach(x =>
        {
            operacao.Itens.Add(new BalancoSecaoContagemOperacaoItem(Guid.NewGuid(), operacao.Id, x.ProdutoId,
                x.Quantidade));
        });

        _balancoRepository.InserirSecaoContagemOperacao(operacao);

        if (!Commit())
            Rollback();
    }

    /// <summary>
    /// Closes an open balance. It sets Fechado, writes one BalancoResultado per product in the
    /// company's current stock, and saves the status change in the same commit.
    /// </summary>
    public void Handle(FecharBalancoCommand message)
    {
        var balanco = _balancoRepository.RecuperarBalancoPorId(message.BalancoId);
        if (balanco == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Balanço não localizado!"));
            return;
        }

        if (balanco.Status != EBalancoStatus.Aberto)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "O balanço não consta mais como aberto!"));
            return;
        }

        balanco.AlterarStatus(EBalancoStatus.Fechado);

        // Each section gives its latest started round, up to the configured number of rounds.
        var produtosContados = _balancoRepository.RecuperarItensContadosPorBalancoIdNumeroContagem(balanco.Id, balanco.QuantidadeContagens);
        var produtosEstoque = _produtoEstoqueRepository.RecuperarEstoqueAtual(balanco.EmpresaId);

        // Sums counted quantities per product across sections: product A counted 4 in one section
        // and 5 in another gives 9.
        var contagem = produtosContados.GroupBy(x => x.ProdutoId).Select(x =>
            new
            {
                ProdutoId = x.Key,
                Quantidade = x.Sum(f => f.Quantidade)
            });

        var contado = new decimal();

        // Only products in the stock list get a result row; a counted product that is absent from
        // that list gets none.
        foreach (var item in produtosEstoque)
        {
            // Reset for each product so an uncounted product records 0 instead of the previous
            // total: with stock 6 and no count, the row is Contado 0, Estoque 6.
            contado = new decimal();
            var produtoContado = contagem.Where(x => x.ProdutoId == item.ProdutoId).FirstOrDefault();
            if (produtoContado != null)
               contado = produtoContado.Quantidade;
            
            _balancoRepository.InserirResultado(new BalancoResultado(balanco.Id, item.ProdutoId, contado, item.Estoque));
        }

        _balancoRepository.AtualizarBalanco(balanco);

        if (!Commit()) Rollback();
    }

    /// <summary>
    /// Concludes a closed balance. Each result's difference becomes one product line of a stock
    /// movement command, and a BalancoConclusao records which movement concluded the balance.
    /// </summary>
    public void Handle(ConcluirBalancoCommand message)
    {
        var balanco = _balancoRepository.RecuperarBalancoPorId(message.BalancoId);
        if (balanco == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Balanço não localizado!"));
            return;
        }

        if (balanco.Status != EBalancoStatus.Fechado)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Balanço não consta como fechado!"));
            return;
        }

        //Lançar o ajuste de balanço
        balanco.AlterarStatus(EBalancoStatus.Concluido);
        var resultados = _balancoRepository.ObterResultadosPorBalancoId(message.BalancoId);

        // The movement Id is generated here and reused in the BalancoConclusao, which ties the
        // balance to its adjustment.
        var movimentacao = new InserirMovimentacaoCommand(Guid.NewGuid(),
            MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId, ControleFiscal.Enums.EFiscalTipoOperacao.Entrada,
            "AJUSTE ESTOQUE POR BALANÇO", false);

        // Products whose count equals stock are left out; counted 7 against 10 stock enters -3,
        // counted 12 enters +2, so the stock becomes the counted quantity.
        resultados.Where(x => x.Contado != x.Estoque).ToList().ForEach(x =>
        {
            // The unit price is the product's cost price for this company, or 0 when no stock
            // record is found.
            movimentacao.Produtos.Add(new MovimentacaoProdutoCommand(x.ProdutoId, (x.Contado - x.Estoque),
                RecuperarPrecoCusto(x.ProdutoId, balanco.EmpresaId)));
        });

        // The status update, the movement dispatch and the conclusion row follow BeginTransaction
        // and end with a single Commit.
        BeginTransaction();
        _balancoRepository.AtualizarBalanco(balanco);

        _bus.SendCommand(movimentacao);

        _balancoRepository.InserirConclusao(new BalancoConclusao(balanco.Id, movimentacao.Id));

        if (!Commit()) Rollback();
    }

    /// <summary>
    /// Returns the PrecoCusto of the product's stock record for the company, or 0 when there is
    /// none.
    /// </summary>
    private decimal RecuperarPrecoCusto(Guid produtoId, byte empresaId)
    {
        var produtoEstoque = _produtoEstoqueRepository.RecuperarPorProdutoIdEmpresaId(produtoId, empresaId);
        if (produtoEstoque == null)
            return 0;

        return produtoEstoque.PrecoCusto;
    }
}
