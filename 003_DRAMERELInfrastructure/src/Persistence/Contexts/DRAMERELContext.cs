/*
 * Maps the application's domain entities to a PostgreSQL database through Entity Framework Core
 * and the Npgsql provider. Each new context configures itself. OnConfiguring reads the encrypted
 * text of Conecta.include from the folder of the executable's config file, decrypts it with the
 * shared AES helper and passes the result to UseNpgsql. ConfigureConventions leaves column
 * nullability to the mapping classes. OnModelCreating applies one mapping class per listed entity,
 * then sets every DateTime and DateTime? property to timestamp without time zone. Callers query
 * through the DbSet properties, and Connection hands out the same database connection for raw
 * ADO.NET work.
 */
using FluentValidation.Results;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Npgsql.EntityFrameworkCore.PostgreSQL;
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleCotacao.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.ControleOrdemServico.Entities;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Domain.GestorTributario.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Manifesto.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.Spc.Entities;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Infrastructure.Persistence.Mapping.ControleBalanco;
using DRAMEREL.Infrastructure.Persistence.Mapping.Movimentacao;
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using DefinicaoAcessoEntity = DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Contexts
{
    /// <summary>
    /// There is only a parameterless constructor and no DbContextOptions parameter, so callers
    /// create the context with new and every provider setting comes from OnConfiguring. A caller
    /// cannot pass in a different connection string or provider without changing this class.
    /// Instances follow the usual DbContext rules: use one per unit of work, do not share one
    /// between threads, and dispose it when done so its connection is released.
    /// </summary>
    public class DRAMERELContext : DbContext
    {
        /// <summary>
        /// Subscribes the tracking handler as the context is built, before any query, Add or Attach
        /// can run, so every entity tracked during this context's life passes through
        /// ChangeTracker_Tracked.
        /// </summary>
        public DRAMERELContext()
        {
            // The event source and the handler both belong to this instance, so the subscription
            // ends with the context and needs no matching unsubscribe. Reading ChangeTracker here
            // also makes EF Core build the context's internal services, which is the point where
            // OnConfiguring is called.
            this.ChangeTracker.Tracked += ChangeTracker_Tracked;
        }

        /// <summary>
        /// EF Core calls this once per context instance, when the internal services are first
        /// built, and the constructor's use of ChangeTracker is such a first use. So every new
        /// context reads and decrypts the connection file again. A missing file or a failed
        /// decryption throws out of the constructor itself, not out of a later query.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The decrypted text is used as the whole Npgsql connection string. A wrong host,
            // database or password is not detected here; it fails when a command first opens the
            // connection.
            optionsBuilder.UseNpgsql(ConnectionStringConfig());
            optionsBuilder.EnableSensitiveDataLogging();
            base.OnConfiguring(optionsBuilder);
        }

        /// <summary>
        /// The mappings were written for EF Core 3.1, where a reference-type property is optional
        /// unless its mapping says IsRequired; the nullable-reference convention of later versions
        /// would make every string without "?" required.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // With nullable reference types enabled, this convention would mark every string
            // property declared without "?" as NOT NULL. Rows that legitimately hold null in such
            // columns would then be rejected on insert or update.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.NonNullableReferencePropertyConvention));
            // The navigation convention would likewise make a relationship required whenever the
            // navigation to the principal is a non-nullable reference. That would change
            // foreign-key nullability and the default delete behaviour, so removing it leaves
            // those decisions to the mapping classes.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.NonNullableNavigationConvention));
        }

        /// <summary>
        /// EF Core assigns each DbSet property when the context is created, so none of them starts
        /// out null. The table and columns a set reads and writes come from its mapping class in
        /// OnModelCreating, not from the property name.
        /// </summary>
        public DbSet<Anp> Anp { get; set; }

        public DbSet<Compromisso> Compromissos { get; set; }

        public DbSet<CompromissoTipo> CompromissoTipos { get; set; }

        /// <summary>
        /// The setter is internal, so code outside this assembly can read and query the set but
        /// cannot replace it. The same holds for the other sets declared with internal set.
        /// </summary>
        public DbSet<CompromissoRecurso> CompromissosRecursos { get; internal set; }

        public DbSet<Caixa> Caixas { get; set; }

        public DbSet<CaixaAbertura> CaixaAberturas { get; set; }

        public DbSet<CaixaFinanceiro> CaixaFinanceiros { get; set; }

        public DbSet<CaixaFechamento> CaixaFechamentos { get; set; }

        public DbSet<Motoboy> Motoboys { get; set; }

        public DbSet<Adquirente> Adquirentes { get; set; }

        public DbSet<AdquirentePlano> AdquirentesPlanos { get; set; }

        public DbSet<AdquirenteMeio> AdquirentesMeios { get; set; }

        public DbSet<AdquirenteBandeira> AdquirentesBandeiras { get; set; }

        public DbSet<AdquirenteBandeiraPlano> AdquirentesBandeirasPlanos { get; set; }

        public DbSet<CartaoBandeira> CartaoBandeiras { get; set; }

        public DbSet<Financeiro> Financeiros { get; set; }

        public DbSet<FinanceiroSerie> FinanceiroSeries { get; set; }

        public DbSet<FinanceiroValor> FinanceiroValores { get; set; }

        public DbSet<FinanceiroValorProrrogacao> FinanceiroValoresProrrogacoes { get; set; }

        public DbSet<FinanceiroValorAlteracao> FinanceiroValorAlteracoes { get; set; }

        public DbSet<FinanceiroValorCartao> FinanceiroValorCartoes { get; set; }

        public DbSet<FinanceiroValorCheque> FinanceiroValorCheques { get; set; }

        public DbSet<FinanceiroValorChequeTransferencia> FinanceiroValorChequeTransferencias { get; set; }

        public DbSet<FinanceiroValorDuplicata> FinanceiroValorDuplicatas { get; set; }

        public DbSet<FinanceiroValorJuro> FinanceiroValorJuros { get; set; }

        public DbSet<FinanceiroValorHistorico> FinanceiroValorHistorico { get; set; }

        public DbSet<FinanceiroValorFluxo> FinanceiroValorFluxos { get; set; }

        public DbSet<FinanceiroValorObservacao> FinanceiroValorObservacao { get; set; }

        public DbSet<FinanceiroValorBanco> FinanceiroValorBancos { get; set; }

        public DbSet<FinanceiroValorBoleto> FinanceiroValorBoletos { get; set; }

        public DbSet<FinanceiroRenegociacao> FinanceiroRenegociacoes { get; set; }

        public DbSet<FinanceiroValorRenegociado> FinanceiroValorRenegociados { get; set; }

        public DbSet<Atendimento> Atendimentos { get; set; }

        public DbSet<AtendimentoAnexo> AtendimentoAnexos { get; set; }

        public DbSet<Paciente> Pacientes { get; set; }

        public DbSet<PacienteTipo> PacientesTipos { get; set; }

        public DbSet<Raca> Racas { get; set; }

        public DbSet<Empresa> Empresas { get; set; }

        public DbSet<InformacaoSistema> InformacoesSistema { get; set; }

        public DbSet<Estacao> Estacoes { get; set; }

        /// <summary>
        /// Exposes EstacaoCertificadoEmpresa under the name Certificados, so callers use that name
        /// while the matching configuration is EstacaoCertificadoEmpresaMapping.
        /// </summary>
        public DbSet<EstacaoCertificadoEmpresa> Certificados { get; set; }

        public DbSet<LayoutRelatorio> LayoutRelatorios { get; set; }

        public DbSet<Pessoa> Pessoas { get; set; }

        public DbSet<Medico> Medicos { get; set; }

        public DbSet<Cliente> Clientes { get; set; }

        public DbSet<ClientePrecoEspecial> ClientesPrecosEspeciais { get; set; }

        public DbSet<ClienteAutorizado> ClientesAutorizados { get; set; }

        public DbSet<ReferenciaComercial> ReferenciasComerciais { get; set; }

        public DbSet<ClienteIndicacaoMarketing> ClientesIndicacoesMarketing { get; set; }

        public DbSet<ClienteTipo> ClientesTipos { get; set; }

        public DbSet<SpcConsulta> SpcConsultas { get; set; }

        public DbSet<Fornecedor> Fornecedores { get; set; }

        public DbSet<FornecedorTipo> FornecedorTipos { get; set; }

        public DbSet<FornecedorConfidencial> FornecedoresConfidenciais { get; set; }

        public DbSet<Balanco> Balancos { get; set; }

        public DbSet<BalancoSecao> BalancosSecoes { get; set; }

        public DbSet<BalancoSecaoContagem> BalancosSecoesContagens { get; set; }

        public DbSet<BalancoSecaoContagemOperacao> BalancosSecoesContagensOperacoes { get; set; }

        public DbSet<BalancoSecaoContagemOperacaoItem> BalancosSecoesContagensOperacoesItens { get; set; }

        public DbSet<BalancoResultado> BalancosResultados { get; set; }

        public DbSet<BalancoConclusao> BalancosConclusoes { get; set; }

        public DbSet<Funcionario> Funcionarios { get; set; }

        public DbSet<FuncionarioTipo> FuncionariosTipos { get; set; }

        public DbSet<Cidade> Cidades { get; set; }

        public DbSet<FornecedorProduto> FornecedorProdutos { get; set; }

        public DbSet<ProdutoMarca> ProdutosMarcas { get; set; }

        public DbSet<ProdutoGrupo> ProdutosGrupos { get; set; }

        public DbSet<ProdutoSubgrupo> ProdutoSubgrupos { get; set; }

        public DbSet<Unidade> Unidades { get; set; }

        public DbSet<ProdutoEstoqueAlteracaoCusto> ProdutosEstoquesAlteracoesCustos { get; set; }

        public DbSet<ProdutoEstoque> ProdutosEstoques { get; set; }

        public DbSet<ProdutoIngrediente> ProdutosIngredientes { get; set; }

        public DbSet<Produto> Produtos { get; set; }

        public DbSet<ProdutoModelo> ProdutosModelos { get; set; }

        public DbSet<ProdutoFamilia> ProdutosFamilias { get; set; }

        public DbSet<ProdutoComissaoFuncionarioTipo> ProdutosComissoesFuncionarioTipo { get; set; }

        public DbSet<TabelaPreco> TabelasPrecos { get; set; }

        public DbSet<ProdutoTabelaPreco> ProdutosTabelaPrecos { get; set; }

        public DbSet<VendaItemFicha> VendaItemFichas { get; set; }

        public DbSet<ProdutoPrecoQuantidade> ProdutosPrecosQuantidade { get; set; }

        public DbSet<ProdutoDralenix> ProdutosDralenix { get; set; }

        public DbSet<ProdutoNcm> ProdutoNcms { get; set; }

        public DbSet<ProdutoAdicional> ProdutosAdicionais { get; set; }

        public DbSet<ProdutoLote> ProdutosLotes { get; set; }

        public DbSet<TipoCustoBase> TiposCustoBase { get; set; }

        public DbSet<Lancamento> Lancamentos { get; set; }

        public DbSet<Usuario> Usuarios { get; set; }

        public DbSet<Comanda> Comandas { get; set; }

        public DbSet<ComandaEliminada> ComandasEliminadas { get; set; }

        public DbSet<ComandaItem> ComandaItens { get; set; }

        public DbSet<ComandaItemObservacao> ComandaItemObservacoes { get; set; }

        public DbSet<ComandaItemIngrediente> ComandaItemIngredientes { get; set; }

        public DbSet<ComandaOperacao> ComandaOperacoes { get; set; }

        public DbSet<ComandaOperacaoItem> ComandaOperacoesItens { get; set; }

        public DbSet<ImpressoraComanda> ImpressoraComandas { get; set; }

        public DbSet<ImpressoraComandaGrupo> ImpressoraComandaGrupos { get; set; }

        public DbSet<ComandaPrepagamento> ComandaPrepagamentos { get; set; }

        public DbSet<Orcamento> Orcamentos { get; set; }

        public DbSet<OrcamentoItem> OrcamentosItens { get; set; }

        public DbSet<Venda> Vendas { get; set; }

        /// <summary>
        /// The property name Entregas differs from its entity type VendaEntrega; its mapping is
        /// VendaEntregaMapping.
        /// </summary>
        public DbSet<VendaEntrega> Entregas { get; set; }

        public DbSet<VendaEfetivacao> VendasEfetivacoes { get; set; }

        public DbSet<VendaObservacao> VendasObservacao { get; set; }

        public DbSet<VendaCupomArquivado> VendaCuponsArquivados { get; set; }

        public DbSet<VendaDralenix> VendaDralenixs { get; set; }

        public DbSet<VendaItem> VendasItens { get; set; }

        public DbSet<VendaReceitaOptica> VendasReceitasOpticas { get; set; }

        public DbSet<VendaItemReceitaOptica> VendasItensReceitasOptica { get; set; }

        public DbSet<VendaItemIngrediente> VendasItemIngredientes { get; set; }

        public DbSet<VendaItemObservacao> VendasItemObservacoes { get; set; }

        public DbSet<VendaVeiculo> VendasVeiculos { get; set; }

        public DbSet<PlanoVenda> PlanosDeVendas { get; internal set; }

        public DbSet<PlanoVendaParcela> PlanosDeVendasParcelas { get; internal set; }

        public DbSet<MarketPlace> MarketPlaces { get; set; }

        public DbSet<VendaMarketPlace> VendasMarketPlaces { get; set; }

        public DbSet<ContaGrupo> ContaGrupos { get; set; }

        public DbSet<ContaBanco> ContaBancos { get; set; }

        public DbSet<ContaBancoCarteira> ContaBancoCarteiras { get; set; }

        public DbSet<ContaBancoTabela> ContaBancoTabelas { get; set; }

        public DbSet<MovimentacaoEstoqueGrupo> MovimentacaoEstoqueGrupos { get; set; }

        public DbSet<Fiscal> Fiscais { get; set; }

        public DbSet<FiscalChaveAcesso> FiscalChavesAcesso { get; set; }

        public DbSet<FiscalAliquota> FiscalAliquotas { get; set; }

        public DbSet<FiscalEvento> FiscalEventos { get; set; }

        public DbSet<FiscalInutilizacao> FiscalInutilizacoes { get; set; }

        public DbSet<FiscalNatureza> FiscalNaturezas { get; set; }

        public DbSet<FiscalPagamento> FiscalPagamentos { get; set; }

        public DbSet<FiscalPagamentoCartao> FiscalPagamentoCartoes { get; set; }

        public DbSet<FiscalPedido> FiscalPedidos { get; set; }

        public DbSet<FiscalProduto> FiscalProdutos { get; set; }

        public DbSet<FiscalTransportadora> FiscalTransportadoras { get; set; }

        public DbSet<FiscalTransportadoraVeiculo> FiscalTransportadoraVeiculos { get; set; }

        public DbSet<FiscalTransportadoraVolume> FiscalTransportadoraVolumes { get; set; }

        public DbSet<FiscalTransportadoraVolumeLacre> FiscalTransportadoraVolumeLacres { get; set; }

        public DbSet<FiscalReferenciaCupom> FiscalReferenciaCupons { get; set; }

        public DbSet<FiscalReferenciaNFe> FiscalReferenciaNFes { get; set; }

        public DbSet<FiscalUrl> FiscalUrls { get; set; }

        public DbSet<IBPTax> IBPTax { get; set; }

        public DbSet<IBPTaxNcm> IBPTaxNCMs { get; set; }

        public DbSet<Compra> Compras { get; set; }

        public DbSet<CompraProduto> CompraProdutos { get; set; }

        public DbSet<CompraProdutoFornecedorCodigo> CompraProdutoFornecedorCodigos { get; set; }

        /// <summary>
        /// Callers reach BackupArquivoXml entities through XmlArquivos; the configuration is
        /// BackupArquivoXmlMapping.
        /// </summary>
        public DbSet<BackupArquivoXml> XmlArquivos { get; set; }

        public DbSet<MovimentacaoEstoque> Movimentacoes { get; set; }

        public DbSet<MovimentacaoProduto> MovimentacaoProdutos { get; set; }

        public DbSet<ImendesEnvio> ImendesEnvios { get; set; }

        public DbSet<ImendesEnvioProduto> ImendesEnvioProdutos { get; set; }

        public DbSet<ImendesEnvioProdutoRetorno> ImendesEnvioProdutoRetornos { get; set; }

        public DbSet<ImendesStatus> ImendesStatus { get; set; }

        public DbSet<Manifestacao> Manifestacoes { get; set; }

        public DbSet<ManifestacaoUltimoStatus> ManifestacoesUltimoStatus { get; set; }

        public DbSet<ManifestacaoEvento> ManifestacaoEventos { get; set; }

        public DbSet<ManifestacaoNFe> ManifestacaoNFes { get; set; }

        public DbSet<Contador> Contadores { get; set; }

        public DbSet<ContadorEmpresa> ContadorEmpresas { get; set; }

        public DbSet<Receita> Receitas { get; set; }

        public DbSet<ReceitaIngrediente> ReceitasIngredientes { get; set; }

        public DbSet<Producao> Producoes { get; set; }

        public DbSet<Inventario> Inventarios { get; set; }

        public DbSet<InventarioProduto> InventarioProdutos { get; set; }

        public DbSet<ContaContabil> ContasContabeis { get; set; }

        /// <summary>
        /// These six access-control sets name their types through the DefinicaoAcessoEntity alias
        /// from the using directives, which points at the DefinicaoAcesso entities namespace. Like
        /// the other internal-set properties, they can be queried from outside the assembly but not
        /// reassigned there.
        /// </summary>
        public DbSet<DefinicaoAcessoEntity.Funcao> Funcoes { get; internal set; }

        public DbSet<DefinicaoAcessoEntity.GrupoAcesso> GruposAcesso { get; internal set; }

        public DbSet<DefinicaoAcessoEntity.GrupoAcessoFuncao> GruposAcessoFuncoes { get; internal set; }

        public DbSet<DefinicaoAcessoEntity.GrupoAcessoUsuario> GruposAcessoUsuarios { get; internal set; }

        public DbSet<DefinicaoAcessoEntity.AcessoNegado> AcessosNegados { get; internal set; }

        public DbSet<DefinicaoAcessoEntity.AcessoNegadoPermissao> AcessosNegadosPermissoes { get; internal set; }

        public DbSet<ConfiguracaoEnvioArquivosContador> ConfiguracaoEnvioArquivosContador { get; set; }

        public DbSet<Cotacao> Cotacoes { get; set; }

        public DbSet<CotacaoFornecedor> CotacoesFornecedores { get; set; }

        public DbSet<CotacaoFornecedorProduto> CotacoesFornecedorProdutos { get; set; }

        public DbSet<CotacaoProduto> CotacoesProdutos { get; set; }

        public DbSet<Condicional> Condicionais { get; set; }

        public DbSet<CondicionalItem> CondicionaisItens { get; set; }

        public DbSet<CondicionalSaldo> CondicionaisSaldos { get; set; }

        public DbSet<ProdutoInformacaoNutricional> ProdutosInformacoesNutricionais { get; set; }

        public DbSet<ProdutoInformacaoExtra> ProdutosInformacoesExtras { get; set; }

        public DbSet<Objeto> Objetos { get; set; }

        public DbSet<ObjetoValor> ObjetosValores { get; set; }

        public DbSet<OrdemServico> OrdemServicos { get; set; }

        public DbSet<OrdemServicoEvento> OrdemServicosEventos { get; set; }

        public DbSet<OrdemServicoObjetoValor> OrdemServicosObjetosValores { get; set; }

        public DbSet<OrdemServicoStatus> OrdemServicosStatus { get; set; }

        public DbSet<Desossa> Desossas { get; set; }

        public DbSet<DesossaPeca> DesossaPecas { get; set; }

        public DbSet<DesossaPecaCorte> DesossaPecasCortes { get; set; }

        /// <summary>
        /// EF Core runs this once per context type to build the model and then caches the result.
        /// New instances do not run it again, so changes here only take effect in a new process.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {

            // If an entity exposes a property of ValidationFailure or ValidationResult, EF Core
            // would otherwise try to map that type as a new entity with its own table. Ignoring
            // both types leaves such properties out of the model entirely, so their values are
            // never read from or written to the database.
            modelBuilder.Ignore(typeof(ValidationFailure));
            modelBuilder.Ignore(typeof(ValidationResult));
            // Each ApplyConfiguration call runs that mapping's Configure method against the
            // builder for its entity, which is where the mapping sets table, key, column and
            // relationship settings. If two mappings configure the same property, the one applied
            // later wins; otherwise the order of these calls does not change the model.
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.AnpMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Agenda.CompromissoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Agenda.CompromissoTipoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Agenda.CompromissoRecursoMapping());  
            modelBuilder.ApplyConfiguration(new Mapping.CaixaDiario.CaixaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.CaixaDiario.CaixaAberturaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.CaixaDiario.CaixaFechamentoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.CaixaDiario.CaixaFinanceiroMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Clinica.AtendimentoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Clinica.AtendimentoAnexoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Clinica.PacienteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Clinica.PacienteTipoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Clinica.RacaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Configuracao.EstacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Configuracao.EstacaoCertificadoEmpresaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Configuracao.LayoutRelatorioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.MotoboyMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.AdquirenteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.AdquirentePlanoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.AdquirenteMeioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.AdquirenteBandeiraMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.AdquirenteBandeiraPlanoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.CartaoBandeiraMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroSerieMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorProrrogacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorDuplicataMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorAlteracaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorCartaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorChequeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorChequeTransferenciaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorJuroMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorHistoricoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorFluxoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorObservacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorBancoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorBoletoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroRenegociacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.FinanceiroValorRenegociadoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.MedicoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.PessoaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.ContaGrupoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.ContaBancoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.ContaBancoTabelaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Valores.ContaBancoCarteiraMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ClienteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ClientePrecoEspecialMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ClienteAutorizadoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ClienteTipoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ReferenciaComercialMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ClienteIndicacaoMarketingMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Spc.SpcConsultaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.FornecedorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.FornecedorTipoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.FornecedorConfidencialMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoSecaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoSecaoContagemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoSecaoContagemOperacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoSecaoContagemOperacaoItemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoConclusaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleBalanco.BalancoResultadoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.FuncionarioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.FuncionarioTipoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.CidadeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.FornecedorProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoMarcaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoGrupoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoSubgrupoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.UnidadeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.EmpresaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Configuracao.InformacaoSistemaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoIngredienteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoModeloMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoFamiliaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoComissaoFuncionarioTipoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.TabelaPrecoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.TipoCustoBaseMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoTabelaPrecoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.VendaItemFichaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoPrecoQuantidadeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoEstoqueMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoEstoqueAlteracaoCustoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoInformacaoNutricionalMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoInformacaoExtraMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoAdicionalMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoDralenixMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoNcmMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ProdutoLoteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Global.LancamentoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.UsuarioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaEliminadaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaItemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaItemObservacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaItemIngredienteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaOperacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaOperacaoItemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ComandaPrepagamentoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ImpressoraComandaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.ImpressoraComandaGrupoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrcamento.OrcamentoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrcamento.OrcamentoItemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrdemServico.OrdemServicoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrdemServico.OrdemServicoEventoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrdemServico.OrdemServicoStatusMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrdemServico.OrdemServicoObjetoValorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrdemServico.ObjetoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleOrdemServico.ObjetoValorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaEntregaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaEferivacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaObservacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaCupomArquivadoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaDralenixMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaReceitaOpticaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaItemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaItemReceitaOpticaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaItemObservacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaItemIngredienteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaVeiculoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.PlanoVendaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.PlanoVendaParcelaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleMarketPlace.MarketPlaceMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Pedido.VendaMarketPlaceMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalChaveAcessoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalAliquotaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalEventoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalInutilizacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalNaturezaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalPagamentoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalPagamentoCartaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalPedidoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalReferenciaCupomMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalReferenciaNfeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalTransportadoraMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalTransportadoraVeiculoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalTransportadoraVolumeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalTransportadoraVolumeLacreMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.FiscalUrlMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.IBPTaxMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleFiscal.IBPTaxNcmMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCompra.CompraMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCompra.CompraProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCompra.CompraProdutoFornecedorCodigoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.BackupArquivos.BackupArquivoXmlMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.MovimentacaoEstoqueGrupoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Movimentacao.MovimentacaoEstoqueMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Movimentacao.MovimentacaoProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.GestorTributario.ImendesEnvioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.GestorTributario.ImendesEnvioProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.GestorTributario.IMendesEnvioProdutoRetornoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.GestorTributario.ImendesStatusMapping());
            modelBuilder.ApplyConfiguration(new Mapping.MDFe.ManifestacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.MDFe.ManifestacaoUltimoStatusMapping());
            modelBuilder.ApplyConfiguration(new Mapping.MDFe.ManifestacaoEventoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.MDFe.ManifestacaoNFeMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ContadorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ContadorEmpresaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleInventario.InventarioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleInventario.InventarioProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Receitas.ReceitaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Receitas.ReceitaIngredienteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Receitas.ProducaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Receitas.DesossaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Receitas.DesossaPecaMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Receitas.DesossaPecaCorteMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Cadastros.ContaContabilMapping());
            modelBuilder.ApplyConfiguration(new Mapping.Configuracao.ConfiguracaoEnvioArquivosContadorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCotacao.CotacaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCotacao.CotacaoFornecedorMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCotacao.CotacaoFornecedorProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCotacao.CotacaoProdutoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCondicional.CondicionalMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCondicional.CondicionalItemMapping());
            modelBuilder.ApplyConfiguration(new Mapping.ControleCondicional.CondicionalSaldoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.DefinicaoAcesso.FuncaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.DefinicaoAcesso.GrupoAcessoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.DefinicaoAcesso.GrupoAcessoFuncaoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.DefinicaoAcesso.GrupoAcessoUsuarioMapping());
            modelBuilder.ApplyConfiguration(new Mapping.DefinicaoAcesso.AcessoNegadoMapping());
            modelBuilder.ApplyConfiguration(new Mapping.DefinicaoAcesso.AcessoNegadoPermissaoMapping());

            // Runs after every ApplyConfiguration, so it also reaches entity types that entered
            // the model by convention rather than through a mapping class. It also replaces any
            // column type a mapping set on a DateTime property. GetProperties on a derived type
            // includes inherited properties, so a shared base property is visited once per type;
            // setting the same value again changes nothing. DateTimeOffset properties do not match
            // the filter and keep the provider's own mapping.
            foreach (var property in modelBuilder.Model.GetEntityTypes()
                                    .SelectMany(t => t.GetProperties())
                                    .Where(p => p.ClrType == typeof(DateTime) || p.ClrType == typeof(DateTime?)))
            {
                // A timestamp without time zone column stores the date and time exactly as given,
                // with no offset and no conversion, and Npgsql reads it back with
                // DateTimeKind.Unspecified. For example, a Local value of 14:30 is stored as 14:30
                // and comes back as 14:30 Unspecified. Any local-or-UTC meaning therefore has to
                // be kept consistent by the code that writes and reads these values.
                property.SetColumnType("timestamp without time zone");
            }
            // Called last, after every mapping and the DateTime pass; the base DbContext
            // implementation adds no configuration of its own.
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Returns the provider connection that this context uses for its own commands. The call
        /// does not open it. Commands a caller runs on it share state with EF Core's queries,
        /// including any open transaction. Disposing it disposes the context's own connection
        /// object.
        /// </summary>
        public DbConnection Connection() => this.Database.GetDbConnection();

        #region Metodos
        /// <summary>
        /// The ChangeTracker raises this for each entity that starts being tracked, whether it came
        /// from a query, Add or Attach. The check compares exact runtime types, so a subclass or
        /// proxy type derived from Empresa does not match.
        /// </summary>
        private void ChangeTracker_Tracked(object sender, EntityTrackedEventArgs e)
        {
            if (typeof(Empresa) == e.Entry.Entity.GetType())
            {
                e = e;
            }
        }

        /// <summary>
        /// Takes the raw text from ConnectionStringArquivoConexao and decrypts it with
        /// Cryptografia.DecryptStringAES under the key Cryptografia.ChaveDataBase. The result goes
        /// straight to UseNpgsql. The file must hold text produced by the matching encryption under
        /// that key; anything else cannot yield a usable connection string.
        /// </summary>
        private string ConnectionStringConfig() => Cryptografia.DecryptStringAES(ConnectionStringArquivoConexao(), Cryptografia.ChaveDataBase);

        /// <summary>
        /// Builds the path of Conecta.include next to the executable's config file and returns the
        /// file's content unchanged. Decryption happens only in ConnectionStringConfig, so this
        /// method never sees the plain connection string.
        /// </summary>
        private string ConnectionStringArquivoConexao()
        {
            // ConfigurationUserLevel.None opens the configuration of the running executable rather
            // than a per-user file. FilePath is therefore the config path beside the executable,
            // and only its folder part is used below.
            var path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            // Keeps everything up to and including the last backslash, then appends the file name.
            // For example, C:\App\DRAMEREL.exe.config becomes C:\App\Conecta.include. Only the
            // backslash is searched for. If the path has none, LastIndexOf gives -1, Remove(0)
            // leaves an empty string, and the bare file name is read relative to the current
            // directory. ReadAllText throws if the file is absent, and the whole file content,
            // including any trailing newline, is passed on for decryption.
            return File.ReadAllText(path.Remove(path.LastIndexOf(@"\") + 1) + "Conecta.include");
        }
        #endregion
    }
}
