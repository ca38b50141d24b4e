/*
 * Turns caixa view models into domain commands sent through the bus, and builds read models by
 * querying the caixa, financeiro, venda, fiscal and empresa repositories. Write methods map or
 * build a command and hand it to `_bus.SendCommand`. Read methods project repository entities into
 * view models. Validation problems are reported by raising a `DomainNotification` on the bus and
 * returning early, often with null, instead of throwing. The closing-conference reports combine
 * the closing record, payment summaries and finance entries picked out by fixed `Historico`
 * strings. `ConferenciaSimplificada` and `ProcurarPorNome` read the static `LoginCache.Empresa`,
 * so a logged-in company must be set before they are called.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Valores.Commands;
using DRAMEREL.Domain.Valores.Commands.Caixa;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.ControleFiscal.Repositories;

namespace DRAMEREL.ApplicationService.Services.CaixaDiario;

public class CaixaApplicationService : ICaixaApplicationService
{
    /// <summary>
    /// Only `CaixaCegoConferencia` reads this field. It loads the company that owns the closed
    /// caixa, so that report's product-summary flag comes from that company and not from
    /// `LoginCache`.
    /// </summary>
    private IEmpresaRepository _empresaRepository;
    private readonly ICaixaRepository _repository;
    private readonly IFuncionarioRepository _funcionarioRepository;
    private readonly IFinanceiroRepository _financeiroRepository;
    private readonly IBus _bus;
    private readonly IMapper _mapper;
    private readonly IProdutoRepository _produtoRepository;
    private readonly IVendaRepository _vendaRepository;
    private readonly IFiscalRepository _fiscalRepository;

    /// <summary>
    /// Every dependency is stored as given, and the class keeps no other state, so the same
    /// instance can serve repeated calls.
    /// </summary>
    public CaixaApplicationService(IEmpresaRepository empresaRepository, IFiscalRepository fiscalRepository, IVendaRepository vendaRepository, IProdutoRepository produtoRepository, IFinanceiroRepository financeiroRepository, IFuncionarioRepository funcionarioRepository, IMapper mapper, IBus bus, ICaixaRepository repository)
    {
        _bus = bus;
        _repository = repository;
        _mapper = mapper;
        _funcionarioRepository = funcionarioRepository;
        _financeiroRepository = financeiroRepository;
        _produtoRepository = produtoRepository;
        _vendaRepository = vendaRepository;
        _fiscalRepository = fiscalRepository;
        _empresaRepository = empresaRepository;
    }

    /// <summary>
    /// The AutoMapper profile does the view-model-to-command mapping. No checks run here, so
    /// validation is left to whatever handles `InserirCaixaAberturaCommand` on the bus.
    /// </summary>
    public void AbrirCaixa(CaixaAberturaViewModel abrirCaixaViewModel)
    {
        var commandCaixa = _mapper.Map<InserirCaixaAberturaCommand>(abrirCaixaViewModel);
        _bus.SendCommand(commandCaixa);
    }

    public void EstornarFechamento(Guid aberturaId)
    {
        // Only the opening id is passed, and the command handler must locate the closing from it.
        _bus.SendCommand(new EstornarCaixaFechamentoCommand(aberturaId));
    }

    /// <summary>
    /// Builds the closing command from the five operator-informed totals: dinheiro, cartão, prazo,
    /// cheque and bancário. It can also carry an opening for the next caixa, so the closing and the
    /// new opening travel together in one command.
    /// </summary>
    public void FecharCaixa(CaixaFechamentoViewModel fechamento)
    {
        var commandCaixaFechamento = new InserirCaixaFechamentoCommand(fechamento.CaixaAberturaId, fechamento.DataFechamento, fechamento.Observacao, fechamento.ValorDinheiroInformado, fechamento.ValorCartaoInformado, fechamento.ValorPrazoInformado, fechamento.ValorChequeInformado, fechamento.ValorBancarioInformado);

        // `NovaAbertura` receives whatever the mapper produces from `fechamento.NovoCaixa`. The
        // check below treats a null `NovoCaixaAbertura` as "no new caixa requested".
        commandCaixaFechamento.NovaAbertura(_mapper.Map<InserirCaixaAberturaCommand>(fechamento.NovoCaixa));

        // If a new opening is attached without a `FuncionarioId` (`Guid.Empty`), nothing is sent,
        // so the closing itself is not recorded either. The caller must read the bus notifications
        // to learn why.
        if (commandCaixaFechamento.NovoCaixaAbertura != null && commandCaixaFechamento.NovoCaixaAbertura.FuncionarioId == Guid.Empty)
        {
            _bus.RaiseEvent(new DomainNotification("FuncionarioId", "Informe o funcionário para o novo caixa."));
            return;
        }

        _bus.SendCommand(commandCaixaFechamento);
    }

    /// <summary>
    /// Pre-fills the closing form for an existing opening. `NovoCaixa` is seeded with the same
    /// `CaixaId`, so the follow-up opening targets the same caixa. `CaixaId` is nullable and
    /// `.Value` requires it to be set. `Caixa.Empresa` and `Funcionario.Pessoa` must be loaded by
    /// the repository.
    /// </summary>
    public CaixaFechamentoViewModel? IniciarFechamentoCaixa(Guid caixaAberturaId)
    {
        var caixaAbertura = _repository.RetornarCaixaAberturaPorId(caixaAberturaId);

        if (caixaAbertura == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Usuário logado não tem caixa aberto!"));
            return null;
        }

        return new CaixaFechamentoViewModel
        {
            CaixaAberturaId = caixaAberturaId,
            Empresa = caixaAbertura.Caixa.Empresa.Identificacao,
            Funcionario = caixaAbertura.Funcionario.Pessoa.Nome,
            DataAbertura = caixaAbertura.DataAbertura,
            NovoCaixa = new CaixaAberturaViewModel
            {
                CaixaId = caixaAbertura.CaixaId.Value
            }
        };
    }
    /// <summary>
    /// Keeps only non-null openings that have no `CaixaFechamento`, so `Aberto` is set to true
    /// without further checks. A caixa flagged `Principal` is listed under the fixed name "COFRE"
    /// instead of the employee's name, and its `Funcionario` is not read.
    /// </summary>
    public List<CaixaAbertoViewModel> CaixasAbertos(byte empresaId)
    {
        var retorno = new List<CaixaAbertoViewModel>();

        foreach (var item in _repository.CaixasAbertosPorEmpresaId(empresaId))
        {
            if (item != null && item.CaixaFechamento == null)
            {
                retorno.Add(
                new CaixaAbertoViewModel()
                {
                    Id = item.Id,
                    CaixaId = item.CaixaId,
                    DataAbertura = item.DataAbertura,
                    Descricao = item.Caixa.Descricao,
                    FuncionarioId = item.FuncionarioId,
                    FuncionarioNome = item.Caixa.Principal ? "COFRE" : item.Funcionario.Pessoa.Nome,
                    Aberto = true
                });
            }
        }

        return retorno;
    }

    /// <summary>
    /// A one-to-one projection of the repository rows. `Valor` takes `ValorOriginal` and
    /// `BancoContaId` takes `ContaBancoId`. An opening with no entries yields an empty list.
    /// </summary>
    public List<CaixaValorViewCommand> ValoresEmCaixa(Guid caixaAberturaId)
    {
        var resultado = _financeiroRepository.ValoresEmCaixa(caixaAberturaId);

        var retorno = new List<CaixaValorViewCommand>();

        foreach (var item in resultado)
            retorno.Add(new CaixaValorViewCommand()
            {
                FinanceiroId = item.FinanceiroId,
                ClienteId = item.ClienteId,
                ContaEspecie = item.ContaEspecie,
                DataLancamento = item.DataLancamento,
                FornecedorId = item.FornecedorId,
                GrupoId = item.GrupoId,
                Historico = item.Historico,
                LancamentoId = item.LancamentoId,
                NomeGrupo = item.NomeGrupo,
                PessoaId = item.PessoaId,
                Valor = item.ValorOriginal,
                VendaId = item.VendaId,
                ValorEspecie = item.ValorEspecie,
                Observacao = item.Observacao,
                BancoContaId = item.ContaBancoId
            });

        return retorno;
    }

    /// <summary>
    /// Groups every value of the opening by `ValorEspecie` and sums `ValorOriginal`, filling only
    /// those two fields. Example: Dinheiro 50, Dinheiro -20 and Cheque 30 give two rows, Dinheiro
    /// 30 and Cheque 30.
    /// </summary>
    public List<CaixaValorViewCommand> ResumoValoresCaixa(Guid caixaAberturaId)
    {
        var resultado = _financeiroRepository
            .TodosOsValoresDoCaixa(caixaAberturaId)
            .GroupBy(x => new { x.ValorEspecie })
            .Select(x => new CaixaValorViewCommand
            {
                ValorEspecie = x.Key.ValorEspecie,
                Valor = x.Sum(v => v.ValorOriginal)
            }).ToList();

        return resultado;
    }

    public List<CaixaFechamentoProdutoVendidoViewModel> ResumoProdutosVendidosCaixa(Guid caixaAberturaId)
    {
        // The repository result is mapped as a whole by AutoMapper, and `ConferenciaSimplificada`
        // and `CaixaCegoConferencia` reuse this method.
        return _mapper.Map<List<CaixaFechamentoProdutoVendidoViewModel>>(_vendaRepository.ResumoProdutosVendidosPorCaixaAberturaId(caixaAberturaId));
    }

    public decimal QuantidadeProdutoVendidoCaixa(Guid caixaAberturaId, Guid produtoId)
    {
        return _vendaRepository.QuantidadeProdutoVendidoCaixa(caixaAberturaId, produtoId);
    }

    /// <summary>
    /// The filter view model is mapped to a command for the repository query. `DataFechamento` uses
    /// `?.`, so a returned opening without a closing gets a null closing date. `Funcionario.Pessoa`
    /// and `Caixa` must be loaded for every row.
    /// </summary>
    public List<CaixaFechadoProcuraViewModel> ProcurarCaixaFechado(CaixaProcuraFiltroViewModel filtro)
    {
        var retorno = _repository.ProcurarCaixaFechado(_mapper.Map<CaixaProcuraFiltroCommand>(filtro));

        return retorno.Select(x => new CaixaFechadoProcuraViewModel(x.Id, x.DataAbertura, x.CaixaFechamento?.DataFechamento, x.FuncionarioId, x.Funcionario.Pessoa.Nome, x.Caixa.Descricao)).ToList();
    }

    /// <summary>
    /// `ValorDinheiroInformado` keeps its default when the opening has no closing yet. The group
    /// rows are appended to `ResumoGrupos`, so the view model must create that list itself.
    /// </summary>
    public CaixaFechamentoConferenciaViewModel Conferencia(Guid caixaAberturaId)
    {
        var retorno = new CaixaFechamentoConferenciaViewModel();

        var caixafechamento = _repository.RecuperarCaixaFechamentoPorCaixaAberturaId(caixaAberturaId);
        if (caixafechamento != null)
        {
            retorno.ValorDinheiroInformado = caixafechamento.ValorDinheiroInformado;
        }

        var resumo = _vendaRepository.ResumoGrupoProdutosVendidosPorCaixaAberturaId(caixaAberturaId);

        resumo.ToList().ForEach(x => retorno.ResumoGrupos.Add(new CaixaFechamentoResumoVendasGrupoViewModel()
        {
            NomeGrupo = x.NomeGrupo,
            Total = x.Total
        }));

        return retorno;
    }

    /// <summary>
    /// Assumes the id exists, because the fetched opening is dereferenced without a null check.
    /// `Aberto` is derived from the missing `CaixaFechamento`. Unlike `CaixasAbertos`, this method
    /// shows the employee name even for a `Principal` caixa.
    /// </summary>
    public CaixaAbertoViewModel RecuperarCaixaAberturaPorId(Guid id)
    {
        var caixa = _repository.RetornarCaixaAberturaPorId(id);

        var retorno = new CaixaAbertoViewModel
        {
            Id = id,
            DataAbertura = caixa.DataAbertura,
            FuncionarioId = caixa.FuncionarioId,
            FuncionarioNome = caixa.Funcionario.Pessoa.Nome,
            CaixaId = caixa.CaixaId,
            Descricao = caixa.Caixa.Descricao,
            Aberto = caixa.CaixaFechamento == null
        };

        return retorno;
    }

    public void CorrigirSaldoFechamento(byte empresaId)
    {
        // The command is scoped to a whole company, not to one opening, and its effect is decided
        // by its handler.
        _bus.SendCommand(new CorrigirRetiradaFechamentoCaixaCommand(empresaId));
    }

    /// <summary>
    /// An empty or null `Documento` is replaced by "0" before mapping. This changes the caller's
    /// view model object as well as the command.
    /// </summary>
    public void Sangria(CaixaSuprimentoSangriaViewModel sangria)
    {
        if (string.IsNullOrEmpty(sangria.Documento))
        {
            sangria.Documento = "0";
        }

        var command = _mapper.Map<InserirSangriaCommand>(sangria);
        _bus.SendCommand(command);
    }

    /// <summary>
    /// Same defaulting of `Documento` to "0" as `Sangria`, but the view model is mapped to the
    /// suprimento command.
    /// </summary>
    public void Suprimento(CaixaSuprimentoSangriaViewModel suprimento)
    {
        if (string.IsNullOrEmpty(suprimento.Documento))
        {
            suprimento.Documento = "0";
        }

        var command = _mapper.Map<InserirSuprimentoCommand>(suprimento);
        _bus.SendCommand(command);
    }

    /// <summary>
    /// Requires that the opening has already been closed, because `caixafechamento` and its
    /// `CaixaAbertura` are dereferenced without a check. `Turno` is always 1 here. The card,
    /// dinheiro, bancário and cheque totals come from the caixa repository's payment summary, while
    /// `TotalPrazo` comes from the sales repository.
    /// </summary>
    public CaixaFechamentoConferenciaSimplificadaViewModel ConferenciaSimplificada(Guid caixaAberturaId)
    {
        var retorno = new CaixaFechamentoConferenciaSimplificadaViewModel();

        var caixafechamento = _repository.RecuperarCaixaFechamentoPorCaixaAberturaId(caixaAberturaId);

        retorno.NomeFuncionario = caixafechamento.CaixaAbertura.Funcionario.Pessoa.Nome;
        retorno.DataAbertura = caixafechamento.CaixaAbertura.DataAbertura;
        retorno.Turno = 1;

        var totalVendaPrazo = _vendaRepository.TotalVendaPrazoPorCaixaAberturaId(caixaAberturaId);
        var resumo = _repository.ResumoPagamentosPorCaixaAberturaId(caixaAberturaId);

        retorno.ResumoValores = new CaixaFechamentoConferenciaSimplificadoValoresViewModel();

        retorno.ResumoValores.TotalCartaoCredito = resumo.TotalCartaoCredito;
        retorno.ResumoValores.TotalCartaoDebito = resumo.TotalCartaoDebito;
        retorno.ResumoValores.TotalDinheiro = resumo.TotalDinheiro;
        retorno.ResumoValores.TotalBancario = resumo.TotalBancario;
        retorno.ResumoValores.TotalCheque = resumo.TotalCheque;
        retorno.ResumoValores.TotalPrazo = totalVendaPrazo;

        // Copies the payment tree one level at a time. Each adquirente gets its per-`TipoCartao`
        // values, and then each of its bandeiras gets its own per-`TipoCartao` values.
        foreach (var x in resumo.Adquirentes)
        {
            var adquirente = new CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel();
            adquirente.NomeAdquirente = x.NomeAdquirente;

            x.Valores.ForEach(x => adquirente.Valores.Add(new CaixaFechamentoValorCartaoViewModel()
            {
                TipoCartao = x.TipoCartao,
                Valor = x.Valor
            }));

            foreach (var y in x.Bandeiras)
            {
                var bandeira = new CaixaFechamentoValorCartaoBandeiraViewModel()
                {
                    NomeBandeira = y.NomeBandeira
                };

                y.Valores.ForEach(x => bandeira.Valores.Add(new CaixaFechamentoValorCartaoViewModel()
                {
                    TipoCartao = x.TipoCartao,
                    Valor = x.Valor
                }));

                adquirente.Bandeiras.Add(bandeira);
            }

            retorno.ResumoValores.Adquirentes.Add(adquirente);
        }

        // Opening change is read from the opening's own lancamento. Among entries with `Historico`
        // "TROCO PARA O PROXIMO CAIXA", only positive Dinheiro values are summed. Example: values
        // +100 and -100 in Dinheiro give `TrocoAberturaCaixa` = 100.
        var valoresCaixa = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(caixafechamento.CaixaAbertura.LancamentoId);

        valoresCaixa.Where(x => x.Historico == "TROCO PARA O PROXIMO CAIXA").ToList().ForEach(x =>
        {
            x.FinanceiroValores.Where(v => v.Valor > 0 && v.ValorEspecie == EEspecieValor.Dinheiro).ToList().ForEach(v =>
            {
                retorno.TrocoAberturaCaixa += v.Valor;
            });
        });

        // For non-sale groups the sign becomes a flag. The magnitude goes into `Valor`, a negative
        // `Total` is marked "D", and zero or positive is marked "C". Example: -45 gives `Valor` 45
        // with "D".
        var gruposValores = _financeiroRepository.RecuperarValoresGruposQueNaoSaoVendaPorAberturaId(caixaAberturaId);

        retorno.GrupoValores = new List<CaixaFechamentoConferenciaValorGrupoViewModel>();

        gruposValores.ForEach(x =>
        {
            retorno.GrupoValores.Add(new CaixaFechamentoConferenciaValorGrupoViewModel()
            {
                NomeGrupo = x.NomeGrupo,
                Valor = Math.Abs(x.Total),
                TipoOperacao = x.Total < 0 ? "D" : "C"
            });
        });

        // These entries come from the closing's lancamento. Values are kept only when their
        // `Financeiro.CaixaFinanceiro` belongs to this opening, so entries of other openings in
        // the same lancamento are left out. Every such navigation must be loaded.
        var financeiros2 = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(caixafechamento.LancamentoId);

        financeiros2.Where(x => x.Historico == "VALOR DE FECHAMENTO DE CAIXA").ToList().ForEach(x =>
        {
            x.FinanceiroValores.Where(v => v.Financeiro.CaixaFinanceiro.CaixaAberturaId == caixaAberturaId && v.ValorEspecie == EEspecieValor.Dinheiro).ToList().ForEach(v =>
            {
                // Dinheiro values are negated before summing. Example: a -300 entry under "VALOR
                // DE FECHAMENTO DE CAIXA" gives `RetiradaFechamento` = 300.
                retorno.RetiradaFechamento += -v.Valor;
            });
        });

        // Same filter and negation as the withdrawal above, but for the change left for the next
        // caixa. Example: -80 gives `TrocoAberturaNovoCaixa` = 80.
        financeiros2.Where(x => x.Historico == "TROCO PARA O PROXIMO CAIXA").ToList().ForEach(x =>
        {
            x.FinanceiroValores.Where(v => v.Financeiro.CaixaFinanceiro.CaixaAberturaId == caixaAberturaId && v.ValorEspecie == EEspecieValor.Dinheiro).ToList().ForEach(v =>
            {
                retorno.TrocoAberturaNovoCaixa += -v.Valor;
            });
        });

        retorno.TotalProdutos = _vendaRepository.ObterTotalVendaPorCaixaAberturaId(caixaAberturaId);

        // The flag is read from the logged-in company in `LoginCache`, not from the company that
        // owns this caixa.
        if (LoginCache.Empresa.RelatorioFechamentoCaixaComResumoProdutoVendidos)
        {
            retorno.ResumoProdutosVendidos = ResumoProdutosVendidosCaixa(caixaAberturaId);
        }

        return retorno;
    }

    /// <summary>
    /// Checks run in order: a sale must exist, then the caixa must still be open, and each failure
    /// raises a notification and returns null. If no access keys are found, it returns null without
    /// any notification.
    /// </summary>
    public FiscalCancelamentoViewModel? CancelarUltimaVendaPorCaixaAberturaId(Guid caixaAberturaId)
    {
        var venda = _vendaRepository.RecuperarUltimaVendaPorCaixaAberturaId(caixaAberturaId);
        if (venda == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Não existe venda no caixa selecionado!"));
            return null;
        }
        if (_repository.RecuperarCaixaFechamentoPorCaixaAberturaId(caixaAberturaId) != null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "O caixa está fechado, não é possível cancelar a ultima venda!"));
            return null;
        }
        //Busca as chaves de acesso da venda
        var chaves = _fiscalRepository.RecuperarChaveAcessoPorVendaId(new List<Guid> { venda.Id });

        if (chaves.Count == 0)
        {
            return null;
        }
        // Only keys whose two characters at offset 20 are "65" or "59" qualify, and the first
        // match is used. If none match, numeroNotaFiscal is null and an error notification is
        // raised. Substring(20, 2) throws on any key shorter than 22 characters.
        var numeroNotaFiscal = chaves.Where(x => new List<string> { "65", "59" }.Contains(x.Substring(20, 2))).FirstOrDefault();
        // The fiscal record is looked up only when a qualifying key was found. Its first
        // `FiscalChavesAcesso` entry supplies the `Protocolo`, and a missing record or an empty
        // list gives the same "nota fiscal not found" notification.
        var fiscal = numeroNotaFiscal == null ? null : _fiscalRepository.RecuperarPorChaveAcesso(numeroNotaFiscal);
        var autorizacao = fiscal?.FiscalChavesAcesso.FirstOrDefault();
        if (autorizacao == null)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", "Não foi encontrada a nota fiscal da última venda!"));
            return null;
        }
        // `fiscal.Pessoa` must be loaded, because `Destinatario` reads it without a null check.
        return new FiscalCancelamentoViewModel()
        {
            ChaveAcesso = numeroNotaFiscal,
            DataNota = fiscal.DataNota,
            FiscalId = fiscal.Id,
            Modelo = fiscal.Modelo,
            Protocolo = autorizacao.Protocolo,
            Destinatario = fiscal.Pessoa.Nome
        };
    }

    public Guid? UltimaVendaIdPorCaixaAberturaId(Guid caixaAberturaId)
    {
        // Delegates directly to the sales repository, and the result is null-typed, so it can be
        // absent.
        return _vendaRepository.UltimoVendaIdPorCaixaAbertura(caixaAberturaId);
    }

    public void AtualizarCaixaAbertura(CaixaAbertoViewModel caixaAbertura)
    {
        // Only `Id`, `FuncionarioId` and `DataAbertura` are taken from the view model, and any
        // other field the caller changed is ignored.
        _bus.SendCommand(new AtualizarCaixaAberturaCommand(caixaAbertura.Id, caixaAbertura.FuncionarioId, caixaAbertura.DataAbertura));
    }

    /// <summary>
    /// The cofre opening is typed nullable but its `Id` is read without a check, so the company
    /// must have one. The projection matches `ValoresEmCaixa` field for field, so a change to one
    /// mapping usually belongs in both.
    /// </summary>
    public List<CaixaValorViewCommand> ValoresCofrePorEmpresaId(byte empresaId)
    {
        CaixaAbertura? cofre = _repository.CofrePorEmpresaId(empresaId);

        var resultado = _financeiroRepository.ValoresCofrePorId(cofre.Id);

        var retorno = new List<CaixaValorViewCommand>();

        foreach (var item in resultado)
            retorno.Add(new CaixaValorViewCommand()
            {
                FinanceiroId = item.FinanceiroId,
                ClienteId = item.ClienteId,
                ContaEspecie = item.ContaEspecie,
                DataLancamento = item.DataLancamento,
                FornecedorId = item.FornecedorId,
                GrupoId = item.GrupoId,
                Historico = item.Historico,
                LancamentoId = item.LancamentoId,
                NomeGrupo = item.NomeGrupo,
                PessoaId = item.PessoaId,
                Valor = item.ValorOriginal,
                VendaId = item.VendaId,
                ValorEspecie = item.ValorEspecie,
                Observacao = item.Observacao,
                BancoContaId = item.ContaBancoId
            });

        return retorno;
    }

    public List<CaixaViewModel> CaixasPorEmpresaId(byte empresaId)
    {
        var lista = _repository.CaixasPorEmpresaId(empresaId);

        // The repository entities are mapped as a whole list by AutoMapper, with no filtering
        // here.
        return _mapper.Map<List<CaixaViewModel>>(lista);
    }

    /// <summary>
    /// Returns null when the caixa has never been opened. Otherwise it describes the most recent
    /// opening, and `Aberto` is true only if that opening has no closing.
    /// </summary>
    public CaixaAbertoViewModel? UltimoCaixaPorCaixaId(Guid caixaId)
    {
        var ultimoCaixa = _repository.ObterUltimoPorCaixaId(caixaId);

        if (ultimoCaixa == null)
        {
            return null;
        }

        return new CaixaAbertoViewModel()
        {
            Id = ultimoCaixa.Id,
            CaixaId = ultimoCaixa.CaixaId,
            DataAbertura = ultimoCaixa.DataAbertura,
            Descricao = ultimoCaixa.Caixa.Descricao,
            FuncionarioId = ultimoCaixa.FuncionarioId,
            FuncionarioNome = ultimoCaixa.Caixa.Principal ? "COFRE" : ultimoCaixa.Funcionario.Pessoa.Nome,
            Aberto = ultimoCaixa.CaixaFechamento == null
        };
    }

    /// <summary>
    /// Skips caixas flagged `Principal` and queries the latest opening once per remaining caixa.
    /// Caixas that were never opened are left out, and the list follows the order returned by
    /// `CaixasPorEmpresaId`.
    /// </summary>
    public List<CaixaAbertoViewModel> UltimosCaixas(byte empresaId)
    {
        var ultimosCaixas = _repository.CaixasPorEmpresaId(empresaId).Where(x => x.Principal == false).ToList();

        var listaRetorno = new List<CaixaAbertoViewModel>();

        foreach (var item in ultimosCaixas)
        {
            var ultimoCaixa = _repository.ObterUltimoPorCaixaId(item.Id);

            if (ultimoCaixa == null)
            {
                continue;
            }

            listaRetorno.Add(new CaixaAbertoViewModel()
            {
                Id = ultimoCaixa.Id,
                CaixaId = ultimoCaixa.CaixaId,
                DataAbertura = ultimoCaixa.DataAbertura,
                Descricao = ultimoCaixa.Caixa.Descricao,
                FuncionarioId = ultimoCaixa.FuncionarioId,
                FuncionarioNome = ultimoCaixa.Caixa.Principal ? "COFRE" : ultimoCaixa.Funcionario.Pessoa.Nome,
                Aberto = ultimoCaixa.CaixaFechamento == null
            });
        }

        return listaRetorno;
    }

    /// <summary>
    /// Like `ConferenciaSimplificada`, this requires an existing closing and dereferences its
    /// opening, caixa and employee without checks. It compares what the operator informed at
    /// closing with what the system recorded.
    /// </summary>
    public CaixaCegoConferenciaViewModel CaixaCegoConferencia(Guid caixaAberturaId)
    {
        var retorno = new CaixaCegoConferenciaViewModel();

        var caixafechamento = _repository.RecuperarCaixaFechamentoPorCaixaAberturaId(caixaAberturaId);

        var empresa = _empresaRepository.RecuperarPorId(caixafechamento.CaixaAbertura.Caixa.EmpresaId);

        retorno.NomeFuncionario = caixafechamento.CaixaAbertura.Funcionario.Pessoa.Nome;
        retorno.DataAbertura = caixafechamento.CaixaAbertura.DataAbertura;
        retorno.DataFechamento = caixafechamento.DataFechamento;
        retorno.DescricaoCaixa = caixafechamento.CaixaAbertura.Caixa.Descricao;

        var totalVendaPrazo = _vendaRepository.TotalVendaPrazoPorCaixaAberturaId(caixaAberturaId);
        var resumo = _repository.ResumoPagamentosPorCaixaAberturaId(caixaAberturaId);

        //SALDO INICIAL

        var valoresCaixa = _financeiroRepository.RecuperarFinanceirosPorLancamentoId(caixafechamento.CaixaAbertura.LancamentoId);

        // The opening balance uses the same rule as `TrocoAberturaCaixa`: positive Dinheiro values
        // of "TROCO PARA O PROXIMO CAIXA" entries in the opening's lancamento.
        valoresCaixa.Where(x => x.Historico == "TROCO PARA O PROXIMO CAIXA").ToList().ForEach(x =>
        {
            x.FinanceiroValores.Where(v => v.Valor > 0 && v.ValorEspecie == EEspecieValor.Dinheiro).ToList().ForEach(v =>
            {
                retorno.SaldoInicial += v.Valor;
            });
        });

        // MOVIMENTAÇÃO DE DINHEIRO

        var listaFechamento = _financeiroRepository.ObterFinanceiroValorEmDinheiroGrupoPorCaixaAberturaId(caixaAberturaId);

        // Cash received from sales comes from its own query and is not derived from
        // `listaFechamento`.
        retorno.TotalRecebido = _financeiroRepository.ObterValorDinheiroVendasPorCaixaAberturaId(caixaAberturaId);
        // Positive cash movements are split three ways by `ContaGrupoId`: `RecebimentoPrazo` goes
        // to `ContasRecebidas`, `Suprimento` goes to `Suprimentos`, and the rest goes to
        // `OutrasEntradas`. Example: +50, +20 and +10 in those groups give 50, 20 and 10. Zero
        // values land in no bucket.
        retorno.ContasRecebidas = listaFechamento.Where(x => x.Valor > 0 && x.ContaGrupoId == ContaGrupoFatory.RecebimentoPrazoId()).Sum(x => x.Valor);
        retorno.OutrasEntradas = listaFechamento.Where(x => x.Valor > 0 && x.ContaGrupoId != ContaGrupoFatory.RecebimentoPrazoId() && x.ContaGrupoId != ContaGrupoFatory.SuprimentoId()).Sum(x => x.Valor);
        retorno.Suprimentos = listaFechamento.Where(x => x.Valor > 0 && x.ContaGrupoId == ContaGrupoFatory.SuprimentoId()).Sum(x => x.Valor);
        // Negative movements are split by `Compras`, `Sangria` and the rest, and are negated so
        // the totals are positive. Example: -30 in the `Sangria` group gives `Sangrias` = 30.
        retorno.ContasPagas = listaFechamento.Where(x => x.Valor < 0 && x.ContaGrupoId == ContaGrupoFatory.ComprasId()).Sum(x => -x.Valor);
        retorno.OutrasSaidas = listaFechamento.Where(x => x.Valor < 0 && x.ContaGrupoId != ContaGrupoFatory.ComprasId() && x.ContaGrupoId != ContaGrupoFatory.SangriaId()).Sum(x => -x.Valor);
        retorno.Sangrias = listaFechamento.Where(x => x.Valor < 0 && x.ContaGrupoId == ContaGrupoFatory.SangriaId()).Sum(x => -x.Valor);

        // The card total adds only each adquirente's own `Valores`. The per-bandeira values below
        // are copied for display but not added to it.
        decimal totalCartoes = 0;

        foreach (var x in resumo.Adquirentes)
        {
            totalCartoes += x.Valores.Sum(x => x.Valor);

            var adquirente = new CaixaFechamentoConferenciaSimplificadoAdquirenteViewModel();
            adquirente.NomeAdquirente = x.NomeAdquirente;

            x.Valores.ForEach(x => adquirente.Valores.Add(new CaixaFechamentoValorCartaoViewModel()
            {
                TipoCartao = x.TipoCartao,
                Valor = x.Valor
            }));

            foreach (var y in x.Bandeiras)
            {
                var bandeira = new CaixaFechamentoValorCartaoBandeiraViewModel()
                {
                    NomeBandeira = y.NomeBandeira
                };

                y.Valores.ForEach(x => bandeira.Valores.Add(new CaixaFechamentoValorCartaoViewModel()
                {
                    TipoCartao = x.TipoCartao,
                    Valor = x.Valor
                }));

                adquirente.Bandeiras.Add(bandeira);
            }

            retorno.Adquirentes.Add(adquirente);
        }

        // Builds five comparison rows, each pairing the system total with the operator-informed
        // value. The Cartão row uses the summed adquirente values, and the Prazo row uses the
        // sales-repository total instead of the payment summary.
        retorno.ConferenciaValores.Add(new CaixaCegoConferenciaPagamentoViewModel("Dinheiro", resumo.TotalDinheiro, caixafechamento.ValorDinheiroInformado));
        retorno.ConferenciaValores.Add(new CaixaCegoConferenciaPagamentoViewModel("Cartão", totalCartoes, caixafechamento.ValorCartaoInformado));
        retorno.ConferenciaValores.Add(new CaixaCegoConferenciaPagamentoViewModel("Cheque", resumo.TotalCheque, caixafechamento.ValorChequeInformado));
        retorno.ConferenciaValores.Add(new CaixaCegoConferenciaPagamentoViewModel("Prazo", totalVendaPrazo, caixafechamento.ValorPrazoInformado));
        retorno.ConferenciaValores.Add(new CaixaCegoConferenciaPagamentoViewModel("Bancário", resumo.TotalBancario, caixafechamento.ValorBancarioInformado));

        // Unlike `ConferenciaSimplificada`, the product summary flag here comes from the caixa's
        // own company.
        if (empresa.RelatorioFechamentoCaixaComResumoProdutoVendidos)
        {
            retorno.ProdutosVendidos = ResumoProdutosVendidosCaixa(caixaAberturaId);
        }

        return retorno;
    }

    public CaixaViewModel RecuperarPorId(Guid id)
    {
        var caixa = _repository.RecuperarCaixaPorId(id);

        return _mapper.Map<CaixaViewModel>(caixa);
    }

    public List<CaixaViewModel> ProcurarPorNome(string nomeCaixa)
    {
        // The search is limited to the logged-in company's id in `LoginCache`.
        var lista = _repository.ProcurarPorNome(nomeCaixa, LoginCache.Empresa.Id);

        return _mapper.Map<List<CaixaViewModel>>(lista);
    }

    public void Atualizar(CaixaViewModel caixa)
    {
        // The caixa view model is mapped to an update command, and any validation happens in the
        // command handler.
        var command = _mapper.Map<AtualizarCaixaCommand>(caixa);
        _bus.SendCommand(command);
    }
    public void Inserir(CaixaViewModel caixa)
    {
        // Same flow as `Atualizar`, but the view model is mapped to an insert command.
        var command = _mapper.Map<InserirCaixaCommand>(caixa);
        _bus.SendCommand(command);
    }

    /// <summary>
    /// No removal is ever sent. Every call only raises an error notification.
    /// </summary>
    public void Remover(Guid id)
    {
        _bus.RaiseEvent(new DomainNotification("Erro", "Caixas não podem ser removidos!"));
    }

    /// <summary>
    /// The first lookup is used only to learn the caixa's `EmpresaId` and must not return null. The
    /// company's open list is then scanned for the first entry with this `CaixaId`. If none is
    /// found, the method returns null.
    /// </summary>
    public CaixaAbertoViewModel? RecuperarCaixaAberturaPorCaixaId(Guid caixaId)
    {
        var caixaAbertura = _repository.RecuperarCaixaAberturaPorCaixaId(caixaId);

        foreach (var item in _repository.CaixasAbertosPorEmpresaId(caixaAbertura.Caixa.EmpresaId))
        {
            if (item.CaixaId == caixaId)
            {
                return new CaixaAbertoViewModel()
                {
                    Id = item.Id,
                    CaixaId = item.CaixaId,
                    DataAbertura = item.DataAbertura,
                    Descricao = item.Caixa.Descricao,
                    FuncionarioId = item.FuncionarioId,
                    FuncionarioNome = item.Caixa.Principal ? "COFRE" : item.Funcionario.Pessoa.Nome,
                    Aberto = item.CaixaFechamento == null
                };
            }
        }

        return null;
    }
}
