/*
 * Builds one AutoMapper profile that says how each screen view model becomes the command sent to
 * the domain, plus two maps from the slip view model to each bank's slip class. The constructor
 * only records type pairs and their rules. Mapping happens later, when a service asks the mapper
 * to turn a given view model into a given command type. Most pairs bind by matching names,
 * constructor parameters included. ForCtorParam gives a source to a parameter whose name no source
 * member shares, and Ignore leaves a destination member for the service, the handler or the
 * command itself to fill. The global ignores at the top reach every map in this profile.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Bradesco;
using DRAMEREL.ApplicationService.Services.Valores.Boletos.Inter;
using DRAMEREL.ApplicationService.ViewModels;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.ApplicationService.ViewModels.BackupArquivos;
using DRAMEREL.ApplicationService.ViewModels.Bancario;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cheques;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ContaReceber;
using DRAMEREL.ApplicationService.ViewModels.ControleBalanco;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.ControleCondicional;
using DRAMEREL.ApplicationService.ViewModels.ControleConta;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;
using DRAMEREL.ApplicationService.ViewModels.ControleOrcamento;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.DefinicaoAcesso;
using DRAMEREL.ApplicationService.ViewModels.MDFe;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using DRAMEREL.ApplicationService.ViewModels.RelatorioTabelaPreco;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.ApplicationService.ViewModels.VencimentoCartao;
using DRAMEREL.Domain.Agenda.Commands.CompromissoCommands;
using DRAMEREL.Domain.Agenda.Commands.CompromissoRecursoCommands;
using DRAMEREL.Domain.Agenda.Commands.CompromissoTipoCommands;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;
using DRAMEREL.Domain.Cadastros.Commands.AnpCommands;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Commands.ClienteIndicacaoMarketingCommand;
using DRAMEREL.Domain.Cadastros.Commands.ClienteTipoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand;
using DRAMEREL.Domain.Cadastros.Commands.ContadorCommands;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorConfidencialCommand;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorTipoCommands;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioCommand;
using DRAMEREL.Domain.Cadastros.Commands.FuncionarioTipoCommands;
using DRAMEREL.Domain.Cadastros.Commands.MedicoCommand;
using DRAMEREL.Domain.Cadastros.Commands.MotoboyCommands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoFamiliaCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoModeloCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoSubgrupoCommands;
using DRAMEREL.Domain.Cadastros.Commands.TabelaPrecoCommands;
using DRAMEREL.Domain.Cadastros.Commands.TipoCustoBaseCommands;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Commands.UsuarioCommands;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;
using DRAMEREL.Domain.Clinica.Commands.PacienteCommands;
using DRAMEREL.Domain.Clinica.Commands.PacienteTipoCommands;
using DRAMEREL.Domain.Clinica.Commands.RacaCommands;
using DRAMEREL.Domain.Configuracao.Commands.ConfiguracaoEnvioArquivosContadorCommand;
using DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands;
using DRAMEREL.Domain.Configuracao.Commands.InformacaoSistemaCommands;
using DRAMEREL.Domain.Configuracao.Commands.LayoutRelatorioCommands;
using DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.ControleCondicional.Commands.CondicionalCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.IbpTaxCommands;
using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceCommands;
using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand;
using DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Commands.ObjetoValorCommands;
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoStatusCommand;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.ValueObjects;
using DRAMEREL.Domain.DefinicaoAcesso.Commands;
using DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoEstoqueGrupoCommands;
using DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands;
using DRAMEREL.Domain.Pedido.Commands.Comanda;
using DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Receitas.Commands.DesossaCommands;
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Domain.Valores.Commands.BancoCommands;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using DRAMEREL.Domain.Valores.Commands.ContaBancoCommands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.VencimentoCartao.Commands;

namespace DRAMEREL.ApplicationService.AutoMapper
{
    /// <summary>
    /// Maps from the screen models to the commands the services send. Commands take their values by
    /// constructor: AutoMapper binds each constructor parameter by name to a source member.
    /// </summary>
    public class ViewModelToDomainMappingProfile : Profile
    {
        /// <summary>
        /// Runs once, when the profile is added to the mapper configuration. A map is chosen by its
        /// source and destination types, so the order of the CreateMap calls and the grouping by
        /// service do not change any result. Many view models appear twice, once for an Inserir and
        /// once for an Atualizar command. Where both carry overrides, each is written out
        /// separately, so a change to one pair does not reach the other.
        /// </summary>
        public ViewModelToDomainMappingProfile()
        {
            // The bus fields of every command are set by the command's own base class.
            AddGlobalIgnore("MessageType");
            // AddGlobalIgnore matches destination member names by prefix. These two lines
            // therefore also skip any member whose name only starts with MessageType or Timestamp,
            // in every map of this profile: a member named TimestampUtc would be skipped as well.
            AddGlobalIgnore("Timestamp");

            // Value objects: a missing document becomes an empty one, which the domain takes as none.
            CreateMap<string, CPFCNPJ>().ConvertUsing(s => new CPFCNPJ(s));
            // ConvertUsing replaces member-by-member mapping for this pair, so the whole CPFCNPJ
            // comes from its constructor. If the converter is handed a null view model, it reads
            // no Documento and passes null to the constructor instead of throwing.
            CreateMap<CpfCnpjViewModel, CPFCNPJ>().ConvertUsing(s => new CPFCNPJ(s == null ? null : s.Documento));
            // Has no overrides and matches by name only. AutoMapper reuses it wherever a member of
            // type ConfiguracaoServidorEmail is fed from a ServidorEmailViewModel.
            CreateMap<ServidorEmailViewModel, ConfiguracaoServidorEmail>();

            // AdquirenteApplicationService
            CreateMap<AdquirenteBandeiraViewModel, AdquirenteBandeiraCommand>()
                // The service adds the plans after the map.
                .ForMember(d => d.Planos, o => o.Ignore());
            // Uses the same view model and the same two ignores as the insert map below, so screen
            // fields reach the update and insert commands the same way.
            CreateMap<AdquirenteViewModel, AtualizarAdquirenteCommand>()
                // The service adds the means and the brands with their plans after the map.
                .ForMember(d => d.Meios, o => o.Ignore())
                .ForMember(d => d.Bandeiras, o => o.Ignore());
            // Ignoring Meios and Bandeiras means AutoMapper leaves those two members alone during
            // the map. Whatever the command holds there after the map comes from its own
            // construction until the service fills them.
            CreateMap<AdquirenteViewModel, InserirAdquirenteCommand>()
                // The service adds the means and the brands with their plans after the map.
                .ForMember(d => d.Meios, o => o.Ignore())
                .ForMember(d => d.Bandeiras, o => o.Ignore());
            // These are element maps for bank-brand plans, means and plans. AutoMapper picks
            // element maps by type pair, so it uses them for single objects and for list items of
            // these types alike.
            CreateMap<AdquirenteBandeiraPlanoViewModel, AdquirenteBandeiraPlanoCommand>();
            CreateMap<AdquirenteMeioViewModel, AdquirenteMeioCommand>();
            CreateMap<AdquirentePlanoViewModel, AdquirentePlanoCommand>();

            // AnpApplicationService
            CreateMap<AnpViewModel, AtualizarAnpCommand>();
            // One AnpViewModel feeds both the update and the insert command. Neither map has
            // overrides, so both take every value by name.
            CreateMap<AnpViewModel, InserirAnpCommand>();

            // AtendimentoApplicationService
            CreateMap<AtendimentoViewModel, AtualizarAtendimentoCommand>();
            // The filter command takes each constructor argument from the filter property of the
            // same name.
            CreateMap<ConsultaAtendimentoFiltroViewModel, ConsultaAtendimentoFiltroCommand>();
            CreateMap<AtendimentoViewModel, InserirAtendimentoCommand>();
            // This element map for attachments serves every
            // AtendimentoAnexoViewModel-to-AtendimentoAnexoCommand pair AutoMapper meets, top
            // level or nested.
            CreateMap<AtendimentoAnexoViewModel, AtendimentoAnexoCommand>();

            // BackupArquivoXmlApplicationService
            CreateMap<BackupArquivoXmlViewModel, AtualizarBackupArquivoXmlCommand>();
            // Uses the same view model as the update above and has no overrides.
            CreateMap<BackupArquivoXmlViewModel, InserirBackupArquivoXmlCommand>();
            // The restore request has its own view model and command, apart from insert and
            // update.
            CreateMap<RecuperarBackupArquivoXmlViewModel, RecuperarBackupArquivoXmlCommand>();

            // BalancoApplicationService
            CreateMap<BalancoViewModel, InserirBalancoCommand>();
            // Each level of the stock count has its own map: balance, section, count, operation
            // and item. AutoMapper uses the level maps for any nested member of matching types.
            CreateMap<BalancoSecaoViewModel, InserirBalancoSecaoCommand>();
            CreateMap<BalancoSecaoContagemViewModel, InserirBalancoSecaoContagemCommand>();
            CreateMap<BalancoSecaoContagemOperacaoViewModel, InserirBalancoSecaoContagemOperacaoCommand>();
            // Unlike the levels above, the item command has no Inserir prefix. It still binds
            // purely by name.
            CreateMap<BalancoSecaoContagemOperacaoItemViewModel, BalancoSecaoContagemOperacaoItemCommand>();

            // BancoApplicationService
            CreateMap<BancoValorFiltroViewModel, BancoValorFiltroCommand>();
            // The status change has its own view model, so only the fields on that view model
            // reach the command.
            CreateMap<BancoValorAlterarStatusViewModel, AtualizarStatusValorBancarioCommand>();
            // This is a map from the deposit and withdrawal screen to the banking command. Because
            // MapFrom builds a new list on each map, every command gets its own empty Cheques
            // list. Handlers can loop over it without a null check, and no two commands share one
            // list.
            CreateMap<DepositoSaqueViewModel, DepositoSaqueBancarioCommand>()
                // The screen deposits cash only: no cheque goes with it.
                .ForMember(d => d.Cheques, o => o.MapFrom(s => new List<BaixaChequeCommand>()));

            // BuscaCepApplicationService
            CreateMap<CidadeViewModel, InserirCidadeCommand>();

            // CaixaApplicationService
            CreateMap<CaixaViewModel, AtualizarCaixaCommand>();
            // This search filter binds by name with no overrides.
            CreateMap<CaixaProcuraFiltroViewModel, CaixaProcuraFiltroCommand>();
            // Ignoring Id also keeps any Id coming from the screen out of the insert command.
            CreateMap<CaixaAberturaViewModel, InserirCaixaAberturaCommand>()
                // The handler gives the opening its id.
                .ForMember(d => d.Id, o => o.Ignore());
            // CaixaViewModel serves both the update above and this insert, with no overrides in
            // either.
            CreateMap<CaixaViewModel, InserirCaixaCommand>();
            // One view model maps to two commands. Whether money leaves the till or enters it
            // depends only on which command the caller asks for, since neither map reads a field
            // to decide.
            CreateMap<CaixaSuprimentoSangriaViewModel, InserirSangriaCommand>();
            // This has the same source and the same by-name binding as the withdrawal map above.
            CreateMap<CaixaSuprimentoSangriaViewModel, InserirSuprimentoCommand>();

            // ChequeApplicationService
            CreateMap<ChequeFiltroViewModel, ChequeFiltroCommand>();

            // CidadeApplicationService
            CreateMap<CidadeViewModel, AtualizarCidadeCommand>();

            // ClienteApplicationService
            CreateMap<ClienteViewModel, AtualizarClienteCommand>()
                // The constructor takes the id from the person; the handler keeps the stored e-mail.
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.EmailSeguranca, o => o.Ignore());
            // Carries the same two ignores as the update map above. A new ignore for the client
            // screen has to be added to both pairs.
            CreateMap<ClienteViewModel, InserirClienteCommand>()
                // The constructor takes the id from the person; the handler keeps the stored e-mail.
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.EmailSeguranca, o => o.Ignore());
            // The client report filter binds by name.
            CreateMap<RelatorioClienteFiltroViewModel, RelatorioClienteFiltroCommand>();
            // The unification request binds by name. Which clients are merged comes from the view
            // model's own fields.
            CreateMap<ClienteUnificacaoViewModel, UnificarClienteCommand>();
            // This person map serves nested persons. PessoaViewModel also maps to
            // InserirPessoaCommand and AtualizarPessoaCommand further down, and the requested
            // destination type decides which map runs.
            CreateMap<PessoaViewModel, PessoaCommand>();
            // These are element maps for authorized people and trade references, bound by name.
            CreateMap<AutorizadoViewModel, AutorizadoCommand>();
            CreateMap<ReferenciaComercialViewModel, ReferenciaComercialCommand>();

            // ClienteIndicacaoMarketingApplicationService
            CreateMap<ClienteIndicacaoMarketingViewModel, AtualizarClienteIndicacaoMarketingCommand>();
            // Mirrors the update map above, with no overrides.
            CreateMap<ClienteIndicacaoMarketingViewModel, InserirClienteIndicacaoMarketingCommand>();

            // ClienteTipoApplicationService
            CreateMap<ClienteTipoViewModel, AtualizarClienteTipoCommand>();
            // Mirrors the update map above, with no overrides.
            CreateMap<ClienteTipoViewModel, InserirClienteTipoCommand>();

            // ComandaApplicationService
            CreateMap<ImpressoraComandaViewModel, AtualizarComandaImpressoraCommand>();
            // Mirrors the update map above. Printer groups go through the element map below.
            CreateMap<ImpressoraComandaViewModel, InserirComandaImpressoraCommand>();
            // The element map for printer groups binds by name.
            CreateMap<ImpressoraComandaGrupoViewModel, ImpressoraComandaGrupoCommand>();

            // CompraApplicationService
            CreateMap<CompraItemVinculadoFiltroViewModel, CompraItemVinculadoFiltroCommand>();
            // The filter's properties are named DataEntrega, while the command's parameters are
            // named dataEntrada. Name matching cannot join them, so these two lines give the
            // sources. Every other parameter still binds by name.
            CreateMap<CompraConsultaFiltroViewModel, CompraConsultaFiltroCommand>()
                .ForCtorParam("dataEntradaInicial", o => o.MapFrom(s => s.DataEntregaInicial))
                .ForCtorParam("dataEntradaFinal", o => o.MapFrom(s => s.DataEntregaFinal));
            // The same view model serves linking a product to a supplier and, on the next line,
            // unlinking it. The command type the caller requests decides the action.
            CreateMap<VincularProdutoFornecedorViewModel, IncluirVinculoProdutoFornecedorCommand>();
            // This unlink map binds by the same names as the link map above.
            CreateMap<VincularProdutoFornecedorViewModel, RemoverVinculoProdutoFornecedorCommand>();
            // These are constructor parameters whose names differ from the view model's. For
            // example, totalCompra gets TotalNota, totalPago gets TotalPagar and totalSt gets
            // TotalIcmsSt. pessoaId is read through Fornecedor.Pessoa, so it holds the id of the
            // supplier's person, not of the supplier.
            CreateMap<CompraViewModel, InserirCompraCommand>()
                // The purchase is made by the supplier's person.
                .ForCtorParam("pessoaId", o => o.MapFrom(s => s.Fornecedor.Pessoa.Id))
                .ForCtorParam("desconto", o => o.MapFrom(s => s.TotalDesconto))
                .ForCtorParam("totalSt", o => o.MapFrom(s => s.TotalIcmsSt))
                .ForCtorParam("totalCompra", o => o.MapFrom(s => s.TotalNota))
                .ForCtorParam("totalPago", o => o.MapFrom(s => s.TotalPagar))
                // A purchase always enters the stock (the handler adds it, as the column's default says).
                .ForCtorParam("atualizaEstoque", o => o.MapFrom(s => true))
                .ForCtorParam("financeiroLancado", o => o.MapFrom(s => s.LancarFinanceiro))
                // The service adds the payments from the installments (Duplicatas) after the map.
                .ForMember(d => d.Pagamentos, o => o.Ignore());
            // This element map for purchased products binds by name, with no overrides.
            CreateMap<CompraProdutoViewModel, CompraProdutoCommand>();
            // The product lot insert binds by name.
            CreateMap<ProdutoLoteViewModel, InserirProdutoLoteCommand>();
            // The sale-price command's preco parameter reads PrecoVenda. Its other parameters bind
            // by name.
            CreateMap<CompraProdutoPrecoVendaViewModel, ProdutoTabelaPrecoValorCommand>()
                .ForCtorParam("preco", o => o.MapFrom(s => s.PrecoVenda));

            // CompromissoApplicationService
            CreateMap<CompromissoViewModel, AtualizarCompromissoCommand>();
            // The inclusion request has its own view model and command.
            CreateMap<CompromissoInclusaoViewModel, CompromissoInclusaoCommand>();
            // Shares CompromissoViewModel with the update above, and neither has overrides.
            CreateMap<CompromissoViewModel, InserirCompromissoCommand>();

            // CompromissoRecursoApplicationService
            CreateMap<CompromissoRecursoViewModel, AtualizarCompromissoRecursoCommand>();
            // Mirrors the update map above.
            CreateMap<CompromissoRecursoViewModel, InserirCompromissoRecursoCommand>();

            // CompromissoTipoApplicationService
            CreateMap<CompromissoTipoViewModel, AtualizarCompromissoTipoCommand>();
            // Mirrors the update map above.
            CreateMap<CompromissoTipoViewModel, InserirCompromissoTipoCommand>();

            // CondicionalApplicationService
            CreateMap<CondicionalViewModel, IncluirOperacaoCondicionalCommand>()
                // The service builds the sale command of the operation.
                .ForMember(d => d.VendaCommand, o => o.Ignore());
            // The element map for conditional items binds by name.
            CreateMap<CondicionalItemViewModel, CondicionalItemCommand>();

            // BoletoApplicationService: the slip's data to each bank's slip
            CreateMap<BoletoViewModel, BoletoBradesco>();
            // The same BoletoViewModel maps to each bank's slip class. Each destination takes only
            // the members whose names it shares with the view model.
            CreateMap<BoletoViewModel, BoletoInter>();

            // ConfiguracaoEnvioArquivosContadorApplicationService
            CreateMap<ConfiguracaoEnvioArquivosContadorViewModel, AtualizarConfiguracaoEnvioArquivosContadorCommand>();

            // ContaBancoApplicationService
            CreateMap<ContaBancoViewModel, AtualizarContaBancoCommand>();
            // Mirrors the update map above.
            CreateMap<ContaBancoViewModel, InserirContaBancoCommand>();

            // ContaContabilApplicationService
            CreateMap<ContaContabilViewModel, AtualizarContaContabilCommand>();
            // Mirrors the update map above.
            CreateMap<ContaContabilViewModel, InserirContaContabilCommand>();

            // ContadorApplicationService
            CreateMap<ContadorViewModel, AtualizarContadorCommand>();
            // Mirrors the update map above. The link between an accountant and a company goes
            // through the element map below.
            CreateMap<ContadorViewModel, InserirContadorCommand>();
            // The element map for accountant-company links binds by name.
            CreateMap<ContadorEmpresaViewModel, ContadorEmpresaCommand>();

            // ContaGrupoApplicationService
            CreateMap<ContaGrupoViewModel, AtualizarContaGrupoCommand>();
            // Mirrors the update map above.
            CreateMap<ContaGrupoViewModel, InserirContaGrupoCommand>();

            // DashboardApplicationService
            CreateMap<ProdutosVendidosFiltroViewModel, ProdutosVendidosFiltroViewCommand>();

            // DefinicaoAcessoApplicationService
            CreateMap<AcessoNegadoViewModel, InserirAcessoNegadoCommand>();
            // The view model for a denied permission becomes the insert command for that
            // permission.
            CreateMap<PermissaoAcessoNegadoViewModel, InserirAcessoNegadoPermissaoCommand>();

            // DesossaApplicationService
            CreateMap<DesossaPecaViewModel, AtualizarDesossaPecaCommand>();
            // The search filter for deboning binds by name.
            CreateMap<DesossaConsultaFiltroViewModel, DesossaConsultaFiltroCommand>();
            // Deboning, pieces and cuts each have their own map, and AutoMapper picks them by type
            // pair for nested members.
            CreateMap<DesossaViewModel, InserirDesossaCommand>();
            // DesossaPecaViewModel maps to both an insert and an update command. The destination
            // the caller requests decides which one runs.
            CreateMap<DesossaPecaViewModel, InserirDesossaPecaCommand>();
            // The element map for cuts of a piece binds by name.
            CreateMap<DesossaPecaCorteViewModel, DesossaPecaCorteCommand>();

            // EmpresaApplicationService
            CreateMap<ConfiguracaoViewModel, AtualizarConfiguracoesCommand>();
            // The insert and update maps for the company carry the same two ignores.
            // NovaVendaFocoInicial is left out of both, so neither command gets it from this
            // screen.
            CreateMap<EmpresaViewModel, InserirEmpresaCommand>()
                // Not on the screen model: the e-mail server has its own command.
                .ForMember(d => d.ServidorEmail, o => o.Ignore())
                .ForMember(d => d.NovaVendaFocoInicial, o => o.Ignore());
            // Mirrors the insert map above.
            CreateMap<EmpresaViewModel, AtualizarEmpresaCommand>()
                // Not on the screen model: the e-mail server has its own command.
                .ForMember(d => d.ServidorEmail, o => o.Ignore())
                .ForMember(d => d.NovaVendaFocoInicial, o => o.Ignore());

            // EstacaoApplicationService
            CreateMap<EstacaoViewModel, InserirEstacaoCommand>();
            // Shares EstacaoViewModel with the insert above, and neither has overrides.
            CreateMap<EstacaoViewModel, AtualizarEstacaoCommand>();
            // The certificate of a station's company maps to its own command by name.
            CreateMap<EstacaoCertificadoEmpresaViewModel, CertificadoCommand>();

            // FinanceiroApplicationService
            CreateMap<AgendaContaFiltroViewModel, AgendaContaFiltroCommand>();
            // FinanceiroValorViewModel feeds both this manual-entry update and the insert below,
            // with no overrides. Each command's constructor takes what it needs by name.
            CreateMap<FinanceiroValorViewModel, AtualizarLancamentoManualFinanceiroCommand>();
            // Card settlement binds by name.
            CreateMap<BaixaCartaoViewModel, BaixaCartaoCommand>();
            // The receivables filter binds by name.
            CreateMap<ContaReceberFiltroViewModel, ContaReceberFiltroCommand>();
            // This is the insert counterpart of the manual-entry update above, with the same
            // source type.
            CreateMap<FinanceiroValorViewModel, InserirLancamentoManualFinanceiroCommand>();
            // An extension of a due date is inserted from its own view model.
            CreateMap<FinanceiroValorProrrogacaoViewModel, InserirProrrogacaoCommand>();
            // Date ranges map by name. AutoMapper reuses this pair wherever a PeriodoDatasCommand
            // member is fed from a PeriodoDataViewModel.
            CreateMap<PeriodoDataViewModel, PeriodoDatasCommand>();
            // The transfer command binds by name.
            CreateMap<TransferenciaViewModel, TransferenciaCommand>();
            // The card due-date filter binds by name.
            CreateMap<VencimentoCartaoFiltroViewModel, VencimentoCartaoFiltroViewCommand>();
            // Each card due item becomes a settlement command.
            CreateMap<VencimentoCartaoViewModel, BaixaCartaoVencimentoCommand>();
            // Manual entries by due date have their own command, bound by name.
            CreateMap<FinanceiroValorVencimentoViewModel, InserirLancamentoMaualFinanceiroVencimentoCommand>();
            // Pending cheques bind by name.
            CreateMap<ChequePendenteViewModel, ChequePendenteCommand>();

            // FiscalApplicationService
            CreateMap<FiscalConsultaFiltroViewModel, FiscalConsultaFiltroCommand>();
            // The tax table's DataValidade becomes the command's dataVencimento. Without this line
            // the parameter would have no source member of the same name.
            CreateMap<IBPTaxViewModel, InserirIbpTaxCommand>()
                .ForCtorParam("dataVencimento", o => o.MapFrom(s => s.DataValidade))
                // The service maps the details into Ncms after the map.
                .ForMember(d => d.Ncms, o => o.Ignore());
            // This element map for the tax table's NCM rows is the type pair the service can use
            // when it fills Ncms.
            CreateMap<IBPTaxNcmViewModel, IbpTaxNcmCommand>();
            // Apart from the five ignored members, every member of InserirFiscalCommand binds by
            // name from DanfeViewModel.
            CreateMap<DanfeViewModel, InserirFiscalCommand>()
                // The service sets the authorization, the carrier, the vehicle, the volumes and whether the
                // company's note number moves after the map.
                .ForMember(d => d.Autorizacao, o => o.Ignore())
                .ForMember(d => d.Transportadora, o => o.Ignore())
                .ForMember(d => d.TransportadoraVeiculo, o => o.Ignore())
                .ForMember(d => d.TransportadoraVolumes, o => o.Ignore())
                .ForMember(d => d.AtualizarNumeroNotaEmpresa, o => o.Ignore());
            // The element map for the note's products binds by name.
            CreateMap<FiscalProdutoViewModel, FiscalProdutoCommand>();
            // The element map for the note's payments binds by name.
            CreateMap<FiscalPagamentoViewModel, FiscalPagamentoCommand>();
            // The element map for card details of a payment binds by name.
            CreateMap<FiscalPagamentoCartaoViewModel, FiscalPagamentoCartaoCommand>();

            // FiscalNaturezaApplicationService
            CreateMap<FiscalNaturezaViewModel, AtualizarFiscalNaturezaCommand>()
                .ForCtorParam("movimentacaoGrupoId", o => o.MapFrom(s => s.MovimentacaoEstoqueGrupoId));
            // Has the same renamed parameter as the update map above: the command takes the stock
            // movement group as movimentacaoGrupoId.
            CreateMap<FiscalNaturezaViewModel, InserirFiscalNaturezaCommand>()
                .ForCtorParam("movimentacaoGrupoId", o => o.MapFrom(s => s.MovimentacaoEstoqueGrupoId));

            // FornecedorApplicationService
            CreateMap<FornecedorViewModel, AtualizarFornecedorCommand>();
            // The supplier unification request binds by name.
            CreateMap<FornecedorUnificacaoViewModel, UnificarFornecedorCommand>();

            // FornecedorConfidencialApplicationService
            CreateMap<FornecedorConfidencialViewModel, InserirFornecedorConfidencialCommand>();

            // FornecedorTipoApplicationService
            CreateMap<FornecedorTipoViewModel, IncluirFornecedorTipoCommand>();
            // Has the Atualizar counterpart of the Incluir map above, with no overrides.
            CreateMap<FornecedorTipoViewModel, AtualizarFornecedorTipoCommand>();

            // FuncionarioApplicationService
            CreateMap<FuncionarioViewModel, InserirFuncionarioCommand>();
            // Shares FuncionarioViewModel with the insert above.
            CreateMap<FuncionarioViewModel, AtualizarFuncionarioCommand>();

            // FuncionarioTipoApplicationService
            CreateMap<FuncionarioTipoViewModel, InserirFuncionarioTipoCommand>();
            // Shares FuncionarioTipoViewModel with the insert above.
            CreateMap<FuncionarioTipoViewModel, AtualizarFuncionarioTipoCommand>();

            // ImportacaoApplicationService
            CreateMap<MovimentacaoEstoqueViewModel, InserirMovimentacaoCommand>()
                .ForCtorParam("movimentacaoGrupoId", o => o.MapFrom(s => s.MovimentacaoEstoqueGrupoId))
                // The screen has no cost choice: the movement keeps the costs.
                .ForCtorParam("atualizarCusto", o => o.MapFrom(s => false))
                // Set by the command's own methods.
                .ForMember(d => d.UsuarioId, o => o.Ignore())
                .ForMember(d => d.EmpresaId, o => o.Ignore())
                .ForMember(d => d.ProcessarEstoque, o => o.Ignore());
            // This manual entry on a client account is used by the import service. Importacao is
            // skipped, so the map never sets it.
            CreateMap<ContaClientePendenteIncluirViewModel, IncluirLancamentoManualContaClienteCommand>()
                // Set by MarcarComoImportacao.
                .ForMember(d => d.Importacao, o => o.Ignore());
            // The command's fornecedorTipo parameter receives FornecedorTipoId, the type's id,
            // rather than a type object.
            CreateMap<FornecedorViewModel, InserirFornecedorCommand>()
                .ForCtorParam("fornecedorTipo", o => o.MapFrom(s => s.FornecedorTipoId));
            // The command's produtoGrupoId parameter receives the parent group's id,
            // ProdutoGrupoPaiId. The update map for groups further down has no such line and binds
            // by name.
            CreateMap<ProdutoGrupoViewModel, InserirProdutoGrupoCommand>()
                .ForCtorParam("produtoGrupoId", o => o.MapFrom(s => s.ProdutoGrupoPaiId));
            // These are import inserts for extra information, nutrition information, brand, recipe
            // and unit. Their update counterparts are registered under their own services below.
            CreateMap<ProdutoInformacaoExtraViewModel, InserirProdutoInformacaoExtraCommand>();
            CreateMap<ProdutoInformacaoNutricionalViewModel, InserirProdutoInformacaoNutricionalCommand>();
            CreateMap<ProdutoMarcaViewModel, InserirProdutoMarcaCommand>();
            CreateMap<ReceitaViewModel, InserirReceitaCommand>();
            CreateMap<UnidadeViewModel, InserirUnidadeCommand>();
            // Movement line items bind by name. Total is skipped, so the mapper never writes it.
            CreateMap<MovimentacaoEstoqueProdutoViewModel, MovimentacaoProdutoCommand>()
                // Worked out by the constructor.
                .ForMember(d => d.Total, o => o.Ignore());

            // InformacaoSistemaApplicationService
            CreateMap<InformacaoSistemaViewModel, AtualizarInformacaoSistemaCommand>();

            // LayoutRelatorioApplicationService
            CreateMap<LayoutRelatorioViewModel, AtualizarLayoutRelatorioCommand>();
            // Mirrors the update map above.
            CreateMap<LayoutRelatorioViewModel, InserirLayoutRelatorioCommand>();

            // ManifestacaoApplicationService
            CreateMap<ManifestacaoFiltroViewModel, ManifestacaoFiltroCommand>()
                // Set by the constructor from statusManifestacao.
                .ForMember(d => d.SituacaoManifesto, o => o.Ignore());

            // ManutencaoProdutoApplicationService
            CreateMap<ManutencaoProdutoFiltroViewModel, ProdutoFiltroCommand>();

            // MarketPlaceApplicationService
            CreateMap<VendaMarketPlaceConsultaViewModel, AlterarVendaMarketplaceCommand>();
            // Both the insert and the update for a marketplace take MarketPlaceViewModel as it is.
            CreateMap<MarketPlaceViewModel, AtualizarMarketPlaceCommand>();
            // The marketplace sales filter binds by name.
            CreateMap<VendasMarketPlaceFiltroViewModel, VendaMarketPlaceConsultaFiltroCommand>();
            // Mirrors the update map above.
            CreateMap<MarketPlaceViewModel, InserirMarketPlaceCommand>();

            // MedicoApplicationService
            CreateMap<MedicoViewModel, InserirMedicoCommand>();
            // Shares MedicoViewModel with the insert above.
            CreateMap<MedicoViewModel, AtualizarMedicoCommand>();

            // MotoboyApplicationService
            CreateMap<MotoboyViewModel, InserirMotoboyCommand>();
            // Shares MotoboyViewModel with the insert above.
            CreateMap<MotoboyViewModel, AtualizarMotoboyCommand>();

            // MovimentacaoEstoqueApplicationService
            CreateMap<MovimentacaoConsultaFiltroViewModel, MovimentacaoConsultaFiltroCommand>();

            // MovimentacaoEstoqueGrupoApplicationService
            CreateMap<MovimentacaoEstoqueGrupoViewModel, AtualizarMovimentacaoEstoqueGrupoCommand>();
            // Mirrors the update map above.
            CreateMap<MovimentacaoEstoqueGrupoViewModel, InserirMovimentacaoEstoqueGrupoCommand>();

            // ObjetoApplicationService
            CreateMap<ObjetoViewModel, AtualizarObjetoCommand>();
            // Mirrors the update map above.
            CreateMap<ObjetoViewModel, InserirObjetoCommand>();

            // ObjetoValorApplicationService
            CreateMap<ObjetoValorViewModel, AtualizarObjetoValorCommand>();
            // Mirrors the update map above.
            CreateMap<ObjetoValorViewModel, InserirObjetoValorCommand>();

            // OrcamentoApplicationService
            CreateMap<OrcamentoFiltroViewModel, OrcamentoFiltroCommand>();

            // OrdemServicoApplicationService
            CreateMap<OrdemServicoConsultaFiltroViewModel, OrdemServicoConsultaFiltroCommand>();

            // OrdemServicoStatusApplicationService
            CreateMap<OrdemServicoStatusViewModel, AtualizarOrdemServicoStatusCommand>();
            // Mirrors the update map above.
            CreateMap<OrdemServicoStatusViewModel, InserirOrdemServicoStatusCommand>();

            // PacienteApplicationService
            CreateMap<PacienteViewModel, AtualizarPacienteCommand>();
            // Mirrors the update map above.
            CreateMap<PacienteViewModel, InserirPacienteCommand>();

            // PacienteTipoApplicationService
            CreateMap<PacienteTipoViewModel, AtualizarPacienteTipoCommand>();
            // Mirrors the update map above.
            CreateMap<PacienteTipoViewModel, InserirPacienteTipoCommand>();

            // PessoaApplicationService
            CreateMap<PessoaViewModel, InserirPessoaCommand>();
            // PessoaViewModel also feeds PessoaCommand under the client service. The requested
            // command type picks the map.
            CreateMap<PessoaViewModel, AtualizarPessoaCommand>();

            // PlanoVendaApplicationService
            CreateMap<PlanoVendaViewModel, AtualizarPlanoVendaCommand>();
            // Mirrors the update map above. Installments go through the element map below.
            CreateMap<PlanoVendaViewModel, InserirPlanoVendaCommand>();
            // The element map for sale plan installments binds by name.
            CreateMap<PlanoVendaParcelaViewModel, PlanoVendaParcelaCommand>();

            // ProdutoAdicionalApplicationService
            CreateMap<ProdutoAdicionalViewModel, AtualizarProdutoAdicionalCommand>();
            // Mirrors the update map above.
            CreateMap<ProdutoAdicionalViewModel, InserirProdutoAdicionalCommand>();

            // ProdutoApplicationService
            CreateMap<ProdutoUnificacaoViewModel, ProdutoUnificacaoCommand>();

            // ProdutoFamiliaApplicationService
            CreateMap<ProdutoFamiliaViewModel, AtualizarProdutoFamiliaCommand>();
            // Mirrors the update map above.
            CreateMap<ProdutoFamiliaViewModel, InserirProdutoFamiliaCommand>();

            // ProdutoGrupoApplicationService
            CreateMap<ProdutoGrupoViewModel, AtualizarProdutoGrupoCommand>();

            // ProdutoInformacaoExtraApplicationService
            CreateMap<ProdutoInformacaoExtraViewModel, AtualizarProdutoInformacaoExtraCommand>();

            // ProdutoInformacaoNutricionalApplicationService
            CreateMap<ProdutoInformacaoNutricionalViewModel, AtualizarProdutoInformacaoNutricionalCommand>();

            // ProdutoMarcaApplicationService
            CreateMap<ProdutoMarcaViewModel, AtualizarProdutoMarcaCommand>();

            // ProdutoModeloApplicationService
            CreateMap<ProdutoModeloViewModel, AtualizarProdutoModeloCommand>();
            // Mirrors the update map above.
            CreateMap<ProdutoModeloViewModel, InserirProdutoModeloCommand>();

            // ProdutoNcmApplicationService
            CreateMap<ProdutoNcmViewModel, AtualizarProdutoNcmCommand>();
            // Mirrors the update map above.
            CreateMap<ProdutoNcmViewModel, InserirProdutoNcmCommand>();

            // ProdutoSubgrupoApplicationService
            CreateMap<ProdutoSubgrupoViewModel, AtualizarProdutoSubgrupoCommand>();
            // Mirrors the update map above.
            CreateMap<ProdutoSubgrupoViewModel, InserirProdutoSubgrupoCommand>();

            // RacaApplicationService
            CreateMap<RacaViewModel, AtualizarRacaCommand>();
            // Mirrors the update map above.
            CreateMap<RacaViewModel, InserirRacaCommand>();

            // ReceitaApplicationService
            CreateMap<ReceitaViewModel, AtualizarReceitaCommand>();
            // Only Ingredientes is skipped. Every other member of the production command binds by
            // name.
            CreateMap<ProducaoViewModel, InserirProducaoCommand>()
                // The handler reads the ingredients of the recipe.
                .ForMember(d => d.Ingredientes, o => o.Ignore());
            // The production search filter binds by name.
            CreateMap<ProducaoConsultaFiltroViewModel, ProducaoConsultaFiltroCommand>();
            // The element map for recipe ingredients binds by name.
            CreateMap<ReceitaIngredienteViewModel, ReceitaIngredienteCommand>();

            // RelatorioProdutoVendidoApplicationService
            CreateMap<RelatorioProdutoVendidoFiltroViewModel, RelatorioProdutoVendidoFiltroCommand>();

            // RelatorioTabelaPrecoApplicationService
            CreateMap<TabelaPrecoFiltroViewModel, TabelaPrecoFiltroCommand>();

            // RelatorioVendaEntregaProdutoApplicationService
            CreateMap<RelatorioEntregaProdutoFiltroViewModel, RelatorioEntregaProdutoFiltroCommand>();

            // TabelaPrecoApplicationService
            CreateMap<TabelaPrecoViewModel, AtualizarTabelaPrecoCommand>();
            // Mirrors the update map above.
            CreateMap<TabelaPrecoViewModel, InserirTabelaPrecoCommand>();

            // TipoCustoBaseApplicationService
            CreateMap<TipoCustoBaseViewModel, AlterarTipoCustoBaseCommand>();
            // The update for this service uses an Alterar command. Both it and the insert come
            // from TipoCustoBaseViewModel by name.
            CreateMap<TipoCustoBaseViewModel, InserirTipoCustoBaseCommand>();

            // UnidadeApplicationService (InserirUnidadeCommand: under ImportacaoApplicationService)
            CreateMap<UnidadeViewModel, AtualizarUnidadeCommand>();

            // UsuarioApplicationService
            CreateMap<UsuarioViewModel, InserirUsuarioCommand>();
            // Shares UsuarioViewModel with the insert above.
            CreateMap<UsuarioViewModel, AtualizarUsuarioCommand>();

            // VendaApplicationService
            CreateMap<VendaViewModel, EditarVendaCommand>()
                // The service adds the items, the payments and the delivery address after the map; the
                // service order and the integration set their own parts.
                .ForMember(d => d.Itens, o => o.Ignore())
                .ForMember(d => d.Valores, o => o.Ignore())
                .ForMember(d => d.EnderecoEntrega, o => o.Ignore())
                .ForMember(d => d.OS, o => o.Ignore())
                .ForMember(d => d.OrdemServico, o => o.Ignore())
                .ForMember(d => d.VendaDralenix, o => o.Ignore())
                // An edit passes no quote and always processes stock (its constructor says so).
                .ForMember(d => d.OrcamentoId, o => o.Ignore())
                .ForMember(d => d.ProcessarEstoque, o => o.Ignore());
            // Ignores six members, where the edit map above ignores eight. OrcamentoId and
            // ProcessarEstoque are not ignored here, so a new sale takes them by name from
            // VendaViewModel.
            CreateMap<VendaViewModel, InserirVendaCommand>()
                // The service adds the items, the payments and the delivery address after the map; the
                // service order and the integration set their own parts.
                .ForMember(d => d.Itens, o => o.Ignore())
                .ForMember(d => d.Valores, o => o.Ignore())
                .ForMember(d => d.EnderecoEntrega, o => o.Ignore())
                .ForMember(d => d.OS, o => o.Ignore())
                .ForMember(d => d.OrdemServico, o => o.Ignore())
                .ForMember(d => d.VendaDralenix, o => o.Ignore());
            // The optical prescription part of a sale maps by name.
            CreateMap<VendaReceitaOpticaViewModel, VendaReceitaCommand>();
            // The vehicle part of a sale maps by name.
            CreateMap<VendaVeiculoViewModel, VendaVeiculoCommand>();

            // VendaFidelidadeClienteApplicationService
            CreateMap<AnaliseFidelidadeClienteViewModel, FidelidadeClienteMesFiltroCommand>();

            // VendaLucratividadeApplicationService
            CreateMap<LucratividadeFiltroViewModel, LucratividadeFiltroViewCommand>();
        }
    }
}
