/*
 * Adds a required decimal column FracaoVenda to the CompraProdutoFornecedorCodigo table, filling
 * rows that already exist with 0, and drops it again when the migration is reverted. EF Core runs
 * Up when the database is brought to this migration and Down when it is rolled back below it; the
 * id in the Migration attribute fixes where it falls in that order. BuildTargetModel rebuilds the
 * whole DRAMERELContext model as it stands once Up has run, naming every entity by a string
 * instead of its CLR type. It first lists each entity's columns, keys and indexes, then makes a
 * second pass over the same entity names to add foreign keys, navigations, delete rules and owned
 * value objects. EF Core passes that model to the SQL generator when it turns the operations in Up
 * into SQL.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to DRAMERELContext. The id in the Migration
    /// attribute orders it among the other migrations, and EF Core records that id in the
    /// migrations history table. Changing the id makes a database where this migration was already
    /// applied see it as unapplied.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191203161825_ProdutoCodigoFornecedor_FracaoVenda")]
    public class ProdutoCodigoFornecedor_FracaoVenda : Migration
    {
        /// <summary>
        /// Runs when the migration is applied, after every migration whose id sorts before this
        /// one. It makes one schema change. The target model below already lists FracaoVenda on
        /// CompraProdutoFornecedorCodigo, so the database matches that model only once Up has run;
        /// skipping it would leave the entity mapped to a column that does not exist, and reads or
        /// writes of that table would fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is added as NOT NULL with a default of 0m, so each row already in the
            // table gets 0 instead of the statement failing on a null. A decimal with no precision
            // set maps in Npgsql to an unconstrained PostgreSQL numeric. A supplier code mapped
            // before this migration therefore reads back with FracaoVenda = 0 until some code
            // writes a real value, and code that divides or multiplies by it has to expect that 0.
            migrationBuilder.AddColumn<decimal>(
                name: "FracaoVenda",
                table: "CompraProdutoFornecedorCodigo",
                nullable: false,
                defaultValue: 0m);
        }

        /// <summary>
        /// Reverts Up when the database is rolled back to the migration before this one. Dropping
        /// the column throws away every stored FracaoVenda value: running Up again afterwards
        /// brings the column back with 0 in each row, not with the values it held before the
        /// rollback.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the column that Up added is dropped. The FracaoVenda column of CompraProduto,
            // which also appears in the model below, is not part of this migration's operations
            // and is left in place.
            migrationBuilder.DropColumn(
                name: "FracaoVenda",
                table: "CompraProdutoFornecedorCodigo");
        }

        /// <summary>
        /// Describes the full model after Up, entity by entity. Because entities are named by
        /// strings such as "DRAMEREL.Domain.Cadastros.Entities.Empresa", this model does not depend
        /// on the current entity classes, so later edits to those classes do not change it. EF Core
        /// uses it as this migration's target model when it builds the SQL for Up; editing it by
        /// hand changes how those operations are translated, not which operations run.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // SerialColumn is the Npgsql value generation strategy for integer properties that are
            // generated on add. MaxIdentifierLength 63 is PostgreSQL's limit on identifier length,
            // which EF applies when it derives names for keys, indexes and constraints, shortening
            // any that would be longer. ProductVersion records the EF Core version the model was
            // built with.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Stores XML documents keyed by the 44-character string ChaveAcesso, so a given key
            // can be stored only once: a second insert with an existing ChaveAcesso fails on the
            // primary key. ConteudoXml is required and has no length set, so Npgsql maps it to
            // text. EmpresaId is a byte and has an index because it is the foreign key to Empresa
            // declared in the relationship section further down.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    b.Property<string>("ChaveAcesso")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(44);

                    b.Property<string>("ConteudoXml")
                        .IsRequired();

                    b.Property<DateTime>("DataArquivo");

                    b.Property<int>("EmissaoXml");

                    b.Property<byte>("EmpresaId");

                    b.HasKey("ChaveAcesso");

                    b.HasIndex("EmpresaId");

                    b.ToTable("BackupArquivoXml");
                });

            // IsFixedLength together with HasMaxLength makes CodigoIbge and UF fixed-width
            // character(n) columns, which PostgreSQL pads with spaces: a two-letter UF fills its
            // column exactly, while a CodigoIbge shorter than 7 characters comes back padded. The
            // Guid Id has no ValueGeneratedOnAdd, so EF does not create it and the code that
            // inserts a Cidade has to set it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasMaxLength(2);

                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // A Cliente hangs off a Pessoa through PessoaId. Only a plain index covers PessoaId,
            // nothing makes it unique, so one Pessoa can back several Cliente rows, matching the
            // Clientes collection declared on Pessoa. DiaFechamento is a byte, so it can hold 0 to
            // 255; FormaFechamento is stored as an int. Observacao is optional and limited to 1000
            // characters.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Bloqueado");

                    b.Property<byte>("DiaFechamento");

                    b.Property<int>("FormaFechamento");

                    b.Property<decimal>("LimiteCredito");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // Empresa is keyed by a byte, so at most 256 companies can exist, and every EmpresaId
            // column elsewhere in the model is a byte as well; Npgsql stores byte in a smallint
            // column. The key carries no ValueGeneratedOnAdd, so it is not a serial column and the
            // code that creates a company sets the Id itself.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    // ValueGeneratedOnAdd with HasDefaultValue(1) gives the column a database
                    // default. On insert EF leaves the column out whenever the property still
                    // holds its CLR default, and the database then fills in the default: a new
                    // Empresa with AmbienteNFe = 0 is stored with 1, while AmbienteNFe = 2 is
                    // written as 2. TipoEmpresa below follows the same rule.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(200);

                    b.Property<string>("InscricaoMunicipal")
                        .HasMaxLength(15);

                    // JurosDemora uses the same database-default rule with 2m. A new Empresa whose
                    // JurosDemora is 0m is stored with 2, since 0m is the CLR default and EF
                    // leaves the column out of the insert; a value of 0 can be written only by an
                    // update after the row exists, which sends the value as given.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(2m);

                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<string>("NFCeCsc")
                        .HasMaxLength(100);

                    // The NFCe and NFe numbers and series are plain ints with no default and no
                    // index, so the model itself does nothing to advance or protect them; any
                    // numbering kept in these columns is maintained by the code that updates the
                    // Empresa row.
                    b.Property<int>("NFCeCscNumeroOrdem");

                    b.Property<int>("NFCeNumero");

                    b.Property<int>("NFCeSerie");

                    b.Property<int>("NFeNumero");

                    b.Property<int>("NFeSerie");

                    b.Property<Guid>("PessoaId");

                    b.Property<int>("RegimeTributario");

                    b.Property<string>("SATCodigoAssociacao")
                        .HasMaxLength(5000);

                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // Like Cliente and Funcionario, Fornecedor points at a Pessoa through a non-unique
            // PessoaId. Its Id is the principal for Produto.FornecedorId, Adquirente.FornecedorId
            // and CompraProdutoFornecedorCodigo.FornecedorId, each declared with cascade delete,
            // so removing a supplier removes those rows too, and through Produto their stock,
            // purchase, sale and fiscal item rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // DataAdmissao is the only nullable column here besides the optional strings.
            // Funcionario is the principal of Usuario, CaixaAbertura and Venda with cascade
            // delete, and of the optional FuncionarioId on FilaAbastecimento and VendaItem, which
            // set no delete behaviour and therefore get no cascade in the database.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("DataAdmissao");

                    b.Property<string>("NumeroPis")
                        .HasMaxLength(12);

                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.Property<decimal>("Salario");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // Pessoa holds the name, address and contact data that Cliente, Empresa, Fornecedor
            // and Funcionario share by pointing at it through PessoaId. Only Apelido and Nome are
            // required; the other strings are optional with the lengths shown. CidadeId is a
            // required Guid, so a Cidade row has to exist before a Pessoa is inserted. The
            // CPF/CNPJ value is mapped further down as an owned type that adds a Documento column
            // to this table.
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

            // A Produto needs four principals before it can be inserted: a Fornecedor, a
            // ProdutoGrupo, a ProdutoMarca and a Unidade, each a required foreign key with its own
            // index. UnidadeId is a string of up to 4 characters because Unidade is keyed by a
            // string code rather than a Guid. Ncm and NomeProduto are required; Cest, CodigoAnp
            // and CodigoBarra are optional.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Cest")
                        .HasMaxLength(7);

                    b.Property<string>("CodigoAnp")
                        .HasMaxLength(9);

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

                    b.Property<int>("PisCofinsCstCompra")
                        .HasMaxLength(2);

                    b.Property<int>("PisCofinsCstVenda")
                        .HasMaxLength(2);

                    b.Property<string>("PisCofinsNaturezaReceita")
                        .HasMaxLength(3);

                    b.Property<Guid>("ProdutoGrupoId");

                    b.Property<Guid>("ProdutoMarcaId");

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

            // Holds the per-company stock and price data of a product, one row joining a Produto
            // and an Empresa. No unique index covers (EmpresaId, ProdutoId), so the database
            // allows more than one row for the same pair. Unlike most Guid keys in this model, Id
            // is generated on add: when the entity is added with an empty Guid, EF creates the
            // value on the client before inserting.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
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

                    // The table name ProdutosEstoques differs from the entity name ProdutoEstoque,
                    // so SQL written by hand has to use the plural form given here.
                    b.ToTable("ProdutosEstoques");
                });

            // PermiteLancarTotal is a bool with no database default, so EF always writes the
            // entity's value, and a ProdutoGrupo created without setting it is stored as false.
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

            // Unidade is keyed by its own code, a string of up to 4 characters, and
            // Produto.UnidadeId holds that code. Since the code is the primary key, changing a
            // unit's code means changing a key that products refer to.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Unidade", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(4);

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("Unidade");
                });

            // A Usuario belongs to a Funcionario through a required FuncionarioId; only a plain
            // index covers it, so one employee can have several users. Login, Senha and
            // ChaveCriptografia are required, the last two up to 1024 characters. Usuario is the
            // principal of Lancamento.UsuarioId with cascade delete, so deleting a user also
            // deletes the Lancamento rows that refer to it.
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

            // A CaixaAbertura needs an Empresa, a Funcionario and a Lancamento, all required.
            // CaixaFechamento, CaixaFinanceiro and FinanceiroValorCheque refer back to it with
            // cascade delete, so removing an opening removes its closing, its linked Financeiro
            // entries and its cheques.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataAbertura");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FuncionarioId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("TipoCaixa");

                    // Turno defaults to 1 in the database: on insert EF leaves the column out when
                    // Turno is 0, so an opening created without a shift is stored as shift 1.
                    b.Property<int>("Turno")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            // CaixaFechamento has no key of its own: its primary key CaixaAberturaId is also its
            // foreign key to CaixaAbertura, so each opening can have at most one closing and a
            // closing cannot exist without its opening. LancamentoId records the Lancamento under
            // which the closing was made, separate from the opening's.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.Property<Guid>("CaixaAberturaId");

                    b.Property<DateTime>("DataFechamento");

                    b.Property<Guid>("LancamentoId");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    b.Property<decimal>("TrocoProximoCaixa");

                    b.HasKey("CaixaAberturaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            // Each row ties a CaixaFechamento to a Bico and stores LeituraInicial, LeituraFinal,
            // PrecoMedio and TotalVenda as independent decimals. The model neither derives these
            // values nor constrains them against each other, so any relation between the readings
            // and the totals has to be kept by the code that writes them.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("Afeticao");

                    b.Property<Guid>("BicoId");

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

            // Keyed by FinanceiroId, which is also its one-to-one foreign key to Financeiro, so a
            // Financeiro row can be linked to at most one CaixaAbertura through this table, while
            // one opening can gather many. Deleting either the Financeiro or the CaixaAbertura
            // deletes the link row.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<Guid>("FinanceiroId");

                    b.Property<Guid>("CaixaAberturaId");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // Afericao uses LancamentoId as both its primary key and its foreign key to
            // Lancamento. Although the relationship is declared one-to-many from Lancamento's
            // side, the key allows at most one row per Lancamento. The table is named
            // CombustivelAbastecimentoAfericao, not after the entity.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.Property<Guid>("LancamentoId");

                    b.Property<bool>("Eliminado");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("CombustivelAbastecimentoAfericao");
                });

            // A Bico belongs both to a Bomba and to a Tanque through required keys, each with
            // cascade delete, so deleting either removes the Bico and, through it, its
            // abastecimentos and closing readings. NumeroBico is a byte and NumeroLogico a
            // required string of up to 3 characters; neither is unique, so the database does not
            // reject duplicate numbers. The table is CombustivelBombaBico.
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

            // Stored in the table CombustivelAbastecimento. BicoId and EmpresaId are required,
            // while FuncionarioId is a nullable Guid, so a row can be saved with no employee.
            // Preco and Quantidade are separate decimals and the model keeps no total for them.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("BicoId");

                    b.Property<DateTime>("DataAbastecimento");

                    b.Property<byte>("EmpresaId");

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

            // A Tanque needs an Empresa and a Produto; both relationships are declared with no
            // inverse collection on Empresa or Produto. Capacidade and Estoque are decimals with
            // no check between them in the model, so keeping the stock within capacity is up to
            // the code that writes them. NumeroTanqueLmc is a byte.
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

            // Each row is one reading of a Tanque on DataLeitura. Only TanqueId is indexed and
            // nothing makes (TanqueId, DataLeitura) unique, so the database accepts several
            // readings for the same tank and date.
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

            // Estacao belongs to an Empresa. NomeEstacao is its only required string; every
            // optional string has an explicit maximum length. SatNumeroCaixa and
            // TipoDocumentoFiscal are ints with no database default.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CertificadoSenha")
                        .HasMaxLength(20);

                    b.Property<string>("CertificadoSerialNumber")
                        .HasMaxLength(300);

                    b.Property<byte>("EmpresaId");

                    b.Property<string>("EnderecoConcentrador")
                        .HasMaxLength(100);

                    b.Property<string>("ImpressoaFiscal")
                        .HasMaxLength(300);

                    b.Property<string>("NomeEstacao")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("SatCodigoAtivacao")
                        .HasMaxLength(40);

                    b.Property<int>("SatNumeroCaixa");

                    b.Property<int>("TipoDocumentoFiscal");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            // A Compra ties together an Empresa, a Lancamento and a Pessoa, each required and
            // indexed. NumeroNota and Serie are required strings of up to 10 and 3 characters,
            // while ChaveAcesso is optional. The Total columns are independent decimals; nothing
            // in the model derives TotalCompra from the other totals.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.Property<Guid>("Id");

                    // AtualizaEstoque has the database default true. On insert EF leaves the
                    // column out when the property holds false, the CLR default for bool, and the
                    // database then stores true; an update after the row exists writes false as
                    // given.
                    b.Property<bool>("AtualizaEstoque")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true);

                    b.Property<string>("ChaveAcesso")
                        .HasMaxLength(44);

                    b.Property<DateTime>("DataEntrega");

                    b.Property<DateTime>("DataNota");

                    b.Property<decimal>("Desconto");

                    b.Property<byte>("EmpresaId");

                    b.Property<bool>("FreteIncluso");

                    b.Property<Guid>("LancamentoId");

                    b.Property<string>("NumeroNota")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<Guid>("PessoaId");

                    b.Property<string>("Serie")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<decimal>("TotalCofins");

                    b.Property<decimal>("TotalCompra");

                    b.Property<decimal>("TotalFrete");

                    b.Property<decimal>("TotalIcms");

                    b.Property<decimal>("TotalIpi");

                    b.Property<decimal>("TotalOutros");

                    b.Property<decimal>("TotalPago");

                    b.Property<decimal>("TotalPis");

                    b.Property<decimal>("TotalProduto");

                    b.Property<decimal>("TotalSt");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Compra");
                });

            // One line of a Compra, linked to its Compra, a Produto and a FiscalNatureza, all
            // required with cascade delete. Cfop, CstIcms, CstIpi and CstPisCofins are required;
            // CstIpi has no length and maps to text. Unidade is an optional string of up to 4
            // characters and is only a column: no relationship to the Unidade entity is declared
            // for it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaIcms");

                    b.Property<decimal>("AliquotaIcmsSt");

                    b.Property<decimal>("AliquotaIpi");

                    b.Property<decimal>("AliquotaPis");

                    b.Property<decimal>("BaseIcms");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<decimal>("BaseIpi");

                    b.Property<decimal>("BasePisCofins");

                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<Guid>("CompraId");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<string>("CstIpi")
                        .IsRequired();

                    b.Property<string>("CstPisCofins")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<Guid>("FiscalNaturezaId");

                    // This FracaoVenda belongs to CompraProduto and is not touched by Up; the
                    // column Up adds is the FracaoVenda of CompraProdutoFornecedorCodigo below.
                    b.Property<decimal>("FracaoVenda");

                    b.Property<decimal>("MvaSt");

                    b.Property<decimal>("Preco");

                    b.Property<decimal>("PrecoCustoMedio");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.Property<decimal>("ReducaoIcms");

                    b.Property<decimal>("ReducaoIcmsSt");

                    b.Property<decimal>("TotalCofins");

                    b.Property<decimal>("TotalDesconto");

                    b.Property<decimal>("TotalFrete");

                    b.Property<decimal>("TotalIcms");

                    b.Property<decimal>("TotalIcmsSt");

                    b.Property<decimal>("TotalIpi");

                    b.Property<decimal>("TotalOutros");

                    b.Property<decimal>("TotalPis");

                    b.Property<decimal>("TotalProduto");

                    b.Property<string>("Unidade")
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    b.HasIndex("CompraId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CompraProduto");
                });

            // Maps a supplier's own code for a product to a Produto and is the entity whose table
            // Up changes. FracaoVenda appears among its properties because this model describes
            // the state after the column has been added.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoProdutoFornecedor")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<Guid>("FornecedorId");

                    // The model sets no HasDefaultValue for FracaoVenda, so EF always writes the
                    // entity's value on insert; the default of 0 from AddColumn matters for the
                    // rows that were present when Up ran.
                    b.Property<decimal>("FracaoVenda");

                    b.Property<Guid>("ProdutoId");

                    b.HasKey("Id");

                    b.HasIndex("ProdutoId");

                    // The unique index on (FornecedorId, CodigoProdutoFornecedor) lets a supplier
                    // code appear once per supplier: inserting a second row with the same
                    // Fornecedor and code fails, while the same code under a different Fornecedor
                    // is accepted. Because FornecedorId leads this index, EF declares no separate
                    // index for that foreign key, unlike ProdutoId just above.
                    b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                        .IsUnique();

                    b.ToTable("CompraProdutoFornecedorCodigo");
                });

            // Splits a CompraProduto line across tanks: each row records the Quantidade delivered
            // into one Tanque. The model keeps no rule that these quantities add up to the
            // Quantidade of the purchase line.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("CompraProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.Property<Guid>("TanqueId");

                    b.HasKey("Id");

                    b.HasIndex("CompraProdutoId");

                    b.HasIndex("TanqueId");

                    b.ToTable("CompraProdutoTanque");
                });

            // Keyed by CompraId, which is also its foreign key to Compra, so a purchase has at
            // most one transport row. Motorista, Placa and Veiculo are required;
            // NumeroConhecimento is optional.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.Property<Guid>("CompraId");

                    b.Property<string>("Motorista")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("NumeroConhecimento")
                        .HasMaxLength(20);

                    b.Property<string>("Placa")
                        .IsRequired()
                        .HasMaxLength(8);

                    b.Property<string>("Veiculo")
                        .IsRequired()
                        .HasMaxLength(90);

                    b.HasKey("CompraId");

                    b.ToTable("CompraTransporte");
                });

            // The header of a fiscal document. It requires an Empresa, a FiscalNatureza, a
            // Lancamento and a Pessoa, and may point at a FiscalPedido through the nullable
            // DocumentoFiscalPedidoId. NumeroNota and Serie are ints here, whereas Compra stores
            // them as strings. The owned Cpf value, mapped further down, adds a Documento column
            // to this table.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaUf");

                    b.Property<decimal>("BaseIcms");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<int>("CodigoChave");

                    b.Property<DateTime>("DataNota");

                    b.Property<DateTime?>("DataSaida");

                    // FiscalPedido rows point back at Fiscal through a required FiscalId, so the
                    // two tables refer to each other; keeping this side nullable lets a Fiscal row
                    // be written before any FiscalPedido for it exists.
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

            // Keyed by the pair (UfOrigem, UfDestino), each up to 2 characters, so there is
            // exactly one rate row per origin and destination; as key parts both columns are
            // required even though the properties do not say so. Looking a rate up by both states
            // uses the primary key index.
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

                    b.HasKey("UfOrigem", "UfDestino");

                    b.ToTable("FiscalAliquota");
                });

            // Only a plain index covers FiscalId, so one Fiscal can have several access key rows.
            // ChaveAcesso (44 characters) and LoteProtocolo are required, while DataAutorizacao,
            // DigestValue and Protocolo are optional, so a row can be stored before those values
            // are known.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasMaxLength(44);

                    b.Property<DateTime?>("DataAutorizacao");

                    b.Property<string>("DigestValue")
                        .HasMaxLength(50);

                    b.Property<Guid>("FiscalId");

                    b.Property<int>("Lote");

                    b.Property<string>("LoteProtocolo")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<string>("Protocolo")
                        .HasMaxLength(400);

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalChaveAcesso");
                });

            // An event on a Fiscal, also tied to a Lancamento. ConteudoXml is optional and limited
            // to 20000 characters. Sequencial is a plain int with no unique index, so the database
            // does not prevent two events with the same number on one Fiscal.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoEvento")
                        .IsRequired()
                        .HasMaxLength(8);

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

            // NumeroInicial and NumeroFinal bound a range of numbers for a Modelo and Serie; the
            // model holds no check that the start is not above the end. Xml and Motivo are
            // required with limits of 20000 and 5000 characters. The row refers to nothing but its
            // Lancamento.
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

                    b.Property<string>("Xml")
                        .IsRequired()
                        .HasMaxLength(20000);

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalInutilizacao");
                });

            // Holds CFOP codes and calculation flags for a kind of operation. CompraProduto and
            // Fiscal refer to it with cascade delete, so deleting a natureza deletes every
            // purchase line and fiscal document that uses it, and the fiscal documents take their
            // items, payments and events with them.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("CalculaIcms");

                    b.Property<bool>("CalculaIpi");

                    b.Property<bool>("CalculaPisCofins");

                    b.Property<bool>("CalculaSt");

                    // The four CfopCombustivel properties and Cop have neither IsRequired nor a
                    // maximum length, so they are nullable text columns, unlike the other Cfop
                    // properties, which are required and limited to 4 characters.
                    b.Property<string>("CfopCombustivelDE");

                    b.Property<string>("CfopCombustivelDEFaturamentoDiferenteEntrega");

                    b.Property<string>("CfopCombustivelFE");

                    b.Property<string>("CfopCombustivelFEFaturamentoDiferenteEntrega");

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

                    b.Property<string>("CfopTribPJFEComInsc")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("Cop");

                    b.Property<int>("CstPisCofins");

                    b.Property<int>("Finalidade");

                    // MovimentacaoEstoqueGrupoId is optional. Its relationship sets no delete
                    // behaviour, so EF applies ClientSetNull, its default for optional
                    // relationships: the database does not cascade, and deleting a referenced
                    // MovimentacaoEstoqueGrupo fails unless the referencing naturezas are loaded,
                    // in which case EF sets this column to null.
                    b.Property<Guid?>("MovimentacaoEstoqueGrupoId");

                    b.Property<string>("Natureza")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Operacao");

                    b.Property<bool>("PrecoCusto");

                    b.Property<bool>("RelacionaNotaEcf");

                    b.Property<int>("Tributo");

                    b.HasKey("Id");

                    b.HasIndex("MovimentacaoEstoqueGrupoId");

                    b.ToTable("FiscalNatureza");
                });

            // Payment lines of a Fiscal. Sequencia is a byte, so it can number lines from 0 to
            // 255, and no unique index stops two lines of one Fiscal from sharing a number.
            // Recebido and Valor are separate decimals.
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

            // Keyed by FiscalPagamentoId, the same value as the FiscalPagamento it extends, so a
            // payment has at most one card row. AdquirenteId is required. NSU and
            // NumeroAutorizacao set neither a length nor IsRequired and map to nullable text.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    b.Property<Guid>("FiscalPagamentoId");

                    b.Property<Guid>("AdquirenteId");

                    b.Property<string>("NSU");

                    b.Property<string>("NumeroAutorizacao");

                    b.Property<int>("TipoIntegracao");

                    b.HasKey("FiscalPagamentoId");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("FiscalPagamentoCartao");
                });

            // Links a Fiscal to a Venda; both keys are required and cascade. Nothing makes the
            // pair unique, so the database accepts the same Venda linked to the same Fiscal more
            // than once.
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

            // One item of a Fiscal with its Produto. The item keeps its own Ncm, Cfop, CstIcms,
            // Cest, CodigoBarra and Descricao columns, so the values stored with an item stay as
            // written even when the Produto row is later changed. The many tax and total columns
            // are independent decimals with no derivation in the model.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaFCP");

                    b.Property<decimal>("AliquotaII");

                    b.Property<decimal>("AliquotaIcmsAproveitado");

                    b.Property<decimal>("AliquotaIcmsIss");

                    b.Property<decimal>("AliquotaIcmsSt");

                    b.Property<decimal>("AliquotaIpi");

                    b.Property<decimal>("AliquotaPis");

                    b.Property<decimal>("BaseCalculoIpi");

                    b.Property<decimal>("BaseII");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<decimal>("BasePisCofins");

                    b.Property<string>("Cest")
                        .HasMaxLength(7);

                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasMaxLength(4);

                    b.Property<string>("CodigoBarra")
                        .HasMaxLength(14);

                    b.Property<decimal>("CreditoIcmsAproveitado");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<int>("CstPisCofins")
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

                    b.Property<decimal>("ReducaoBaseCalculoIcms");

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

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasMaxLength(44);

                    b.Property<Guid>("FiscalId");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaNFe");
                });

            // Holds service URLs per Uf, Modelo, Ambiente and FormaEnvio. No index or unique
            // constraint covers those four columns, so the database accepts duplicate combinations
            // and a lookup by them has no index to use. The six UrlNfe columns are required;
            // UrlDanfe and UrlQrcode are optional; each is limited to 600 characters.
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

            // A header for a set of tax rates, with Chave, Fonte, Uf and Versao all required. Its
            // IBPTaxNcm rows hang off it with cascade delete, so deleting an IBPTax row removes
            // every NCM rate loaded under it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Chave")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<DateTime>("DataValidade");

                    b.Property<string>("Fonte")
                        .IsRequired()
                        .HasMaxLength(60);

                    b.Property<string>("Uf")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<string>("Versao")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("IBPTax");
                });

            // Id is generated on add, unlike the IBPTax key. NCM is a required string of up to 10
            // characters with no index, so finding a rate by NCM can narrow the search only
            // through the IBPTaxId index.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("AliquotaEstadual");

                    b.Property<decimal>("AliquotaFederalImportado");

                    b.Property<decimal>("AliquotaFederalNacional");

                    b.Property<decimal>("AliquotaMunicipal");

                    b.Property<Guid>("IBPTaxId");

                    b.Property<string>("NCM")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.HasIndex("IBPTaxId");

                    b.ToTable("IBPTaxNcm");
                });

            // Lancamento is the row most other tables point at through LancamentoId. It requires
            // an Empresa and a Usuario; deleting either cascades to the Lancamento and from there
            // to every table that references Lancamento with cascade, such as Compra, Fiscal,
            // Venda, Financeiro, Comanda and the caixa tables.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("UsuarioId");

                    b.HasKey("Id");

                    // Apart from the foreign key indexes, DataLancamento has its own non-unique
                    // index, so filters on the date alone can use an index.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // Id is generated on add. Each movement needs a Lancamento and a
            // MovimentacaoEstoqueGrupo; the Lancamento relationship has no inverse collection.
            // Observacao has no length and maps to nullable text.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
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

            // A Comanda needs only a Lancamento and an Identificacao of up to 100 characters,
            // which is not unique in the model. Its items live in ComandaItem and the changes made
            // to it in ComandaOperacao with their ComandaOperacaoItem rows, all cascading from the
            // Comanda.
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

                    // The table name ComandaOperacaItem is spelled differently from the entity
                    // ComandaOperacaoItem, so SQL written by hand has to use the name exactly as
                    // given here.
                    b.ToTable("ComandaOperacaItem");
                });

            // A sale needs a Cliente, a Funcionario and a Lancamento. FinanceiroId is nullable, so
            // a sale can be saved without a Financeiro row. Cupom is optional. TotalProdutos,
            // TotalDesconto and TotalLiquido are separate columns with no rule among them in the
            // model.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ClienteId");

                    b.Property<string>("Cupom")
                        .HasMaxLength(10);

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

            // One line of a Venda with its Produto; FuncionarioId is optional, so a line can carry
            // its own employee or none. PisCofinsCst is a required string of up to 2 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<Guid>("Id");

                    // AliquotaIcms has the database default 0m, which equals its CLR default, so
                    // whether EF sends 0 or leaves the column to the database, a new line without
                    // a rate is stored with 0.
                    b.Property<decimal>("AliquotaIcms")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0m);

                    b.Property<Guid?>("FuncionarioId");

                    b.Property<string>("PisCofinsCst")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<decimal>("Preco");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.Property<decimal>("TotalBruto");

                    b.Property<decimal>("TotalDesconto");

                    b.Property<decimal>("TotalLiquido");

                    // Tributo defaults to 1 in the database: a new item whose Tributo is 0 is
                    // inserted without the column and stored as 1.
                    b.Property<int>("Tributo")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.Property<Guid>("VendaId");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("ProdutoId");

                    b.HasIndex("VendaId");

                    b.ToTable("VendaItem");
                });

            // Keyed by VendaItemId, the same value as the VendaItem it extends, so an item links
            // to at most one FilaAbastecimento. The other direction is one-to-many:
            // FilaAbastecimentoId is not unique, so several items may point at the same
            // abastecimento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<Guid>("VendaItemId");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // Keyed by VendaId, so a sale has at most one vehicle row. Km is a long; Inventario
            // has no length and maps to nullable text.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.Property<Guid>("VendaId");

                    b.Property<string>("Inventario");

                    b.Property<long>("Km");

                    b.Property<string>("Motorista")
                        .HasMaxLength(100);

                    b.HasKey("VendaId");

                    b.ToTable("VendaVeiculo");
                });

            // An acquirer set up for one Empresa and tied to a Fornecedor. Its card brands are in
            // AdquirenteBandeira, whose plans are in AdquirenteBandeiraPlano, and its devices in
            // AdquirenteMeio; all of them cascade from the Adquirente, as do FiscalPagamentoCartao
            // rows that refer to it.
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

            // Joins an Adquirente and a CartaoBandeira. Nothing makes the pair unique, so the
            // database accepts the same brand attached to one acquirer twice. Id is generated on
            // add.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteId");

                    b.Property<byte>("CartaoBandeiraId");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.HasIndex("CartaoBandeiraId");

                    b.ToTable("AdquirenteBandeira");
                });

            // Holds a Comissao for a given number of Parcelas and TipoCartao under one
            // AdquirenteBandeira. Parcelas is a byte, so it ranges from 0 to 255, and no unique
            // index prevents two plans with the same Parcelas and TipoCartao.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteBandeiraId");

                    b.Property<decimal>("Comissao");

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

                    // Ativo has the database default true: on insert EF omits the column when the
                    // property is false, the CLR default, and the device is stored as active; an
                    // update after insert can set it to false.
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

            // CartaoBandeira is keyed by a byte with no value generation, so brands take fixed ids
            // from 0 to 255 set by whatever inserts them. AdquirenteBandeira and
            // FinanceiroValorCartao refer to a brand by that byte.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", b =>
                {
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

            // ContaGrupo forms a tree: ContaGrupoPaiId points at another ContaGrupo and is null
            // for a top-level group. Nivel and Ordem are stored values; the model derives neither
            // from the position in the tree. TipoOperacao is a required single character.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    // Ativo defaults to true in the database, so a new group inserted with Ativo
                    // false is stored as active; only an update afterwards writes false.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true);

                    b.Property<string>("ContaContabil")
                        .HasMaxLength(150);

                    b.Property<Guid?>("ContaGrupoPaiId");

                    b.Property<int>("Nivel");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<int>("Ordem");

                    b.Property<int>("TipoContabil");

                    b.Property<int>("TipoGrupo");

                    b.Property<string>("TipoOperacao")
                        .IsRequired()
                        .HasMaxLength(1);

                    b.Property<bool>("VisualizaMovimento");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoPaiId");

                    b.ToTable("ContaGrupo");
                });

            // A financial document for a Pessoa within an Empresa, tied to a Lancamento; its
            // amounts are FinanceiroValor rows. Documento and Historico are required. Eliminado
            // has the database default false, equal to its CLR default, so a new row is stored as
            // false unless set to true.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("Conta");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<string>("Documento")
                        .IsRequired()
                        .HasMaxLength(10);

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

            // An amount of a Financeiro with DataVencimento, Valor and Saldo, classified by a
            // ContaGrupo. Numero is a required string of up to 5 characters. Its optional
            // one-to-one extensions are FinanceiroValorCheque, FinanceiroValorHistorico,
            // FinanceiroValorJuro and FinanceiroValorObservacao, each keyed by FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("ContaEspecie");

                    b.Property<Guid>("ContaGrupoId");

                    // ContaId is a byte column with no relationship declared in this model, so the
                    // database holds no foreign key for it.
                    b.Property<byte>("ContaId");

                    b.Property<DateTime>("DataVencimento");

                    b.Property<Guid>("FinanceiroId");

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(5);

                    b.Property<decimal>("Saldo");

                    b.Property<decimal>("Valor");

                    // ValorEspecie defaults to 1 in the database: a new value whose ValorEspecie
                    // is 0 is inserted without the column and stored as 1.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // Keyed by LancamentoId, so one Lancamento records at most one change in this table;
            // each row keeps the previous and current amount of a FinanceiroValor. A
            // FinanceiroValor can collect many changes, each under its own Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    b.Property<Guid>("LancamentoId");

                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<decimal>("ValorAnterior");

                    b.Property<decimal>("ValorAtual");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorAlteracao");
                });

            // Card details of a FinanceiroValor. Several rows may exist for one FinanceiroValor,
            // numbered by the byte Ordem, and no unique index enforces distinct Ordem values.
            // CodigoAutorizacao, Nsu, IdFila and Parcela are required.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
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

            // Keyed by FinanceiroValorId, so a FinanceiroValor has at most one cheque, and tied to
            // the CaixaAbertura that received it. Banco, Emitente and Numero are required. The
            // emitter's CPF/CNPJ is an owned value mapped further down into this table's Documento
            // column.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<Guid>("CaixaAberturaId");

                    b.Property<bool>("Devolvido");

                    b.Property<string>("Emitente")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<int>("Status");

                    b.HasKey("FinanceiroValorId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("FinanceiroValorCheque");
                });

            // Each transfer of a cheque is its own row under its own Lancamento, so one cheque can
            // collect many transfers.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("FinanceiroValorChequeId");

                    b.Property<Guid>("LancamentoId");

                    b.HasKey("Id");

                    b.HasIndex("FinanceiroValorChequeId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorChequeTransferencia");
                });

            // Records an amount of a FinanceiroValor under a ContaGrupo and a Lancamento. All
            // three keys are required and cascade, so deleting any of those principals removes the
            // flow rows that refer to it.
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

            // FinanceiroValorHistorico, FinanceiroValorJuro and FinanceiroValorObservacao all use
            // FinanceiroValorId as their primary key, so each FinanceiroValor has at most one row
            // in each of these tables.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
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

            // Second pass over the same entity names: calling Entity with a name already used
            // extends that entity instead of creating another. Each HasOne names the principal
            // type and this entity's navigation; WithMany or WithOne names the inverse navigation
            // on the principal, or none when left empty. OnDelete(Cascade) becomes ON DELETE
            // CASCADE on the foreign key.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    // Deleting an Empresa cascades here and to every other table whose EmpresaId
                    // is declared with cascade: ProdutoEstoque, CaixaAbertura, FilaAbastecimento,
                    // Tanque, Estacao, Compra, Fiscal, Lancamento, Financeiro and Adquirente, and
                    // from those onward.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("BackupArquivoXmls")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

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

                    // ServidorEmail is an owned value stored in the Empresa table itself. Its
                    // EmpresaId key carries the owner's Id, and since no column names are set, its
                    // properties become extra Empresa columns named by EF convention from the
                    // navigation and property names, such as ServidorEmail_Email. Porta and
                    // RequerConexaoSeguraSslTls are value types; the strings are optional.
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

                            // Mapping the owned type to the table Empresa is what makes it share
                            // the owner's row instead of getting a table of its own.
                            b1.ToTable("Empresa");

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
                    // Deleting a Cidade deletes its Pessoa rows, and each of those cascades into
                    // Cliente, Empresa, Fornecedor, Funcionario, Compra, Fiscal and Financeiro, so
                    // a single Cidade delete can reach most of the database. PostgreSQL accepts
                    // the several cascade paths this creates.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // CpfCnpj is an owned CPFCNPJ value stored in the Pessoa row, keyed by the
                    // owner's Id through PessoaId.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId");

                            // HasColumnName fixes the column as Documento instead of the
                            // convention's CpfCnpj_Documento, limited to 14 characters. Fiscal and
                            // FinanceiroValorCheque map the same value object the same way, each
                            // to a Documento column in its own table.
                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa")
                                .WithOne("CpfCnpj")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "PessoaId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            // All four principals of Produto cascade, so deleting a Fornecedor, ProdutoGrupo,
            // ProdutoMarca or Unidade deletes every product using it, and with each product its
            // stock rows, purchase and fiscal items, supplier codes, comanda and sale items, and
            // the tanks that hold it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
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

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    // In a one-to-one EF cannot tell which side holds the key, so HasForeignKey
                    // names the dependent type; here it is CaixaFechamento, whose primary key
                    // CaixaAberturaId doubles as the foreign key.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The closing's Lancamento has no inverse collection on Lancamento, unlike the
                    // opening's CaixaAberturas, so a Lancamento cannot navigate to the closings
                    // made under it.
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

                    // CaixaFinanceiro is the dependent of a one-to-one with Financeiro through its
                    // key FinanceiroId, and of a one-to-many with CaixaAbertura; deleting either
                    // principal removes the link.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    // FilaAbastecimento has no collection of aferições; the relationship is
                    // reachable only from the Afericao side.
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

                    // FuncionarioId is optional and no OnDelete is set, so EF uses ClientSetNull:
                    // the database holds no cascade, and deleting a Funcionario that
                    // abastecimentos still reference fails unless those rows are loaded, in which
                    // case EF sets their FuncionarioId to null on save.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    // Tanque's relationships to Empresa and Produto have no inverse navigations,
                    // so Empresa and Produto cannot list their tanks; both still cascade on
                    // delete.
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

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Compras")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Compras")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Compras")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("CompraId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("FiscalNaturezaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    // Deleting the Fornecedor or the Produto removes the code mapping along with
                    // its FracaoVenda value.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", "CompraProduto")
                        .WithMany("Tanques")
                        .HasForeignKey("CompraProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("CompraProdutoTanques")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithOne("CompraTransporte")
                        .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    // DocumentoFiscalPedidoId is optional with no OnDelete, so EF applies
                    // ClientSetNull and the database blocks deleting a FiscalPedido that a Fiscal
                    // not loaded into the context still points at.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", "DocumentoFiscalPedido")
                        .WithMany()
                        .HasForeignKey("DocumentoFiscalPedidoId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Fiscais")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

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

                    // Fiscal reuses the CPFCNPJ owned type under the navigation Cpf. Its key
                    // FiscalId carries the owning Fiscal's Id, and its Documento value is stored
                    // in the Fiscal row.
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

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalChavesAcesso")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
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
                    // The natureza's stock movement group has no inverse collection, and without
                    // OnDelete the relationship gets ClientSetNull rather than a database cascade.
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                        .WithMany()
                        .HasForeignKey("MovimentacaoEstoqueGrupoId");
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

                    // FiscalPagamentoCartao is the dependent side of this one-to-one, keyed by
                    // FiscalPagamentoId, so it is removed with its payment; it is also removed
                    // when its Adquirente is deleted.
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

                    // Deleting a Venda cascades to its FiscalPedido links; the Fiscal they point
                    // at is kept, since the cascade runs only from principal to dependent.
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

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                        .WithMany("IBPTaxNcms")
                        .HasForeignKey("IBPTaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    // Lancamento depends on Empresa, with no inverse collection, and on Usuario;
                    // both cascade, so deleting a Usuario removes every Lancamento it made and all
                    // rows that cascade from those.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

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
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Venda.FinanceiroId is optional with no delete behaviour, so EF applies
                    // ClientSetNull: deleting a Financeiro still referenced by a Venda fails at
                    // the database unless that Venda is loaded, in which case EF clears its
                    // FinanceiroId.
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
                    // The per-item Funcionario is optional and, with no OnDelete, gets
                    // ClientSetNull instead of a cascade.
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

                    // VendaItemAbastecimento is the dependent of a one-to-one with VendaItem
                    // through its key VendaItemId, so deleting the item, or the abastecimento it
                    // points at, deletes the link row.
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
                    // The parent link of the ContaGrupo tree sets no delete behaviour, so EF uses
                    // ClientSetNull: the database does not cascade, and deleting a group whose
                    // children are not loaded fails on the foreign key, while loaded children get
                    // ContaGrupoPaiId set to null and become top-level groups.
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
                    // A cheque belongs to the CaixaAbertura that received it and is deleted with
                    // that opening, as well as with its FinanceiroValor.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorCheque")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The cheque's emitter document reuses CPFCNPJ under the navigation Cpf and is
                    // stored in the FinanceiroValorCheque row through the Documento column.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            // The key name FinanceiroValorChequeFinanceiroValorId is built by EF
                            // from the owner's type name and key name; its value is the cheque's
                            // FinanceiroValorId, which is what ties the owned value to its row.
                            b1.Property<Guid>("FinanceiroValorChequeFinanceiroValorId");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("FinanceiroValorChequeFinanceiroValorId");

                            b1.ToTable("FinanceiroValorCheque");

                            b1.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque")
                                .WithOne("Cpf")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FinanceiroValorChequeFinanceiroValorId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorCheque")
                        .WithMany("FinanceiroValorChequeTransferencias")
                        .HasForeignKey("FinanceiroValorChequeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorChequeTransferencias")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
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
                    // Observacao is the one-to-one note of a FinanceiroValor, keyed by
                    // FinanceiroValorId; like the Historico and Juro rows above, it is deleted
                    // together with its FinanceiroValor.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("Observacao")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
