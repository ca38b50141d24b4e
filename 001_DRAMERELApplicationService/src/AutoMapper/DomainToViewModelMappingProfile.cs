/*
 * Registers the AutoMapper maps that turn domain entities and query or report commands into the
 * view models the application services return. Most maps copy same-named members by convention.
 * The others flatten related entities into the screen model, set constant or derived values, or
 * ignore members that only the screen or a service fills. Some source types are handed whole to
 * converter classes through ConvertUsing, with the element maps filed under those converters'
 * headings registered beside them. Callers pick a map by the source and destination types they ask
 * for, so a source with two maps never mixes their rules.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.AutoMapper.ConvertUsing;
using DRAMEREL.ApplicationService.ViewModels.Agenda;
using DRAMEREL.ApplicationService.ViewModels.BackupArquivos;
using DRAMEREL.ApplicationService.ViewModels.Balanca;
using DRAMEREL.ApplicationService.ViewModels.Bancario;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cheques;
using DRAMEREL.ApplicationService.ViewModels.Clinica;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ControleBalanco;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.ControleCondicional;
using DRAMEREL.ApplicationService.ViewModels.ControleConta;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.ControleInventario;
using DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;
using DRAMEREL.ApplicationService.ViewModels.ControleOrcamento;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.MDFe;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.FidelidadeCliente;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.VendaLucratividade;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.ApplicationService.ViewModels.ValueObjects;
using DRAMEREL.ApplicationService.ViewModels.VencimentoCartao;
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Commands.ContadorCommands;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceConsultaCommand;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.ControleOrcamento.Commands.OrcamentoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Commands.OrdemServicoCommands;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.Core.ValueObjects;
using DRAMEREL.Domain.Dashboard.Commands;
using DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Pedido.Commands.AnaliseFidelidadeClienteCommands;
using DRAMEREL.Domain.Pedido.Commands.RelatorioCommands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Receitas.Commands.DesossaCommands;
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Spc.Entities;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.VencimentoCartao.Commands;

namespace DRAMEREL.ApplicationService.AutoMapper
{
    /// <summary>
    /// Maps from the entities, the read commands (…ViewCommand) and the report commands to the screen
    /// models. Lists and enumerables need only the element map.
    /// </summary>
    public class DomainToViewModelMappingProfile : Profile
    {
        /// <summary>
        /// Every CreateMap only records configuration, and AutoMapper builds the maps afterwards,
        /// so the order of these calls carries no meaning. Each MapFrom lambda is an expression
        /// tree, and an expression tree cannot omit an optional argument. That is why the
        /// SpcConsulta map passes null options explicitly, with the cast picking the
        /// JsonSerializerOptions overload. With those default options, the names in the stored
        /// reply must match the view models' property names, case included, unless attributes
        /// rename them. A reply that is not valid JSON makes the whole SpcConsulta mapping fail.
        /// </summary>
        public DomainToViewModelMappingProfile()
        {
            // Value objects
            CreateMap<CPFCNPJ, string>().ConvertUsing(c => c == null ? null : c.Documento);
            // Together with the lambda converter above, which yields the document text or null for
            // a missing value, this lets a CPFCNPJ member land either on a string member or on a
            // CpfCnpjViewModel member of the same name. The destination member's type decides
            // which map runs.
            CreateMap<CPFCNPJ, CpfCnpjViewModel>();
            CreateMap<ConfiguracaoServidorEmail, ServidorEmailViewModel>();

            // AdquirenteApplicationService
            CreateMap<Adquirente, AdquirenteViewModel>()
                .ConvertUsing<AdquirenteToAdquirenteViewModel>();
            // These element maps sit apart from the Adquirente map above because a ConvertUsing
            // converter builds the whole destination itself. No ForMember or convention rule
            // reaches AdquirenteViewModel, so any member it needs must be set inside the
            // converter.
            CreateMap<AdquirenteMeio, AdquirenteMeioViewModel>();
            CreateMap<CartaoBandeira, CartaoBandeiraViewModel>();

            // AdquirenteToAdquirenteViewModel
            CreateMap<AdquirenteBandeira, AdquirenteBandeiraViewModel>();
            // The brand, brand plan and plan maps are plain convention maps that AutoMapper finds
            // by type pair when one of these types is mapped. Deleting one fails only at the call
            // that needs it, not when the profile loads.
            CreateMap<AdquirenteBandeiraPlano, AdquirenteBandeiraPlanoViewModel>();
            CreateMap<AdquirentePlano, AdquirentePlanoViewModel>();

            // AnpApplicationService
            CreateMap<Anp, AnpViewModel>();

            // AtendimentoApplicationService
            CreateMap<Atendimento, AtendimentoViewModel>()
                .ForMember(d => d.UsuarioId, o => o.MapFrom(s => s.Lancamento.UsuarioId))
                .ForMember(d => d.EmpresaId, o => o.MapFrom(s => s.Lancamento.EmpresaId));
            // The attendance map just above takes UsuarioId and EmpresaId from the linked
            // Lancamento, not from the attendance itself. This consultation command is a flat
            // query row copied by name.
            CreateMap<ConsultaAtendimentoCommand, ConsultaAtendimentoViewModel>();
            CreateMap<AtendimentoAnexo, AtendimentoAnexoViewModel>();

            // BackupArquivoXmlApplicationService
            CreateMap<BackupArquivoXml, BackupArquivoXmlViewModel>();

            // BalancaApplicationService
            CreateMap<ProdutoBalancaCommand, BalancaItemViewModel>();

            // BalancoApplicationService
            CreateMap<Balanco, BalancoConferenciaViewModel>();

            // BancoApplicationService
            CreateMap<FinanceiroValorBanco, ExtratoContaViewModel>();

            // BuscaCepApplicationService
            CreateMap<Cidade, CidadeViewModel>();

            // CaixaApplicationService
            CreateMap<Caixa, CaixaViewModel>();
            // The cash-closing list of sold products reuses the sale item read command, and each
            // row is copied member by member.
            CreateMap<VendaItemViewCommand, CaixaFechamentoProdutoVendidoViewModel>();

            // ChequeApplicationService
            CreateMap<FinanceiroValorChequeViewCommand, ChequeConsultaViewModel>();
            // Cpf is flattened to the document text of the value object, so this report gets a
            // plain string rather than a CpfCnpjViewModel.
            CreateMap<FinanceiroValorCheque, ChequeInformeViewModel>()
                .ForMember(d => d.Cpf, o => o.MapFrom(s => s.Cpf.Documento));

            // ClienteApplicationService
            CreateMap<Cliente, ClienteViewModel>()
                .ConvertUsing<ClienteToClienteViewModel>();
            // Unlike Cliente, which goes through its converter, the customer report row is a plain
            // copy of the report command.
            CreateMap<RelatorioClienteCommand, RelatorioClienteViewModel>();
            // Pessoa has a second map, to DestinatarioViewModel, further down. The destination
            // type a caller requests decides which one runs, so this converter is not used when a
            // person becomes an invoice recipient.
            CreateMap<Pessoa, PessoaViewModel>()
                .ConvertUsing<PessoaToPessoaViewModel>();

            // ClienteIndicacaoMarketingApplicationService
            CreateMap<ClienteIndicacaoMarketing, ClienteIndicacaoMarketingViewModel>();

            // ClienteTipoApplicationService
            CreateMap<ClienteTipo, ClienteTipoViewModel>();

            // ClienteToClienteViewModel
            CreateMap<ClienteAutorizado, AutorizadoViewModel>();
            // Authorized persons and commercial references are mapped by convention whenever the
            // mapper is asked for these types, whether the request comes from a converter or from
            // a service.
            CreateMap<ReferenciaComercial, ReferenciaComercialViewModel>();

            // ComandaApplicationService
            CreateMap<ImpressoraComanda, ImpressoraComandaViewModel>();
            CreateMap<ImpressoraComandaGrupo, ImpressoraComandaGrupoViewModel>();

            // CompraApplicationService
            CreateMap<CompraConsultaViewCommand, CompraConsultaViewModel>();
            CreateMap<CompraItemVinculadoCommand, CompraItemVinculadoViewModel>();
            // ProdutoVisualizaViewModel is also the destination of the FiscalProduto map further
            // down, which fills only what an invoice line has. Here the whole model is copied by
            // name from the product view command.
            CreateMap<ProdutoVisualizaViewCommand, ProdutoVisualizaViewModel>();

            // CompromissoApplicationService
            CreateMap<Compromisso, CompromissoViewModel>();

            // CompromissoRecursoApplicationService
            CreateMap<CompromissoRecurso, CompromissoRecursoViewModel>();

            // CompromissoTipoApplicationService
            CreateMap<CompromissoTipo, CompromissoTipoViewModel>();

            // CondicionalApplicationService
            CreateMap<CondicionalItem, CondicionalItemViewModel>()
                .ForMember(d => d.CodigoBarra, o => o.MapFrom(s => s.Produto.CodigoBarra))
                .ForMember(d => d.NomeProduto, o => o.MapFrom(s => s.Produto.NomeProduto))
                .ForMember(d => d.Preco, o => o.MapFrom(s => s.Produto.ProdutoTabelaPrecos.Where(x => x.TabelaPrecoId == TabelaPreco.Factory.Vista.Id).Select(x => x.PrecoVenda).FirstOrDefault()));
            // CondicionalSaldo fills the same CondicionalItemViewModel as CondicionalItem, with
            // the same three rules, so item and balance lists render alike; a rule changed in one
            // needs the twin change in the other. Preco is the PrecoVenda of the product's price
            // row whose TabelaPrecoId equals TabelaPreco.Factory.Vista.Id. For example, with a row
            // for that table at 12.90 and one for another table at 11.50, Preco is 12.90. With no
            // row for that table, FirstOrDefault yields the default of PrecoVenda's type. The
            // source needs its Produto and that product's price rows.
            CreateMap<CondicionalSaldo, CondicionalItemViewModel>()
                .ForMember(d => d.CodigoBarra, o => o.MapFrom(s => s.Produto.CodigoBarra))
                .ForMember(d => d.NomeProduto, o => o.MapFrom(s => s.Produto.NomeProduto))
                .ForMember(d => d.Preco, o => o.MapFrom(s => s.Produto.ProdutoTabelaPrecos.Where(x => x.TabelaPrecoId == TabelaPreco.Factory.Vista.Id).Select(x => x.PrecoVenda).FirstOrDefault()));

            // ConfiguracaoEnvioArquivosContadorApplicationService
            CreateMap<ConfiguracaoEnvioArquivosContador, ConfiguracaoEnvioArquivosContadorViewModel>();

            // ContaBancoApplicationService
            CreateMap<ContaBanco, ContaBancoProcuraViewModel>();
            // ContaBanco has two destinations, the search list and the full form model. Both are
            // convention maps, so each takes only the members its own view model declares.
            CreateMap<ContaBanco, ContaBancoViewModel>();
            CreateMap<ContaBancoTabela, ContaBancoTabelaViewModel>();
            CreateMap<ContaBancoCarteira, ContaBancoCarteiraViewModel>();

            // ContaContabilApplicationService
            CreateMap<ContaContabil, ContaContabilViewModel>();

            // ContadorApplicationService
            CreateMap<ContadorBuscarCommand, ContadorBuscarViewModel>();
            // Contador is built by its converter, while the search command above is a flat copy.
            CreateMap<Contador, ContadorViewModel>()
                .ConvertUsing<ContadorToContadorViewModel>();

            // ContadorToContadorViewModel
            CreateMap<ContadorEmpresa, ContadorEmpresaViewModel>();

            // ContaGrupoApplicationService
            CreateMap<ContaGrupo, ContaGrupoViewModel>();

            // DashboardApplicationService
            CreateMap<DadosVendaViewCommand, DadosVendaViewModel>();
            // The dashboard sales, payment-form and totals commands are query results copied by
            // name into their view models.
            CreateMap<FormasPagamentoViewCommand, FormasPagamentoViewModel>();
            CreateMap<TotalVendasViewCommand, TotalVendasViewModel>();

            // DesossaApplicationService
            CreateMap<DesossaPeca, DesossaPecaViewModel>();
            // An ignored member is left as DesossaViewModel's constructor or initialisers set it,
            // so the mapper never writes Cortes.
            CreateMap<Desossa, DesossaViewModel>()
                // The stored deboning keeps its cuts only in the stock movement.
                .ForMember(d => d.Cortes, o => o.Ignore());
            CreateMap<DesossaConsultaViewCommand, DesossaConsultaViewModel>();
            // With Peso ignored, a cut mapped from storage starts at whatever
            // DesossaPecaCorteViewModel initialises it to.
            CreateMap<DesossaPecaCorte, DesossaPecaCorteViewModel>()
                // Weighed only when a piece is deboned.
                .ForMember(d => d.Peso, o => o.Ignore());

            // EmpresaApplicationService
            CreateMap<Empresa, EmpresaViewModel>();
            // The configuration screen is built from the company record. EmpresaId is taken from
            // the entity's Id because the names differ and convention would leave it unset.
            CreateMap<Empresa, ConfiguracaoViewModel>()
                .ForMember(d => d.EmpresaId, o => o.MapFrom(s => s.Id));

            // EstacaoApplicationService
            CreateMap<Estacao, EstacaoViewModel>();
            CreateMap<EstacaoCertificadoEmpresa, EstacaoCertificadoEmpresaViewModel>();

            // FinanceiroApplicationService
            CreateMap<FinanceiroValor, FinanceiroValorViewModel>()
                .ForMember(d => d.FinanceiroValorId, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.DataLancamento, o => o.MapFrom(s => s.Financeiro.DataLancamento))
                .ForMember(d => d.EmpresaId, o => o.MapFrom(s => s.Financeiro.EmpresaId))
                .ForMember(d => d.PessoaId, o => o.MapFrom(s => s.Financeiro.PessoaId))
                .ForMember(d => d.Historico, o => o.MapFrom(s => s.Financeiro.Historico))
                .ForMember(d => d.Documento, o => o.MapFrom(s => s.Financeiro.Documento))
                // The sign of the stored value tells debit from credit, as in the agenda query.
                .ForMember(d => d.TipoOperacao, o => o.MapFrom(s => s.Valor < 0 ? "D" : "C"))
                .ForMember(d => d.NumeroNota, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.NumeroNota))
                .ForMember(d => d.Serie, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.Serie))
                .ForMember(d => d.Subserie, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.Subserie))
                .ForMember(d => d.ChaveAcesso, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.ChaveAcesso))
                .ForMember(d => d.CidadeId, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.CidadeId))
                .ForMember(d => d.TotalIcms, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.TotalIcms))
                .ForMember(d => d.TotalPis, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.TotalPis))
                .ForMember(d => d.TotalCofins, o => o.MapFrom(s => s.Financeiro.FinanceiroSerie.TotalCofins))
                // Entered only when a posting is made: no stored value holds them.
                .ForMember(d => d.Cfop, o => o.Ignore())
                .ForMember(d => d.Parcelas, o => o.Ignore())
                .ForMember(d => d.Vencimentos, o => o.Ignore());
            // In the FinanceiroValor map above, the sign of Valor alone picks TipoOperacao. A
            // value of -50 gives "D", while 0 and 120 both give "C", so a zero posting counts as
            // credit. This agenda row, by contrast, is copied by name, and only its Marca is left
            // to the screen.
            CreateMap<AgendaContaViewCommand, AgendaConsultaViewModel>()
                // Selection mark of the screen.
                .ForMember(d => d.Marca, o => o.Ignore());
            CreateMap<ContaRecebidaViewCommand, ContaRecebidaViewModel>();
            // The group and operation query rows are copied by name, with no member left out.
            CreateMap<FinanceiroValorGrupoViewCommand, FinanceiroValorGrupoViewModel>();
            CreateMap<FinanceiroValorOperacaoViewCommand, FinanceiroValorOperacaoViewModel>();
            CreateMap<HistoricoValoresDoClienteViewCommand, HistoricoValoresDoClienteViewModel>()
                // Selection mark of the screen.
                .ForMember(d => d.Marca, o => o.Ignore());
            CreateMap<PagamentoContaEspecieCommand, PagamentoContaEspecieViewModel>();
            CreateMap<VencimentoCartaoViewCommand, VencimentoCartaoViewModel>()
                // Selection mark of the screen; the commission is worked out by the service from the acquirer plan.
                .ForMember(d => d.Selecionado, o => o.Ignore())
                .ForMember(d => d.ValorComissao, o => o.Ignore());

            // FiscalApplicationService
            CreateMap<IBPTax, IBPTaxViewModel>()
                .ForMember(d => d.Detalhes, o => o.MapFrom(s => s.IBPTaxNcms));
            CreateMap<FiscalConsultaCommand, FiscalConsultaViewModel>()
                // Selection marks of the screen.
                .ForMember(d => d.Selecao, o => o.Ignore())
                .ForMember(d => d.Marca, o => o.Ignore());
            CreateMap<ProdutoVendidoTributoViewCommand, ProdutoVendidoTributoViewModel>();
            // An invoice line can be shown in the product view screen. Descricao feeds
            // NomeProduto, the other shared members copy by name, and the ignored ones keep the
            // view model's starting values.
            CreateMap<FiscalProduto, ProdutoVisualizaViewModel>()
                .ForMember(d => d.NomeProduto, o => o.MapFrom(s => s.Descricao))
                // An invoice line has no pump reading, seller, note, stock factor or cost.
                .ForMember(d => d.DataAbastecimento, o => o.Ignore())
                .ForMember(d => d.NomeFuncionario, o => o.Ignore())
                .ForMember(d => d.Observacao, o => o.Ignore())
                .ForMember(d => d.FatorEstoqueUnitario, o => o.Ignore())
                .ForMember(d => d.PrecoCusto, o => o.Ignore());
            // This element map turns each IBPTaxNcms entry into a detail row when the IBPTax map
            // above fills Detalhes.
            CreateMap<IBPTaxNcm, IBPTaxNcmViewModel>();
            // Fiscal is reshaped rather than copied. FiscalNatureza and Pessoa go through
            // whichever maps match the declared types of Natureza and Destinatario, ReferenciasNFe
            // is cut down to its access keys, and FiscalPedidos to the sale ids. Transporte is a
            // new object holding only ModalidadeFrete, and every other transport member keeps the
            // value FiscalTransporteViewModel starts with.
            CreateMap<Fiscal, FiscalViewModel>()
                .ForMember(d => d.Natureza, o => o.MapFrom(s => s.FiscalNatureza))
                .ForMember(d => d.Destinatario, o => o.MapFrom(s => s.Pessoa))
                .ForMember(d => d.ReferenciaNFe, o => o.MapFrom(s => s.ReferenciasNFe.Select(x => x.ChaveAcesso)))
                .ForMember(d => d.VendasId, o => o.MapFrom(s => s.FiscalPedidos.Select(x => x.VendaId)))
                // Only the freight mode is on the note itself: the services copy the carrier, the vehicle and
                // the volumes into the parts this model starts with.
                .ForMember(d => d.Transporte, o => o.MapFrom(s => new FiscalTransporteViewModel { ModalidadeFrete = s.ModalidadeFrete }))
                // A stored note keeps no delivery address of its own.
                .ForMember(d => d.Entrega, o => o.Ignore());
            // IncludeBase makes this map inherit every rule of the Fiscal to FiscalViewModel map
            // above, so only the members specific to DanfeViewModel are declared here. The five
            // authorization fields each call FiscalChavesAcesso.FirstOrDefault(), so they describe
            // whichever record the collection yields first. A note with several key records
            // therefore shows that one record's key, protocol, batch, date and digest together. A
            // FiscalViewModel already in memory reaches DanfeViewModel through the separate map
            // further down, which copies by name and leaves these fields unset.
            CreateMap<Fiscal, DanfeViewModel>()
                .IncludeBase<Fiscal, FiscalViewModel>()
                // The authorization of the note is its first access key record.
                .ForMember(d => d.ChaveAcesso, o => o.MapFrom(s => s.FiscalChavesAcesso.FirstOrDefault().ChaveAcesso))
                .ForMember(d => d.Protocolo, o => o.MapFrom(s => s.FiscalChavesAcesso.FirstOrDefault().Protocolo))
                .ForMember(d => d.LoteProtocolo, o => o.MapFrom(s => s.FiscalChavesAcesso.FirstOrDefault().LoteProtocolo))
                .ForMember(d => d.DataAutorizacao, o => o.MapFrom(s => s.FiscalChavesAcesso.FirstOrDefault().DataAutorizacao))
                .ForMember(d => d.DigestValue, o => o.MapFrom(s => s.FiscalChavesAcesso.FirstOrDefault().DigestValue))
                // The XML is kept in the backup table and the URLs in it; the non-fiscal note is printing text.
                .ForMember(d => d.Xml, o => o.Ignore())
                .ForMember(d => d.UrlDanfe, o => o.Ignore())
                .ForMember(d => d.UrlQrCode, o => o.Ignore())
                .ForMember(d => d.ObservacaoNaoFiscal, o => o.Ignore());
            // The city fields are flattened: NomeCidade, CodigoIbge and Uf are read from the
            // person's Cidade, so the Pessoa needs its Cidade for them to be filled. PessoaId
            // comes from Id because the names differ.
            CreateMap<Pessoa, DestinatarioViewModel>()
                .ForMember(d => d.PessoaId, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.NomeCidade, o => o.MapFrom(s => s.Cidade.NomeCidade))
                .ForMember(d => d.CodigoIbge, o => o.MapFrom(s => s.Cidade.CodigoIbge))
                .ForMember(d => d.Uf, o => o.MapFrom(s => s.Cidade.UF))
                // A person keeps no country, so the recipient keeps its own (Brazil), and has one address.
                .ForMember(d => d.CodigoPais, o => o.Ignore())
                .ForMember(d => d.NomePais, o => o.Ignore())
                .ForMember(d => d.Principal, o => o.Ignore());
            // FiscalProdutoViewModel is built through its constructor. AutoMapper fills each
            // constructor parameter from the same-named source member unless ForCtorParam
            // overrides it, and these strings must match the constructor's parameter names. Here
            // cstIcms and cfop start empty, frete, baseIcmsIss and aliquotaFCP start at zero, and
            // the three others come from source members whose names differ. After construction
            // AutoMapper still maps settable members by name, which is why the members the command
            // has no value for are ignored.
            CreateMap<FiscalProdutoViewCommand, FiscalProdutoViewModel>()
                // A sold item has no CST, CFOP, freight, ICMS base or FCP of its own: the empty values let
                // the item work them out from the nature of the note.
                .ForCtorParam("cstIcms", o => o.MapFrom(s => ""))
                .ForCtorParam("cfop", o => o.MapFrom(s => ""))
                .ForCtorParam("frete", o => o.MapFrom(s => 0m))
                .ForCtorParam("baseIcmsIss", o => o.MapFrom(s => 0m))
                .ForCtorParam("aliquotaFCP", o => o.MapFrom(s => 0m))
                .ForCtorParam("reducaoIcms", o => o.MapFrom(s => s.ReducaoBaseCalculoIcms))
                .ForCtorParam("aliquotaIcmsDiferencial", o => o.MapFrom(s => s.AliquotaIcmsDiferimento))
                .ForCtorParam("totalIcmsDiferencial", o => o.MapFrom(s => s.TotalIcmsDiferimento))
                // Worked out by the item or filled by the service; no sold item carries them.
                .ForMember(d => d.BaseCalculoIpi, o => o.Ignore())
                .ForMember(d => d.BasePisCofins, o => o.Ignore())
                .ForMember(d => d.AliquotaPis, o => o.Ignore())
                .ForMember(d => d.AliquotaCofins, o => o.Ignore())
                .ForMember(d => d.BaseII, o => o.Ignore())
                .ForMember(d => d.AliquotaII, o => o.Ignore())
                .ForMember(d => d.TotalII, o => o.Ignore())
                .ForMember(d => d.BaseIcmsSt, o => o.Ignore())
                .ForMember(d => d.AliquotaIcmsSt, o => o.Ignore())
                .ForMember(d => d.TotalIcmsSt, o => o.Ignore())
                .ForMember(d => d.TotalFCP, o => o.Ignore())
                .ForMember(d => d.AliquotaFCPST, o => o.Ignore())
                .ForMember(d => d.AliquotaUFDestino, o => o.Ignore())
                .ForMember(d => d.AliquotaIcmsAproveitado, o => o.Ignore())
                .ForMember(d => d.CreditoIcmsAproveitado, o => o.Ignore())
                .ForMember(d => d.Lote, o => o.Ignore())
                .ForMember(d => d.DataValidade, o => o.Ignore())
                .ForMember(d => d.DataFabricacao, o => o.Ignore())
                .ForMember(d => d.CodigoProdutoFornecedor, o => o.Ignore());
            // A stored line brings its own values. A line saved with CstIcms null gets "" and so
            // takes the same path as a new sold item, and BaseCalculoIcms becomes baseIcmsIss.
            // Ignoring ReducaoBaseCalculoIcms keeps the pass by name that follows construction
            // from setting that member again after the constructor received zero.
            CreateMap<FiscalProduto, FiscalProdutoViewModel>()
                // A line stored without a CST works it out again, as a new one does.
                .ForCtorParam("cstIcms", o => o.MapFrom(s => s.CstIcms ?? ""))
                .ForCtorParam("baseIcmsIss", o => o.MapFrom(s => s.BaseCalculoIcms))
                // The stored base is already reduced and the ANP description is read by the service.
                .ForCtorParam("reducaoIcms", o => o.MapFrom(s => 0m))
                .ForCtorParam("descricaoAnp", o => o.MapFrom(s => (string)null))
                .ForMember(d => d.ReducaoBaseCalculoIcms, o => o.Ignore())
                // Not stored on the line.
                .ForMember(d => d.AliquotaFCPST, o => o.Ignore())
                .ForMember(d => d.AliquotaUFDestino, o => o.Ignore())
                .ForMember(d => d.CodigoProdutoFornecedor, o => o.Ignore());
            // PagamentoCartao is filled from FiscalPagamentoCartao through the card map that
            // follows.
            CreateMap<FiscalPagamento, FiscalPagamentoViewModel>()
                .ForMember(d => d.PagamentoCartao, o => o.MapFrom(s => s.FiscalPagamentoCartao));
            // CnpjAdquirente walks Adquirente, Fornecedor, Pessoa and CpfCnpj down to Documento.
            // The card line needs that whole chain present for the acquirer's document to appear.
            CreateMap<FiscalPagamentoCartao, FiscalPagamentoCartaoViewModel>()
                .ForMember(d => d.CnpjAdquirente, o => o.MapFrom(s => s.Adquirente.Fornecedor.Pessoa.CpfCnpj.Documento))
                // The stored card line keeps no brand.
                .ForMember(d => d.BandeiraCartao, o => o.Ignore());

            // FiscalNaturezaApplicationService
            CreateMap<FiscalNatureza, FiscalNaturezaViewModel>();
            CreateMap<FiscalNaturezaProcuraCommand, FiscalNaturezaProcuraViewModel>();

            // FornecedorConfidencialApplicationService
            CreateMap<FornecedorConfidencial, FornecedorConfidencialViewModel>();

            // FornecedorTipoApplicationService
            CreateMap<FornecedorTipo, FornecedorTipoViewModel>();

            // FuncionarioTipoApplicationService
            CreateMap<FuncionarioTipo, FuncionarioTipoViewModel>();

            // InventarioApplicationService
            CreateMap<Inventario, InventarioViewModel>();
            // Code, name and unit are read from the counted Produto rather than from the inventory
            // line, so the line needs its Produto present when it is mapped.
            CreateMap<InventarioProduto, InventarioProdutoViewModel>()
                .ForMember(d => d.CodigoBarra, o => o.MapFrom(s => s.Produto.CodigoBarra))
                .ForMember(d => d.NomeProduto, o => o.MapFrom(s => s.Produto.NomeProduto))
                .ForMember(d => d.UnidadeId, o => o.MapFrom(s => s.Produto.UnidadeId));

            // LayoutRelatorioApplicationService
            CreateMap<LayoutRelatorio, LayoutRelatorioViewModel>();

            // LeituraXml
            CreateMap<Fornecedor, FornecedorViewModel>()
                .ConvertUsing<FornecedorToFornecedorViewModel>();
            // Produto has a second converter, to ManutencaoProdutoItemViewModel, at the end of the
            // profile. The requested destination type decides which one runs.
            CreateMap<Produto, ProdutoViewModel>()
                .ConvertUsing<ProdutoToProdutoViewModel>();

            // ManifestacaoApplicationService
            CreateMap<ManifestacaoViewCommand, ManifestacaoViewModel>()
                // Selection mark of the screen.
                .ForMember(d => d.Marca, o => o.Ignore());

            // ManipulacaoNFe, ManipulacaoSat, ManupulacaoNFSe
            CreateMap<FiscalViewModel, DanfeViewModel>()
                // Filled from the authorization the emitter gets back.
                .ForMember(d => d.ChaveAcesso, o => o.Ignore())
                .ForMember(d => d.Protocolo, o => o.Ignore())
                .ForMember(d => d.LoteProtocolo, o => o.Ignore())
                .ForMember(d => d.DataAutorizacao, o => o.Ignore())
                .ForMember(d => d.DigestValue, o => o.Ignore())
                .ForMember(d => d.Xml, o => o.Ignore())
                .ForMember(d => d.UrlDanfe, o => o.Ignore())
                .ForMember(d => d.UrlQrCode, o => o.Ignore())
                .ForMember(d => d.ObservacaoNaoFiscal, o => o.Ignore());

            // MarketPlaceApplicationService
            CreateMap<MarketPlace, MarketPlaceViewModel>();
            CreateMap<VendaMarketPlaceConsultaCommand, VendaMarketPlaceConsultaViewModel>();

            // MotoboyApplicationService
            CreateMap<Motoboy, MotoboyViewModel>();

            // MovimentacaoEstoqueApplicationService
            CreateMap<MovimentacaoConsultaCommand, MovimentacaoConsultaViewModel>();
            // Quantidade, Preco and Total are all derived from the stock row. For example, Estoque
            // 3 with PrecoCusto 2.50 gives Quantidade 3, Preco 2.50 and Total 7.50. A negative
            // stock gives a negative total by the same product.
            CreateMap<ProdutoEstoque, MovimentacaoEstoqueProdutoViewModel>()
                .ForMember(d => d.CodigoBarra, o => o.MapFrom(s => s.Produto.CodigoBarra))
                .ForMember(d => d.NomeProduto, o => o.MapFrom(s => s.Produto.NomeProduto))
                // The stock on hand, valued at the product's cost.
                .ForMember(d => d.Quantidade, o => o.MapFrom(s => s.Estoque))
                .ForMember(d => d.Preco, o => o.MapFrom(s => s.PrecoCusto))
                .ForMember(d => d.Total, o => o.MapFrom(s => s.Estoque * s.PrecoCusto));

            // MovimentacaoEstoqueGrupoApplicationService
            CreateMap<MovimentacaoEstoqueGrupo, MovimentacaoEstoqueGrupoViewModel>();

            // ObjetoApplicationService
            CreateMap<Objeto, ObjetoViewModel>();

            // ObjetoValorApplicationService
            CreateMap<ObjetoValor, ObjetoValorViewModel>();

            // OrcamentoApplicationService
            CreateMap<OrcamentoConsultaCommand, OrcamentoConsultaViewModel>();

            // OrdemServicoApplicationService
            CreateMap<OrdemServicoConsultaCommand, OrdemServicoConsultaViewModel>();

            // OrdemServicoStatusApplicationService
            CreateMap<OrdemServicoStatus, OrdemServicoStatusViewModel>();

            // PacienteApplicationService
            CreateMap<Paciente, PacienteViewModel>();

            // PacienteTipoApplicationService
            CreateMap<PacienteTipo, PacienteTipoViewModel>();

            // PessoaApplicationService
            CreateMap<PessoaBuscarViewCommand, PessoaBuscarViewModel>();

            // PlanoVendaApplicationService
            CreateMap<PlanoVenda, PlanoVendaViewModel>();
            // Plan instalments have their own element map, used wherever a PlanoVendaParcela or a
            // list of them is mapped.
            CreateMap<PlanoVendaParcela, PlanoVendaParcelaViewModel>();

            // ProdutoAdicionalApplicationService
            CreateMap<ProdutoAdicional, ProdutoAdicionalViewModel>();

            // ProdutoFamiliaApplicationService
            CreateMap<ProdutoFamilia, ProdutoFamiliaViewModel>();

            // ProdutoGrupoApplicationService
            CreateMap<ProdutoGrupo, ProdutoGrupoViewModel>();

            // ProdutoInformacaoExtraApplicationService
            CreateMap<ProdutoInformacaoExtra, ProdutoInformacaoExtraViewModel>();

            // ProdutoInformacaoNutricionalApplicationService
            CreateMap<ProdutoInformacaoNutricional, ProdutoInformacaoNutricionalViewModel>()
                .ForMember(d => d.ImprimirLactoseGalactose, o => o.MapFrom(s => s.ImprimeLactoseGalactose));

            // ProdutoMarcaApplicationService
            CreateMap<ProdutoMarca, ProdutoMarcaViewModel>();

            // ProdutoModeloApplicationService
            CreateMap<ProdutoModelo, ProdutoModeloViewModel>()
                .ForMember(d => d.NomeCategoria, o => o.MapFrom(s => s.NomeModelo));

            // ProdutoNcmApplicationService
            CreateMap<ProdutoNcm, ProdutoNcmViewModel>();

            // ProdutoSubgrupoApplicationService
            CreateMap<ProdutoSubgrupo, ProdutoSubgrupoViewModel>();

            // RacaApplicationService
            CreateMap<Raca, RacaViewModel>();

            // ReceitaApplicationService
            CreateMap<ProducaoConsultaCommand, ProducaoConsultaViewModel>();
            // Receita has two destinations, the search list and the full form. The caller's
            // requested type picks one, and each copies only the members its own view model
            // declares.
            CreateMap<Receita, ReceitaProcuraViewModel>();
            CreateMap<Receita, ReceitaViewModel>();
            CreateMap<ReceitaIngrediente, ReceitaIngredienteViewModel>();

            // RelatorioProdutoVendidoApplicationService
            CreateMap<RelatorioProdutoVendidoCommand, RelatorioProdutoVendidoViewModel>();

            // RelatorioResumoVendaApplicationService
            CreateMap<ResumoValoresVendaCommand, ResumoVendaViewModel>();

            // RelatorioVendaEntregaProdutoApplicationService
            CreateMap<RelatorioEntregaProdutoCommand, RelatorioEntregaProdutoViewModel>();

            // TabelaPrecoApplicationService
            CreateMap<TabelaPreco, TabelaPrecoViewModel>()
                // Only read when a table is created as a copy of another.
                .ForMember(d => d.TabelaPrecoIdCopia, o => o.Ignore());

            // TipoCustoBaseApplicationService
            CreateMap<TipoCustoBase, TipoCustoBaseViewModel>()
                // The screen's choice for the next change of value; not stored.
                .ForMember(d => d.ManterPrecoVenda, o => o.Ignore());

            // UnidadeApplicationService
            CreateMap<Unidade, UnidadeViewModel>();

            // UsuarioApplicationService
            CreateMap<Usuario, UsuarioViewModel>()
                .ConvertUsing<UsuarioToUsuarioViewModel>();

            // VendaApplicationService
            CreateMap<RelatorioVendaViewCommand, RelatorioVendaViewModel>();
            // The delivery, optical prescription and vehicle records of a sale are mapped by
            // convention, each when its type pair is requested.
            CreateMap<VendaEntrega, VendaEntregaViewModel>();
            CreateMap<VendaReceitaOptica, VendaReceitaOpticaViewModel>();
            CreateMap<VendaVeiculo, VendaVeiculoViewModel>();
            // The ignored members keep VendaViewModel's starting values. A mapped sale therefore
            // carries no Produtos, Pagamentos or marketplace data from the mapper, and
            // ProcessarEstoque is not read from storage. The service must set those before relying
            // on them.
            CreateMap<Venda, VendaViewModel>()
                // Not stored on the sale: a stored sale is no longer a pre-sale, its quote is gone, and the
                // service fills the marketplace fields, the items and the payments itself.
                .ForMember(d => d.Prevenda, o => o.Ignore())
                .ForMember(d => d.OrcamentoId, o => o.Ignore())
                .ForMember(d => d.MarketPlaceId, o => o.Ignore())
                .ForMember(d => d.NumeroNotaMarketPlace, o => o.Ignore())
                .ForMember(d => d.FreteMarketPlace, o => o.Ignore())
                .ForMember(d => d.ProcessarEstoque, o => o.Ignore())
                .ForMember(d => d.Produtos, o => o.Ignore())
                .ForMember(d => d.Pagamentos, o => o.Ignore());
            CreateMap<VendaObservacao, VendaObservacaoViewModel>();

            // VendaFidelidadeClienteApplicationService
            CreateMap<AnaliseHistoricoClienteCommand, AnaliseClienteHistoricoResumoViewModel>();
            CreateMap<FidelidadeClienteMesCommand, FidelidadeClienteMesViewModel>();

            // VendaLucratividadeApplicationService
            CreateMap<VendaItemLucratividadeViewCommand, VendaItemLucratividadeViewModel>();

            // SpcApplicationService: the stored reply is the bureau's JSON, read with the System.Text.Json names of its view models
            CreateMap<SpcConsulta, SpcConsultaViewModel>()
                .ForMember(d => d.Retorno, o => o.MapFrom(s => System.Text.Json.JsonSerializer.Deserialize<SpcConsultaRetornoViewModel>(s.RetornoConsulta, (System.Text.Json.JsonSerializerOptions)null)));

            // Hand-written converters (AutoMapper/ConvertUsing)
            CreateMap<Funcionario, FuncionarioViewModel>()
                .ConvertUsing<FuncionarioToFuncionarioViewModel>();
            // Funcionario and Medico, like the other ConvertUsing pairs, are built entirely by
            // their converter classes. Adding a member to these view models means changing the
            // converter, because convention mapping and AutoMapper's configuration validation do
            // not reach these maps.
            CreateMap<Medico, MedicoViewModel>()
                .ConvertUsing<MedicoToMedicoViewModel>();
            // This is the second Produto converter. Asking the mapper for
            // ManutencaoProdutoItemViewModel selects it, while ProdutoViewModel requests go to
            // ProdutoToProdutoViewModel above.
            CreateMap<Produto, ManutencaoProdutoItemViewModel>()
                .ConvertUsing<ProdutoToManutencaoProdutoViewModel>();
        }
    }
}
