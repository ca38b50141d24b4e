using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Controle_Fiscal : Migration
    {
        /// <summary>
        /// This describes the complete model as it stands once this migration is applied. EF diffs
        /// it against the next model to build later migrations. Editing it by hand changes what
        /// future migrations contain, not the current database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // SerialColumn applies only to integer keys that are set to generate values. No key in
            // this model is such a key, so it matters only for integer keys added later. 63 is
            // PostgreSQL's identifier length limit, and EF shortens longer table, index and
            // constraint names to fit it.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    // Guid keys without ValueGeneratedOnAdd are not filled in by EF or the
                    // database. Code must assign Id before adding the entity. Only ProdutoEstoque,
                    // MovimentacaoEstoque, AdquirenteBandeira, AdquirenteBandeiraPlano and
                    // FinanceiroValorCartao have EF create a Guid on add.
                    b.Property<Guid>("Id");

                    // IsFixedLength maps the column to character(7). A shorter value is padded
                    // with spaces to seven characters and comes back padded.
                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .HasMaxLength(7)
                        .IsFixedLength();

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasMaxLength(100);

                    // This is character(2), so a one-letter value is stored padded with a trailing
                    // space.
                    b.Property<string>("UF")
                        .IsRequired()
                        .HasMaxLength(2)
                        .IsFixedLength();

                    b.HasKey("Id");

                    // Table and column names are created quoted, so PostgreSQL keeps their mixed
                    // case. Raw SQL must write them in double quotes, e.g. "Cidade".
                    b.ToTable("Cidade");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Bloqueado");

                    // Byte maps to smallint. The CLR type, not the column, limits the value to
                    // 0–255.
                    b.Property<byte>("DiaFechamento");

                    // Integer codes are stored as raw numbers. The meaning of each number is not
                    // recorded in the database, so renumbering the codes in code changes the
                    // meaning of existing rows.
                    b.Property<int>("FormaFechamento");

                    // A decimal without precision maps to numeric with no fixed scale. The
                    // database keeps whatever scale the application writes and does no rounding of
                    // its own.
                    b.Property<decimal>("LimiteCredito");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    // This is a plain index for the foreign key. Like every HasIndex in this model
                    // it is not unique; only keys enforce uniqueness, so a Pessoa may have several
                    // Clientes.
                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    // The byte key has no value generation, so the application numbers companies
                    // itself, within 0–255. Npgsql stores byte as smallint because PostgreSQL has
                    // no one-byte integer. Every EmpresaId foreign key is byte to match, and
                    // widening this key means widening all of them.
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(200);

                    // The database applies this default only when the insert leaves the column
                    // out. EF leaves it out whenever the CLR value is the type's default. An
                    // Empresa inserted with JurosDemora = 0 is therefore stored with 2. A real
                    // zero can only be written by a later update that changes the value.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(2m);

                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<string>("NFCeCsc")
                        .HasMaxLength(100);

                    b.Property<int>("NFCeCscNumeroOrdem");

                    b.Property<int>("NFCeNumero");

                    b.Property<int>("NFCeSerie");

                    b.Property<int>("NFeNumero");

                    b.Property<int>("NFeSerie");

                    b.Property<Guid>("PessoaId");

                    b.Property<int>("RegimeTributario");

                    b.Property<string>("SATCodigoAssociacao")
                        .HasMaxLength(5000);

                    // The default applies whenever the inserted value is 0, the CLR default for
                    // int. Code 0 therefore can't be stored when an Empresa is created; it arrives
                    // as 1.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000)
                        .IsFixedLength();

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id");

                    // A nullable DateTime becomes a nullable timestamp column. The non-nullable
                    // DateTime properties elsewhere are NOT NULL. Npgsql stores DateTime without a
                    // time zone, so DateTime.Kind is not kept on round trip.
                    b.Property<DateTime?>("DataAdmissao");

                    b.Property<string>("NumeroPis")
                        .HasMaxLength(12);

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000)
                        .IsFixedLength();

                    b.Property<Guid>("PessoaId");

                    b.Property<decimal>("Salario");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Apelido")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("Bairro")
                        .HasMaxLength(100);

                    b.Property<string>("Celular")
                        .HasMaxLength(15);

                    b.Property<string>("Cep")
                        .HasMaxLength(9);

                    b.Property<Guid>("CidadeId");

                    b.Property<string>("Complemento")
                        .HasMaxLength(150);

                    b.Property<DateTime?>("DataNascimento");

                    b.Property<string>("Email")
                        .HasMaxLength(150);

                    b.Property<string>("Fax")
                        .HasMaxLength(15);

                    b.Property<string>("IE")
                        .HasMaxLength(20);

                    b.Property<string>("Logradouro")
                        .HasMaxLength(150);

                    b.Property<string>("Nome")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("Numero")
                        .HasMaxLength(10);

                    b.Property<string>("Rg")
                        .HasMaxLength(20);

                    b.Property<string>("Telefone")
                        .HasMaxLength(15);

                    b.HasKey("Id");

                    b.HasIndex("CidadeId");

                    b.ToTable("Pessoa");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Cest")
                        .HasMaxLength(7);

                    b.Property<string>("CodigoBarra")
                        .HasMaxLength(14);

                    b.Property<Guid>("FornecedorId");

                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasMaxLength(8);

                    b.Property<string>("NomeProduto")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Origem");

                    b.Property<string>("PisCofinsCstCompra")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<string>("PisCofinsCstVenda")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<string>("PisCofinsNaturezaReceita")
                        .HasMaxLength(3);

                    b.Property<Guid>("ProdutoGrupoId");

                    b.Property<Guid>("ProdutoMarcaId");

                    // This is a string foreign key to Unidade's four-character key, and it must
                    // match the key exactly.
                    b.Property<string>("UnidadeId")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    b.HasIndex("FornecedorId");

                    b.HasIndex("ProdutoGrupoId");

                    b.HasIndex("ProdutoMarcaId");

                    b.HasIndex("UnidadeId");

                    b.ToTable("Produto");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    // This key is generated on add, so EF assigns a new Guid when the
                    // ProdutoEstoque is added unless Id is already set.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("AliquotaIcms");

                    b.Property<bool>("Ativo");

                    b.Property<byte>("EmpresaId");

                    b.Property<decimal>("Estoque");

                    b.Property<decimal>("Lucro");

                    b.Property<decimal>("PrecoCompra");

                    b.Property<decimal>("PrecoCusto");

                    b.Property<decimal>("PrecoVendaPrazo");

                    b.Property<decimal>("PrecoVendaVista");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("ReducaoIcms");

                    b.Property<int>("Tributo");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    // The table name is plural and differs from the entity name. Raw SQL must use
                    // ProdutosEstoques.
                    b.ToTable("ProdutosEstoques");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<bool>("PermiteLancarTotal");

                    b.HasKey("Id");

                    b.ToTable("ProdutoGrupo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("NomeMarca")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ProdutoMarca");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Unidade", b =>
                {
                    // This is a natural string key of up to four characters, and it is not
                    // generated. Produto.UnidadeId must match it exactly, and PostgreSQL compares
                    // it case-sensitively.
                    b.Property<string>("Id")
                        .HasMaxLength(4);

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("Unidade");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("ChaveCriptografia")
                        .IsRequired()
                        .HasMaxLength(1024);

                    b.Property<Guid>("FuncionarioId");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("Senha")
                        .IsRequired()
                        .HasMaxLength(1024);

                    b.Property<int>("TipoUsuario");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("Usuario");
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataAbertura");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FuncionarioId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("TipoCaixa");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    // The key is the CaixaAbertura's id, so a fechamento has no id of its own.
                    // Each abertura has at most one fechamento, and a second insert for the same
                    // abertura violates the key.
                    b.Property<Guid>("CaixaAberturaId");

                    b.Property<DateTime>("DataFechamento");

                    b.Property<Guid>("LancamentoId");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasMaxLength(1000);

                    b.Property<decimal>("TrocoProximoCaixa");

                    b.HasKey("CaixaAberturaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("Afeticao");

                    b.Property<Guid>("BicoId");

                    // This points at CaixaFechamento's key, which is CaixaAberturaId. The column
                    // therefore holds the abertura's id value, not a separate fechamento id.
                    b.Property<Guid>("CaixaFechamentoId");

                    b.Property<decimal>("LeituraFinal");

                    b.Property<decimal>("LeituraInicial");

                    b.Property<decimal>("PrecoMedio");

                    b.Property<decimal>("TotalVenda");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("CaixaFechamentoId");

                    b.ToTable("CaixaFechamentoLeitura");
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    // The key is the Financeiro foreign key. A Financeiro can belong to at most
                    // one CaixaAbertura, while one abertura can hold many Financeiros.
                    b.Property<Guid>("FinanceiroId");

                    b.Property<Guid>("CaixaAberturaId");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    // The key is also the Lancamento foreign key. A Lancamento can have at most
                    // one Afericao even though Lancamento exposes a collection, and a second
                    // insert for the same Lancamento violates the key.
                    b.Property<Guid>("LancamentoId");

                    b.Property<bool>("Eliminado");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    // The table name differs from the entity name, following the Combustivel
                    // prefix used by the other fuel tables.
                    b.ToTable("CombustivelAbastecimentoAfericao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Ativo");

                    b.Property<Guid>("BombaId");

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<byte>("NumeroBico");

                    b.Property<string>("NumeroLogico")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<Guid>("TanqueId");

                    b.Property<int>("TipoPreco");

                    b.Property<decimal>("UltimaLeitura");

                    b.HasKey("Id");

                    b.HasIndex("BombaId");

                    b.HasIndex("TanqueId");

                    b.ToTable("CombustivelBombaBico");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("NomeFabricante")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("NumeroSerie")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("TipoMedicao");

                    b.HasKey("Id");

                    b.ToTable("CombustivelBomba");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("BicoId");

                    b.Property<DateTime>("DataAbastecimento");

                    b.Property<byte>("EmpresaId");

                    // This is nullable, so an abastecimento can be recorded without a Funcionario.
                    b.Property<Guid?>("FuncionarioId");

                    b.Property<decimal>("Preco");

                    b.Property<decimal>("Quantidade");

                    b.Property<int>("TipoPreco");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("CombustivelAbastecimento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Ativo");

                    b.Property<decimal>("Capacidade");

                    b.Property<byte>("EmpresaId");

                    b.Property<decimal>("Estoque");

                    b.Property<byte>("NumeroTanqueLmc");

                    b.Property<Guid>("ProdutoId");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CombustivelTanque");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataLeitura");

                    b.Property<decimal>("Leitura");

                    b.Property<Guid>("TanqueId");

                    b.HasKey("Id");

                    b.HasIndex("TanqueId");

                    b.ToTable("TanqueLeituraDiaria");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<byte>("EmpresaId");

                    b.Property<string>("EnderecoConcentrador")
                        .HasMaxLength(100);

                    b.Property<string>("ImpressoaFiscal")
                        .HasMaxLength(300);

                    b.Property<string>("NomeEstacao")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("TipoDocumentoFiscal");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaUf");

                    b.Property<decimal>("BaseIcms");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<int>("CodigoChave");

                    b.Property<DateTime>("DataNota");

                    b.Property<DateTime?>("DataSaida");

                    // This is null until the FiscalPedido link is set; see the cycle described on
                    // the relationship below.
                    b.Property<Guid?>("DocumentoFiscalPedidoId");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FiscalNaturezaId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("ModalidadeFrete");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<int>("NumeroNota");

                    b.Property<int>("Operacao");

                    b.Property<Guid>("PessoaId");

                    b.Property<int>("Serie");

                    b.Property<int>("Situacao");

                    b.Property<int>("TipoEmissao");

                    b.Property<decimal>("TotalCofins");

                    b.Property<decimal>("TotalDesconto");

                    b.Property<decimal>("TotalFCP");

                    b.Property<decimal>("TotalFrete");

                    b.Property<decimal>("TotalIcms");

                    b.Property<decimal>("TotalIcmsSt");

                    b.Property<decimal>("TotalIpi");

                    b.Property<decimal>("TotalNota");

                    b.Property<decimal>("TotalOutros");

                    b.Property<decimal>("TotalPis");

                    b.Property<decimal>("TotalProduto");

                    b.Property<decimal>("TotalServico");

                    b.HasKey("Id");

                    b.HasIndex("DocumentoFiscalPedidoId");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fiscal");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalAliquota", b =>
                {
                    b.Property<string>("UfOrigem")
                        .HasMaxLength(2);

                    b.Property<string>("UfDestino")
                        .HasMaxLength(2);

                    b.Property<decimal>("Aliquota");

                    b.Property<bool>("Conveniado");

                    b.Property<bool>("GNRE");

                    b.Property<decimal>("ReducaoRevendedor");

                    // The composite key allows one row per ordered pair. Origin A to destination B
                    // and B to A are separate rows, and a repeated pair is rejected. PostgreSQL
                    // compares these keys case-sensitively.
                    b.HasKey("UfOrigem", "UfDestino");

                    b.ToTable("FiscalAliquota");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoEvento")
                        .IsRequired()
                        .HasMaxLength(8);

                    // This is optional and capped at 20000 characters. A longer XML payload makes
                    // the insert or update fail.
                    b.Property<string>("ConteudoXml")
                        .HasMaxLength(20000);

                    b.Property<DateTime>("Data");

                    b.Property<Guid>("FiscalId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("Sequencial");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalEvento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("LancamentoId");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<string>("Motivo")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<int>("NumeroFinal");

                    b.Property<int>("NumeroInicial");

                    b.Property<int>("Serie");

                    // This is required and capped at 20000 characters, like
                    // FiscalEvento.ConteudoXml, and it must not be null.
                    b.Property<string>("Xml")
                        .IsRequired()
                        .HasMaxLength(20000);

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalInutilizacao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("CalculaIcms");

                    b.Property<bool>("CalculaIpi");

                    b.Property<bool>("CalculaPisCofins");

                    b.Property<bool>("CalculaSt");

                    b.Property<string>("CfopEcfDE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopEcfFE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopIsentoDE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopIsentoFE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopNaoTributadoDE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopNaoTributadoFE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopServicoDE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopServicoFE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopStDE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopStFE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFDE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFFE")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFFEComInsc")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<int>("Finalidade");

                    b.Property<Guid>("MovimentacaoEstoqueGrupoId");

                    b.Property<string>("Natureza")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Operacao");

                    b.Property<bool>("RelacionaNotaEcf");

                    b.Property<int>("Tributo");

                    b.HasKey("Id");

                    b.HasIndex("MovimentacaoEstoqueGrupoId");

                    b.ToTable("FiscalNatureza");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("FiscalId");

                    b.Property<int>("FormaPagamento");

                    b.Property<decimal>("Recebido");

                    b.Property<byte>("Sequencia");

                    b.Property<decimal>("Valor");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalPagamento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    // The key is the FiscalPagamentoId, so each payment carries at most one card
                    // detail row.
                    b.Property<Guid>("FiscalPagamentoId");

                    b.Property<Guid>("AdquirenteId");

                    // With no HasMaxLength the column is unbounded text, unlike the length-limited
                    // strings around it.
                    b.Property<string>("NSU");

                    b.Property<string>("NumeroAutorizacao");

                    b.Property<int>("TipoIntegracao");

                    b.HasKey("FiscalPagamentoId");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("FiscalPagamentoCartao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("FiscalId");

                    b.Property<Guid>("VendaId");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("VendaId");

                    b.ToTable("FiscalPedido");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaFCP");

                    b.Property<decimal>("AliquotaII");

                    b.Property<decimal>("AliquotaIcmsAproveitado");

                    b.Property<decimal>("AliquotaIcmsIss");

                    b.Property<decimal>("AliquotaIcmsSt");

                    b.Property<string>("AliquotaIpi")
                        .IsRequired();

                    b.Property<decimal>("AliquotaPis");

                    b.Property<string>("BaseCalculoIpi")
                        .IsRequired();

                    b.Property<decimal>("BaseII");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<decimal>("BasePisCofins");

                    // This length matches Produto.Cest, but here the value is required, so a
                    // Produto with no Cest can't be copied into a FiscalProduto as is.
                    b.Property<string>("Cest")
                        .IsRequired()
                        .HasMaxLength(7);

                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasMaxLength(4);

                    // This length matches Produto.CodigoBarra, so a barcode copied from the
                    // Produto fits.
                    b.Property<string>("CodigoBarra")
                        .HasMaxLength(14);

                    b.Property<decimal>("CreditoIcmsAproveitado");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<string>("CstPisCofins")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<DateTime?>("DataFabricacao");

                    b.Property<DateTime?>("DataValidade");

                    b.Property<decimal>("Desconto");

                    b.Property<string>("Descricao")
                        .HasMaxLength(500);

                    b.Property<Guid>("FiscalId");

                    b.Property<decimal>("Frete");

                    b.Property<decimal>("IvaSt");

                    b.Property<string>("Lote")
                        .HasMaxLength(60);

                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasMaxLength(8);

                    b.Property<int>("OrigemMercadoria");

                    b.Property<decimal>("Outros");

                    b.Property<decimal>("Preco");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.Property<int>("Sequencia");

                    b.Property<decimal>("TotalBruto");

                    b.Property<decimal>("TotalCofins");

                    b.Property<decimal>("TotalFCP");

                    b.Property<decimal>("TotalII");

                    b.Property<decimal>("TotalIcmsIss");

                    b.Property<decimal>("TotalIcmsSt");

                    b.Property<decimal>("TotalIpi");

                    b.Property<decimal>("TotalLiquido");

                    b.Property<decimal>("TotalPis");

                    b.Property<decimal>("TributosEstadual");

                    b.Property<decimal>("TributosFederal");

                    b.Property<decimal>("TributosMunicipal");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("FiscalProduto");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("Coo");

                    b.Property<Guid>("FiscalId");

                    b.Property<int>("NumeroEcf");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaCupom");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.Property<Guid>("Id");

                    // The access key column is capped at exactly 44 characters and is required.
                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasMaxLength(44);

                    b.Property<Guid>("FiscalId");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaNFe");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalUrl", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("Ambiente");

                    b.Property<int>("FormaEnvio");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<string>("Uf")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<string>("UrlDanfe")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeAutorizacao")
                        .IsRequired()
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeConsulta")
                        .IsRequired()
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeInutilizacao")
                        .IsRequired()
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeRecepcaoEvento")
                        .IsRequired()
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeRetAutorizacao")
                        .IsRequired()
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeStatusServico")
                        .IsRequired()
                        .HasMaxLength(600);

                    b.Property<string>("UrlQrcode")
                        .HasMaxLength(600);

                    b.HasKey("Id");

                    b.ToTable("FiscalUrl");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("UsuarioId");

                    b.HasKey("Id");

                    // DataLancamento is the only column in the model indexed without being a key
                    // or foreign key.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    // This key is generated on add like ProdutoEstoque.Id, so callers may leave Id
                    // unset.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("LancamentoId");

                    b.Property<Guid>("MovimentacaoGrupoId");

                    b.Property<string>("Observacao");

                    b.Property<int>("Operacao");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("MovimentacaoGrupoId");

                    b.ToTable("MovimentacaoEstoque");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("MovimentacaoEstoqueGrupo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<Guid>("LancamentoId");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Comanda");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ComandaId");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ComandaItem");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ComandaId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("Operacao");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("ComandaOperacao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ComandaOperacaoId");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.HasKey("Id");

                    b.HasIndex("ComandaOperacaoId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ComandaOperacaItem");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ClienteId");

                    b.Property<string>("Cupom")
                        .HasMaxLength(10);

                    // This is nullable, so a Venda can exist without a Financeiro.
                    b.Property<Guid?>("FinanceiroId");

                    b.Property<Guid>("FuncionarioId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<decimal>("TotalDesconto");

                    b.Property<decimal>("TotalLiquido");

                    b.Property<decimal>("TotalProdutos");

                    b.HasKey("Id");

                    b.HasIndex("ClienteId");

                    b.HasIndex("FinanceiroId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Venda");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid?>("FuncionarioId");

                    b.Property<string>("IcmsCst")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<string>("PisCofinsCst")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<decimal>("Preco");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.Property<decimal>("TotalBruto");

                    b.Property<decimal>("TotalDesconto");

                    b.Property<decimal>("TotalLiquido");

                    b.Property<Guid>("VendaId");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("ProdutoId");

                    b.HasIndex("VendaId");

                    b.ToTable("VendaItem");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    // The key is the VendaItem id, so each VendaItem links to at most one
                    // FilaAbastecimento. One FilaAbastecimento can still be linked from several
                    // VendaItems.
                    b.Property<Guid>("VendaItemId");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    // The key is the VendaId, so a Venda has at most one vehicle row.
                    b.Property<Guid>("VendaId");

                    b.Property<string>("Inventario");

                    // This is stored as bigint because the property is long.
                    b.Property<long>("Km");

                    b.Property<string>("Motorista")
                        .HasMaxLength(100);

                    b.HasKey("VendaId");

                    b.ToTable("VendaVeiculo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FornecedorId");

                    b.Property<string>("Identificacao")
                        .HasMaxLength(150);

                    b.Property<string>("NomeRede")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FornecedorId");

                    b.ToTable("Adquirente");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    // This key is generated on add, so EF assigns the Guid when the row is added.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteId");

                    b.Property<byte>("CartaoBandeiraId");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.HasIndex("CartaoBandeiraId");

                    b.ToTable("AdquirenteBandeira");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    // This key is generated on add, so EF creates the plan's id when the row is
                    // added.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteBandeiraId");

                    b.Property<decimal>("Comissao");

                    // This is stored as smallint and read back as byte, so installment counts are
                    // limited to 0–255.
                    b.Property<byte>("Parcelas");

                    b.Property<int>("TipoCartao");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteBandeiraId");

                    b.ToTable("AdquirenteBandeiraPlano");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("AdquirenteId");

                    // Same default rule, with a bool. A new AdquirenteMeio saved with Ativo =
                    // false still lands as true, because false is the CLR default and EF omits the
                    // column on insert. Deactivating has to be a separate update after the row
                    // exists.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true);

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<string>("NumeroSerie")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<int>("TipoIntegracao");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("AdquirenteMeio");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", b =>
                {
                    // The byte key is not generated, so brand ids are assigned by the application.
                    // AdquirenteBandeira and FinanceiroValorCartao reference it with byte columns
                    // of the same width.
                    b.Property<byte>("Id");

                    b.Property<int>("CodigoBandeiraNota");

                    b.Property<string>("CodigoConciliador")
                        .HasMaxLength(3);

                    b.Property<string>("NomeBandeira")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("CartaoBandeira");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    // Same as AdquirenteMeio.Ativo: a ContaGrupo created with Ativo = false is
                    // stored as active. Only an update can turn it off.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true);

                    b.Property<string>("ContaContabil")
                        .HasMaxLength(150);

                    // This is null for top-level groups; see the relationship below.
                    b.Property<Guid?>("ContaGrupoPaiId");

                    b.Property<int>("Nivel");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<int>("Ordem");

                    b.Property<int>("TipoContabil");

                    b.Property<int>("TipoGrupo");

                    // A single required character is stored here as varchar(1), not as a
                    // fixed-length column.
                    b.Property<string>("TipoOperacao")
                        .IsRequired()
                        .HasMaxLength(1);

                    b.Property<bool>("VisualizaMovimento");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoPaiId");

                    b.ToTable("ContaGrupo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("Conta");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<string>("Documento")
                        .IsRequired()
                        .HasMaxLength(10);

                    // The database default equals the CLR default. Inserts give the same result
                    // whether or not EF sends the column.
                    b.Property<bool>("Eliminado")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(false);

                    b.Property<byte>("EmpresaId");

                    b.Property<string>("Historico")
                        .IsRequired()
                        .HasMaxLength(200);

                    b.Property<Guid>("LancamentoId");

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Financeiro");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("ContaEspecie");

                    b.Property<Guid>("ContaGrupoId");

                    b.Property<byte>("ContaId");

                    b.Property<DateTime>("DataVencimento");

                    b.Property<Guid>("FinanceiroId");

                    // Required and at most five characters. Longer values are rejected by the
                    // database.
                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(5);

                    b.Property<decimal>("Saldo");

                    b.Property<decimal>("Valor");

                    // An insert with ValorEspecie = 0 is stored as 1, by the same rule as
                    // Empresa.TipoEmpresa. Changing the default changes which code new rows
                    // silently receive.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    // The key is the Lancamento foreign key. Each Lancamento can record at most
                    // one alteration, and several changes to values need distinct Lancamentos.
                    b.Property<Guid>("LancamentoId");

                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<decimal>("ValorAnterior");

                    b.Property<decimal>("ValorAtual");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorAlteracao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    // This key is generated on add, so EF assigns the Guid when the card row is
                    // added.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteMeioId");

                    b.Property<byte>("CartaoBandeiraId");

                    b.Property<string>("CodigoAutorizacao")
                        .IsRequired()
                        .HasMaxLength(15);

                    b.Property<DateTime>("DataTransacao");

                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("IdFila")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<string>("Nsu")
                        .IsRequired()
                        .HasMaxLength(15);

                    b.Property<byte>("Ordem");

                    // Required and at most five characters.
                    b.Property<string>("Parcela")
                        .IsRequired()
                        .HasMaxLength(5);

                    b.Property<bool>("Tef");

                    b.Property<int>("TipoCartao");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteMeioId");

                    b.HasIndex("CartaoBandeiraId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorCartao");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasMaxLength(3);

                    // This is a plain Guid column with no relationship configured. The database
                    // does not check that it refers to any row.
                    b.Property<Guid>("CodigoAbertura");

                    b.Property<bool>("Devolvido");

                    b.Property<string>("Emitente")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<int>("Status");

                    b.HasKey("Id");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorCheque");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ContaGrupoId");

                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<decimal>("Valor");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroValorId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorFluxo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    // The key is the FinanceiroValor foreign key, the same shared-key one-to-one
                    // as FinanceiroValorJuro and FinanceiroValorObservacao. Each FinanceiroValor
                    // holds at most one row here, and inserting a second one violates the key
                    // rather than adding to a list.
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataOperacao");

                    b.Property<decimal>("Valor");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataJuro");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasMaxLength(500);

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorObservacao");
                });

            // Every relationship from here on that names Cascade deletes dependents with the
            // principal, and the cascades chain. Deleting a Pessoa removes its Clientes, Empresas,
            // Fornecedores, Funcionarios, Fiscais and Financeiros. From there it continues, e.g.
            // Funcionario to Usuario to Lancamento to Vendas, Fiscais and Financeiros. PostgreSQL
            // accepts the overlapping paths, so one delete can reach a large part of the data.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Clientes")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Empresas")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // These are columns of the Empresa table, keyed by EmpresaId. They have no
                    // HasColumnName, so each column takes the navigation as a prefix, e.g.
                    // ServidorEmail_ServidorSmtp. Renaming the ServidorEmail navigation renames
                    // every one of these columns in the next migration.
                    b.OwnsOne("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "ServidorEmail", b1 =>
                        {
                            b1.Property<byte>("EmpresaId");

                            b1.Property<string>("Email")
                                .HasMaxLength(150);

                            b1.Property<int>("Porta");

                            b1.Property<bool>("RequerConexaoSeguraSslTls");

                            b1.Property<string>("Senha")
                                .HasMaxLength(150);

                            b1.Property<string>("ServidorSmtp")
                                .HasMaxLength(150);

                            b1.Property<string>("Usuario")
                                .HasMaxLength(150);

                            b1.HasKey("EmpresaId");

                            b1.ToTable("Empresa");

                            // The owner link is a one-to-one on the shared key, so the email
                            // settings are removed together with the Empresa row.
                            b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa")
                                .WithOne("ServidorEmail")
                                .HasForeignKey("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "EmpresaId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fornecedores")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Funcionarios")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    // Deleting a Cidade cascades to every Pessoa in it, and through them to
                    // everything the Pessoa cascade reaches.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This owned value lives in the Pessoa table itself and shares Pessoa's key,
                    // so there is no separate table or join. HasColumnName pins the column to
                    // Documento. Without it, the name would follow the navigation, as
                    // CpfCnpj_Documento. Fiscal and FinanceiroValorCheque use the same explicit
                    // name, although their navigation is called Cpf.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            // The owner link shares Pessoa's key, so the document is removed
                            // together with the Pessoa row.
                            b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa")
                                .WithOne("CpfCnpj")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "PessoaId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    // Deleting a Fornecedor removes its Produtos. Each Produto then cascades to
                    // stock, fiscal items, sale items, comanda items and tanks.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Produtos")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", "ProdutoGrupo")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoGrupoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", "ProdutoMarca")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoMarcaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Unidade", "Unidade")
                        .WithMany("Produtos")
                        .HasForeignKey("UnidadeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estoques")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("Estoques")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A CaixaAbertura is removed with its Lancamento, its Funcionario or its
                    // Empresa, and each of those removals cascades onward to its fechamento.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    // This is the one-to-one side of the shared key. Deleting a CaixaAbertura
                    // removes its fechamento, and through it that fechamento's leituras.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No inverse collection exists here. Deleting the Lancamento still removes the
                    // fechamento, and through it the leituras.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Leituras go when either their Bico or their fechamento is deleted.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaFechamento")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("CaixaFechamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("CaixaFinanceiros")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a Financeiro removes its caixa link row. Deleting the CaixaAbertura
                    // removes the link rows but not the Financeiros themselves.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany()
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Afericoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                        .WithMany("Bicos")
                        .HasForeignKey("BombaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("Bicos")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This optional relationship has no OnDelete, so EF's default for optional
                    // keys applies. When the Funcionario is deleted, tracked FilaAbastecimento
                    // rows get FuncionarioId set to null. The database constraint does not
                    // cascade, so deleting a Funcionario that untracked rows still reference
                    // fails.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            // Neither Empresa nor Produto exposes a Tanque collection. Deleting either one still
            // deletes its tanks, then their Bicos, FilaAbastecimentos and leituras.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany()
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("TanqueLeituraDiarias")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    // Fiscal points to one FiscalPedido, while every FiscalPedido requires a
                    // Fiscal, which forms a cycle. DocumentoFiscalPedidoId is nullable, so the
                    // Fiscal can be inserted first and the link filled in afterwards. EF resolves
                    // this as insert Fiscal, insert FiscalPedido, then update Fiscal. With no
                    // OnDelete, removing a referenced FiscalPedido nulls the key on tracked
                    // Fiscais. The database rejects the delete while untracked Fiscais still point
                    // at it.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", "DocumentoFiscalPedido")
                        .WithMany()
                        .HasForeignKey("DocumentoFiscalPedidoId");

                    // EmpresaId is byte to match Empresa's key. Deleting the Empresa deletes all
                    // of its Fiscais.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Fiscais")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a FiscalNatureza deletes every Fiscal that uses it.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                        .WithMany("Fiscais")
                        .HasForeignKey("FiscalNaturezaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Fiscais")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fiscais")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This is the same value object as Pessoa.CpfCnpj, stored in a Documento
                    // column of the Fiscal table and keyed by the Fiscal's id.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FiscalId");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("FiscalId");

                            b1.ToTable("Fiscal");

                            b1.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal")
                                .WithOne("Cpf")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FiscalId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    // An evento is deleted by either path: its Fiscal or its Lancamento.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalEventos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalEventos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalInutilizacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    // Deleting a MovimentacaoEstoqueGrupo removes its FiscalNaturezas, and each of
                    // those removes every Fiscal that uses it.
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                        .WithMany()
                        .HasForeignKey("MovimentacaoEstoqueGrupoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Pagamentos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("FiscalPagamentoCartoes")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", "FiscalPagamento")
                        .WithOne("FiscalPagamentoCartao")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", "FiscalPagamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a Venda removes its FiscalPedidos. A Fiscal that pointed to one of
                    // them through DocumentoFiscalPedidoId falls under the optional-key rule
                    // described on the Fiscal relationship.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Produtos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Fiscal items depend on the Produto as well as the Fiscal. Deleting a Produto
                    // removes the item lines of every Fiscal that used it.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("FiscalProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasCupom")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasNFe")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    // This relationship has no inverse collection on Empresa, but the cascade
                    // still applies. Deleting an Empresa removes its Lancamentos along with
                    // everything attached to them.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Lancamento is the common parent of Vendas, Fiscais, Financeiros, Comandas,
                    // caixa rows and financial flows. Deleting a Usuario therefore removes all of
                    // its Lancamentos and all of those rows too.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Usuario", "Usuario")
                        .WithMany("Lancamentos")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoGrupo")
                        .WithMany("Movimentacoes")
                        .HasForeignKey("MovimentacaoGrupoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", "ComandaOperacao")
                        .WithMany("Itens")
                        .HasForeignKey("ComandaOperacaoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaOperacaoItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    // ClienteId is required. Every Venda must reference a Cliente, and deleting
                    // the Cliente deletes its Vendas.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This is an optional link with no inverse collection on Financeiro. Deleting
                    // a Financeiro nulls FinanceiroId on tracked Vendas, and the database rejects
                    // the delete if untracked Vendas still reference it.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany()
                        .HasForeignKey("FinanceiroId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Vendas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Vendas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    // This is optional like FilaAbastecimento.FuncionarioId. Loaded items lose the
                    // link when the Funcionario is deleted; unloaded ones block the delete.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("VendaItens")
                        .HasForeignKey("FuncionarioId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("VendaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("VendaItens")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("VendaItemAbastecimentos")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a VendaItem removes its abastecimento link. Deleting the
                    // FilaAbastecimento removes every link that points to it.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithOne("Veiculo")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Adquirentes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Adquirentes")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("Bandeiras")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a CartaoBandeira removes the adquirente links and, through
                    // FinanceiroValorCartao, the card records that use it.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("AdquirenteBandeiras")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                        .WithMany("Planos")
                        .HasForeignKey("AdquirenteBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    // The self-reference builds the group tree, and roots have a null
                    // ContaGrupoPaiId. With no OnDelete, deleting a parent nulls the key on
                    // children that are loaded, turning them into roots. The database refuses the
                    // delete if unloaded children still reference it.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Financeiros")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Financeiros")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    // Deleting a ContaGrupo removes every FinanceiroValor filed under it, along
                    // with those values' cards, cheques, flows and one-to-one rows.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", "AdquirenteMeio")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("AdquirenteMeioId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This is stored as a Documento column in FinanceiroValorCheque, so the cheque
                    // row carries the document itself rather than a link to a Pessoa.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FinanceiroValorChequeId");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("FinanceiroValorChequeId");

                            b1.ToTable("FinanceiroValorCheque");

                            b1.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque")
                                .WithOne("Cpf")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FinanceiroValorChequeId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    // Flows are deleted with their ContaGrupo, their FinanceiroValor or their
                    // Lancamento, whichever goes first.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("Observacao")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
