/*
 * Adds an optional activation-code column of up to 40 characters to Estacao, and replaces
 * VendaItem's IcmsCst text column with a numeric AliquotaIcms and an integer Tributo. It then
 * declares the whole PostgreSQL model as it stands once those changes are in place. EF Core runs
 * Up to move the database forward past this migration and Down to roll it back, and the two
 * methods undo each other column for column. BuildTargetModel gives EF Core the model state after
 * Up, so its Estacao and VendaItem entries must agree with the columns Up creates. A rollback
 * loses data, because Up discards every IcmsCst value and Down recreates only an empty column
 * filled with its default.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// Binds this migration to DRAMERELContext and, through the Migration attribute, gives it its
    /// id. EF Core applies migrations in id order and records each applied id in its history table,
    /// so the id must stay exactly as written. A changed id is taken for a new, unapplied
    /// migration, and Up would then run again against a database that already has the column and
    /// fail on the duplicate.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191025130251_Estacao_SatCodigoAtivacao")]
    public class Estacao_SatCodigoAtivacao : Migration
    {
        /// <summary>
        /// The steps run in the order written, and each becomes its own ALTER TABLE statement.
        /// Existing rows survive every step except the dropped column. As a traced example, an
        /// Estacao row that existed before Up afterwards has a null SatCodigoAtivacao. A VendaItem
        /// row that had an IcmsCst value afterwards has AliquotaIcms 0 and Tributo 1, and its CST
        /// text is gone.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing Estacao rows need no default and stay null until
            // a code is saved. maxLength 40 makes it character varying(40), and PostgreSQL raises
            // an error for a longer value rather than storing it. The target model below repeats
            // this length and optionality for Estacao.
            migrationBuilder.AddColumn<string>(
                name: "SatCodigoAtivacao",
                table: "Estacao",
                maxLength: 40,
                nullable: true);

            // The sale item keeps its ICMS rate and tax situation in place of the CST text.
            migrationBuilder.DropColumn(
                name: "IcmsCst",
                table: "VendaItem");

            // This column is non-nullable, so PostgreSQL must fill every existing VendaItem row
            // while adding it; defaultValue supplies 0 for that. Without a default the ALTER would
            // fail on a table that already has rows. The value also becomes the column's database
            // default, which matches HasDefaultValue(0m) in the target model. The explicit numeric
            // type has no precision or scale, so any decimal the entity holds is stored as is.
            migrationBuilder.AddColumn<decimal>(
                name: "AliquotaIcms",
                table: "VendaItem",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Same pattern as the rate: existing rows, and inserts that omit the column, get 1. In
            // the target model this default is paired with ValueGeneratedOnAdd, so EF leaves the
            // column out of an INSERT while the property still holds 0, the int default. That row
            // is then stored with 1, not 0.
            migrationBuilder.AddColumn<int>(
                name: "Tributo",
                table: "VendaItem",
                type: "integer",
                nullable: false,
                defaultValue: 1);
        }

        /// <summary>
        /// Reverses Up when the database is rolled back below this migration: it removes the three
        /// added columns and restores IcmsCst. Activation codes, rates and tax situations saved
        /// since Up are discarded, and no step rebuilds IcmsCst from them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The activation codes are dropped with the column; this migration keeps no copy of
            // them anywhere else.
            migrationBuilder.DropColumn(
                name: "SatCodigoAtivacao",
                table: "Estacao");

            // The two VendaItem columns go before IcmsCst returns. No step reads from another, so
            // the order among these drops does not change the result.
            migrationBuilder.DropColumn(
                name: "AliquotaIcms",
                table: "VendaItem");

            migrationBuilder.DropColumn(
                name: "Tributo",
                table: "VendaItem");

            // Recreates IcmsCst as a required character varying(3). The column is non-nullable on
            // a table that may already hold rows, so a default is given to let the ALTER succeed.
            // Every existing row receives that default, because the values dropped by Up no longer
            // exist.
            migrationBuilder.AddColumn<string>(
                name: "IcmsCst",
                table: "VendaItem",
                type: "character varying(3)",
                maxLength: 3,
                nullable: false,
                defaultValue: "");
        }

        /// <summary>
        /// Declares every entity, column, key, index and relationship of DRAMERELContext as they
        /// stand after Up. Entity types are named by strings, so this snapshot does not depend on
        /// the current domain classes compiling or keeping their shape. The first pass declares
        /// each entity's columns, key, indexes and table. A second pass, starting again with
        /// Cliente, adds foreign keys, delete behavior and owned types. If an entry here disagrees
        /// with the real schema, later generated migrations are computed against the wrong starting
        /// point.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These settings apply to the whole model. SerialColumn tells Npgsql to make integer
            // keys that are marked as generated into serial columns backed by a sequence. 63 is
            // PostgreSQL's identifier limit, so EF shortens generated key, index and constraint
            // names that would be longer. ProductVersion records the EF Core build that wrote this
            // model.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Most Guid keys in this model, this one included, carry no ValueGeneratedOnAdd. For
            // those keys EF never creates a value, so the application must assign each Id before
            // the insert.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<System.Guid>("Id");

                    // IsFixedLength makes Npgsql use character(7) rather than character varying.
                    // PostgreSQL pads a shorter value with trailing spaces, so a six-character
                    // code is stored as seven characters.
                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Fixed at two characters in the same way, as character(2). Other UF-like
                    // columns in this model, such as those in FiscalAliquota and FiscalUrl, are
                    // variable-length, so comparing them with this column can meet the padding.
                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasMaxLength(2);

                    // Deleting a Cidade reaches far: the relationship pass cascades it to every
                    // Pessoa in that city, and on from there.
                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // PessoaId carries a plain, non-unique index, so one Pessoa can have several Cliente
            // rows. Observacao has no IsRequired, so it may be null.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<bool>("Bloqueado");

                    // DiaFechamento is a byte, so it can only hold 0 to 255; the schema places no
                    // narrower limit on it.
                    b.Property<byte>("DiaFechamento");

                    b.Property<int>("FormaFechamento");

                    b.Property<decimal>("LimiteCredito");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    b.Property<System.Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // The key is a byte, so ids range from 0 to 255, and every table that stores EmpresaId
            // uses the same byte type. The key is not marked as generated, so each company's id is
            // chosen by the application.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    // HasDefaultValue together with ValueGeneratedOnAdd means EF leaves the column
                    // out of an INSERT while the property holds its CLR default. The database
                    // default then applies. For example, an Empresa inserted with AmbienteNFe 0 is
                    // stored with 1; a stored 0 can only come from a later update. Every defaulted
                    // column below follows the same rule.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(200);

                    // The same defaulting rule with a decimal: an Empresa inserted with
                    // JurosDemora 0 is stored with 2.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(2m);

                    // Licenca is required and holds up to 5000 characters, so an Empresa cannot be
                    // inserted without it.
                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<string>("NFCeCsc")
                        .HasMaxLength(100);

                    // The series and next-number columns for both document types are non-null ints
                    // with no database default. An insert stores whatever the entity holds,
                    // including 0.
                    b.Property<int>("NFCeCscNumeroOrdem");

                    b.Property<int>("NFCeNumero");

                    b.Property<int>("NFCeSerie");

                    b.Property<int>("NFeNumero");

                    b.Property<int>("NFeSerie");

                    b.Property<System.Guid>("PessoaId");

                    b.Property<int>("RegimeTributario");

                    // This company-level value is optional and holds up to 5000 characters. It
                    // sits beside the per-station SatCodigoAtivacao that Up adds to Estacao.
                    b.Property<string>("SATCodigoAssociacao")
                        .HasMaxLength(5000);

                    // TipoEmpresa follows the same defaulting rule: an insert with 0 is stored as
                    // 1.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // A supplier hangs off a Pessoa, and Produto and Adquirente rows in turn require a
            // Fornecedor. Deleting a supplier therefore cascades into both of those tables.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasMaxLength(1000);

                    b.Property<System.Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // DataAdmissao is the only nullable date here; Salario is an unbounded numeric. The
            // employee is referenced by users, cash openings, fuelings, sales and sale items.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.DateTime?>("DataAdmissao");

                    b.Property<string>("NumeroPis")
                        .HasMaxLength(12);

                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasMaxLength(1000);

                    b.Property<System.Guid>("PessoaId");

                    b.Property<decimal>("Salario");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // This is the central party record that Cliente, Empresa, Fornecedor, Funcionario,
            // Fiscal and Financeiro point to through PessoaId. Apelido and Nome are its only
            // required text columns. CidadeId is required, so the Cidade row must exist first. The
            // CPF/CNPJ document is not declared here: it comes from the owned CpfCnpj type in the
            // relationship pass and is stored in this same table.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("Apelido")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("Bairro")
                        .HasMaxLength(100);

                    b.Property<string>("Celular")
                        .HasMaxLength(15);

                    b.Property<string>("Cep")
                        .HasMaxLength(9);

                    b.Property<System.Guid>("CidadeId");

                    b.Property<string>("Complemento")
                        .HasMaxLength(150);

                    b.Property<System.DateTime?>("DataNascimento");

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

            // Every product needs a Fornecedor, a ProdutoGrupo, a ProdutoMarca and a Unidade,
            // because all four foreign keys are non-nullable. Inserting a Produto before those
            // rows exist fails. Ncm (8 characters) and NomeProduto (100) are required, while Cest,
            // CodigoAnp and CodigoBarra may be null.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("Cest")
                        .HasMaxLength(7);

                    b.Property<string>("CodigoAnp")
                        .HasMaxLength(9);

                    b.Property<string>("CodigoBarra")
                        .HasMaxLength(14);

                    b.Property<System.Guid>("FornecedorId");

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

                    b.Property<System.Guid>("ProdutoGrupoId");

                    b.Property<System.Guid>("ProdutoMarcaId");

                    // UnidadeId is a string of up to 4 characters that must match a Unidade key
                    // exactly. PostgreSQL compares text case-sensitively, so two codes that differ
                    // only in letter case are different units.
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

            // This table holds stock and prices per company and product. EmpresaId and ProdutoId
            // have separate plain indexes and no unique index joins them, so the schema accepts
            // several rows for the same pair. The Id is marked ValueGeneratedOnAdd, so EF creates
            // a Guid when an entity is added with an empty Id. The table name is the plural
            // ProdutosEstoques.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    // AliquotaIcms and Tributo here have the same names and types as the two
                    // VendaItem columns that Up adds. Unlike those, they have no database default.
                    b.Property<decimal>("AliquotaIcms");

                    b.Property<bool>("Ativo");

                    b.Property<byte>("EmpresaId");

                    b.Property<decimal>("Estoque");

                    b.Property<decimal>("Lucro");

                    b.Property<decimal>("PrecoCompra");

                    b.Property<decimal>("PrecoCusto");

                    b.Property<decimal>("PrecoVendaPrazo");

                    b.Property<decimal>("PrecoVendaVista");

                    b.Property<System.Guid>("ProdutoId");

                    b.Property<decimal>("ReducaoIcms");

                    b.Property<int>("Tributo");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ProdutosEstoques");
                });

            // PermiteLancarTotal is a non-null bool with no default, so an insert always stores
            // the value the entity holds.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.Property<bool>("PermiteLancarTotal");

                    b.HasKey("Id");

                    b.ToTable("ProdutoGrupo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("NomeMarca")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ProdutoMarca");
                });

            // The key is a code of up to 4 characters rather than a Guid, and it is not generated.
            // Each unit's code is supplied by the application and referenced as-is by
            // Produto.UnidadeId.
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

            // Each user belongs to one Funcionario through a required FuncionarioId, and the plain
            // index allows several users per employee. Login has no unique index here, so the
            // schema does not prevent two users with the same login. Lancamento rows cascade from
            // Usuario, so every posting a user made depends on that user row.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("ChaveCriptografia")
                        .IsRequired()
                        .HasMaxLength(1024);

                    b.Property<System.Guid>("FuncionarioId");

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

            // A cash opening records the company, employee and Lancamento behind it, plus a
            // TipoCaixa and a Turno. Turno follows the defaulting rule, so an opening inserted
            // with Turno 0 is stored with 1.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.DateTime>("DataAbertura");

                    b.Property<byte>("EmpresaId");

                    b.Property<System.Guid>("FuncionarioId");

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<int>("TipoCaixa");

                    b.Property<int>("Turno")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            // The key is CaixaAberturaId itself, so a closing shares its opening's id. Each
            // opening can have at most one closing, and a second closing for the same opening
            // fails on the primary key.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.Property<System.Guid>("CaixaAberturaId");

                    b.Property<System.DateTime>("DataFechamento");

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    // TrocoProximoCaixa is a non-null numeric with no default, so every closing
                    // stores an explicit amount, 0 included.
                    b.Property<decimal>("TrocoProximoCaixa");

                    b.HasKey("CaixaAberturaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            // Per-nozzle readings taken at a closing. CaixaFechamentoId refers to the closing's
            // key, which is the id of the cash opening, so these rows follow the opening's
            // lifetime.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<decimal>("Afeticao");

                    b.Property<System.Guid>("BicoId");

                    b.Property<System.Guid>("CaixaFechamentoId");

                    // LeituraInicial, LeituraFinal, PrecoMedio and TotalVenda are stored side by
                    // side as separate numerics; no database rule derives one from another.
                    b.Property<decimal>("LeituraFinal");

                    b.Property<decimal>("LeituraInicial");

                    b.Property<decimal>("PrecoMedio");

                    b.Property<decimal>("TotalVenda");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("CaixaFechamentoId");

                    b.ToTable("CaixaFechamentoLeitura");
                });

            // The key is FinanceiroId, so a Financeiro belongs to at most one cash opening, while
            // one CaixaAbertura can own many of these rows. The table holds nothing beyond the two
            // ids.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<System.Guid>("FinanceiroId");

                    b.Property<System.Guid>("CaixaAberturaId");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // The key is LancamentoId, so each Lancamento carries at most one of these rows.
            // FilaAbastecimentoId has a plain index, so several rows may point to the same
            // fueling. The table name differs from the entity name, which matters for SQL written
            // by hand.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.Property<System.Guid>("LancamentoId");

                    b.Property<bool>("Eliminado");

                    b.Property<System.Guid>("FilaAbastecimentoId");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("CombustivelAbastecimentoAfericao");
                });

            // Each nozzle belongs to one Bomba and draws from one Tanque, and both keys are
            // required. NumeroBico is a byte, while NumeroLogico is a separate required string of
            // up to 3 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<bool>("Ativo");

                    b.Property<System.Guid>("BombaId");

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<byte>("NumeroBico");

                    b.Property<string>("NumeroLogico")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<System.Guid>("TanqueId");

                    b.Property<int>("TipoPreco");

                    // UltimaLeitura is an unbounded numeric with no default, so a new nozzle
                    // stores whatever reading the entity carries at insert time.
                    b.Property<decimal>("UltimaLeitura");

                    b.HasKey("Id");

                    b.HasIndex("BombaId");

                    b.HasIndex("TanqueId");

                    b.ToTable("CombustivelBombaBico");
                });

            // Modelo, NomeFabricante and NumeroSerie are all required strings of up to 100
            // characters. NumeroSerie has no unique index.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.Property<System.Guid>("Id");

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

            // In a fueling record, FuncionarioId is the only optional reference, so a fueling can
            // exist without an employee; BicoId and EmpresaId are required. Preco and Quantidade
            // are stored separately, and the schema keeps no computed total.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("BicoId");

                    b.Property<System.DateTime>("DataAbastecimento");

                    b.Property<byte>("EmpresaId");

                    b.Property<System.Guid?>("FuncionarioId");

                    b.Property<decimal>("Preco");

                    b.Property<decimal>("Quantidade");

                    b.Property<int>("TipoPreco");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("CombustivelAbastecimento");
                });

            // A tank belongs to a company and holds one Produto. The relationship pass declares
            // both links with WithMany(), so neither Empresa nor Produto exposes a collection of
            // tanks, but the cascades still apply.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<bool>("Ativo");

                    b.Property<decimal>("Capacidade");

                    b.Property<byte>("EmpresaId");

                    b.Property<decimal>("Estoque");

                    // NumeroTanqueLmc is a byte holding 0 to 255, with no unique index per
                    // company.
                    b.Property<byte>("NumeroTanqueLmc");

                    b.Property<System.Guid>("ProdutoId");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CombustivelTanque");
                });

            // TanqueId and DataLeitura have no unique index together, so the schema accepts
            // several readings for the same tank on the same date.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.DateTime>("DataLeitura");

                    b.Property<decimal>("Leitura");

                    b.Property<System.Guid>("TanqueId");

                    b.HasKey("Id");

                    b.HasIndex("TanqueId");

                    b.ToTable("TanqueLeituraDiaria");
                });

            // This entry shows the station as it stands after Up. SatCodigoAtivacao appears with
            // the same 40-character limit and nullability that Up gives the column; a mismatch
            // would make the next generated migration alter it. NomeEstacao is the only required
            // text, and each station belongs to one Empresa.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.Property<System.Guid>("Id");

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

                    // TipoDocumentoFiscal is a non-null int with no default, stored exactly as the
                    // entity holds it.
                    b.Property<int>("TipoDocumentoFiscal");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            // This is the header of a fiscal document. Company, nature, Lancamento and Pessoa are
            // all required references, and DocumentoFiscalPedidoId is the only optional one.
            // Modelo is a required string of up to 2 characters, while Serie and NumeroNota are
            // ints. No unique index covers those three, and all the totals are separate non-null
            // numerics that the database does not compute.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<decimal>("AliquotaUf");

                    b.Property<decimal>("BaseIcms");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<int>("CodigoChave");

                    b.Property<System.DateTime>("DataNota");

                    b.Property<System.DateTime?>("DataSaida");

                    b.Property<System.Guid?>("DocumentoFiscalPedidoId");

                    b.Property<byte>("EmpresaId");

                    b.Property<System.Guid>("FiscalNaturezaId");

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<int>("ModalidadeFrete");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<int>("NumeroNota");

                    b.Property<int>("Operacao");

                    b.Property<System.Guid>("PessoaId");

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

            // The key is the pair (UfOrigem, UfDestino), so each ordered pair has exactly one rate
            // row and a second insert of the same pair fails. Order matters: SP to RJ and RJ to SP
            // are separate rows.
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

            // A Fiscal may hold several access-key rows, since FiscalId has a plain index.
            // ChaveAcesso is required with up to 44 characters. Xml has no maximum length, so
            // Npgsql maps it to text. LoteProtocolo is required, while Protocolo and
            // DataAutorizacao may be null.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasMaxLength(44);

                    b.Property<System.DateTime?>("DataAutorizacao");

                    b.Property<string>("DigestValue")
                        .HasMaxLength(50);

                    b.Property<System.Guid>("FiscalId");

                    b.Property<int>("Lote");

                    b.Property<string>("LoteProtocolo")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<string>("Protocolo")
                        .HasMaxLength(400);

                    b.Property<string>("Xml");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalChaveAcesso");
                });

            // ConteudoXml is capped at 20000 characters, unlike FiscalChaveAcesso.Xml. Sequencial
            // is a plain int with no uniqueness per Fiscal, and each event also hangs off its own
            // Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("CodigoEvento")
                        .IsRequired()
                        .HasMaxLength(8);

                    b.Property<string>("ConteudoXml")
                        .HasMaxLength(20000);

                    b.Property<System.DateTime>("Data");

                    b.Property<System.Guid>("FiscalId");

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<int>("Sequencial");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalEvento");
                });

            // This table records a number range by Modelo, Serie, NumeroInicial and NumeroFinal.
            // It has a required Motivo of up to 5000 characters and a required Xml of up to 20000.
            // It hangs off a Lancamento only and has no link to Fiscal.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("LancamentoId");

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

            // The CFOP columns that carry IsRequired are all four-character strings. The four
            // combustible CFOP columns and Cop have neither IsRequired nor a length, so they are
            // nullable text. MovimentacaoEstoqueGrupoId is optional, so a nature can exist without
            // a stock movement group.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<bool>("CalculaIcms");

                    b.Property<bool>("CalculaIpi");

                    b.Property<bool>("CalculaPisCofins");

                    b.Property<bool>("CalculaSt");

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

                    b.Property<System.Guid?>("MovimentacaoEstoqueGrupoId");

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

            // Sequencia is a byte holding 0 to 255, and no unique index ties it to FiscalId.
            // Recebido and Valor are separate non-null numerics.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("FiscalId");

                    b.Property<int>("FormaPagamento");

                    b.Property<decimal>("Recebido");

                    b.Property<byte>("Sequencia");

                    b.Property<decimal>("Valor");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalPagamento");
                });

            // The key is FiscalPagamentoId, so a payment has at most one card-detail row. NSU and
            // NumeroAutorizacao are nullable text with no length limit.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    b.Property<System.Guid>("FiscalPagamentoId");

                    b.Property<System.Guid>("AdquirenteId");

                    b.Property<string>("NSU");

                    b.Property<string>("NumeroAutorizacao");

                    b.Property<int>("TipoIntegracao");

                    b.HasKey("FiscalPagamentoId");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("FiscalPagamentoCartao");
                });

            // These are link rows between a Fiscal and a Venda. Both ids have plain indexes, so
            // one sale can appear in several fiscal documents and one document can cover several
            // sales.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("FiscalId");

                    b.Property<System.Guid>("VendaId");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("VendaId");

                    b.ToTable("FiscalPedido");
                });

            // Item lines of a fiscal document carry their own Ncm, Cest, Cfop and CstIcms columns,
            // so later changes to the Produto row do not alter stored lines. Unlike VendaItem
            // after Up, this entity keeps CstIcms as a required string of up to 3 characters next
            // to its rates.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.Property<System.Guid>("Id");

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
                        .IsRequired()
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

                    // CstPisCofins is an int, while VendaItem.PisCofinsCst is a two-character
                    // string, so moving the value between the two needs a conversion.
                    b.Property<int>("CstPisCofins")
                        .HasMaxLength(2);

                    b.Property<System.DateTime?>("DataFabricacao");

                    b.Property<System.DateTime?>("DataValidade");

                    b.Property<decimal>("Desconto");

                    b.Property<string>("Descricao")
                        .HasMaxLength(500);

                    b.Property<System.Guid>("FiscalId");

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

                    b.Property<System.Guid>("ProdutoId");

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

            // References an earlier coupon by NumeroEcf and Coo; a Fiscal may list several such
            // references.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<int>("Coo");

                    b.Property<System.Guid>("FiscalId");

                    b.Property<int>("NumeroEcf");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaCupom");
                });

            // References another document by its 44-character access key, the same length as
            // FiscalChaveAcesso.ChaveAcesso, so a key copied from there fits exactly.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasMaxLength(44);

                    b.Property<System.Guid>("FiscalId");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaNFe");
                });

            // Web-service addresses are kept per Uf, Modelo, Ambiente and FormaEnvio, each URL
            // capped at 600 characters. No unique index covers that combination, so a lookup by
            // those four values may return several rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalUrl", b =>
                {
                    b.Property<System.Guid>("Id");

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

            // This is the posting that most operational tables point to through LancamentoId; it
            // records company, user and date. DataLancamento has its own index even though it is
            // not a foreign key, so filters and ordering by date can use it.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.DateTime>("DataLancamento");

                    b.Property<byte>("EmpresaId");

                    b.Property<System.Guid>("UsuarioId");

                    b.HasKey("Id");

                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // The Id is marked ValueGeneratedOnAdd, so EF creates the Guid when an entity is added
            // with an empty key. Observacao is nullable text with no length limit.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<System.Guid>("MovimentacaoGrupoId");

                    b.Property<string>("Observacao");

                    b.Property<int>("Operacao");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("MovimentacaoGrupoId");

                    b.ToTable("MovimentacaoEstoque");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("MovimentacaoEstoqueGrupo");
                });

            // A comanda is opened under a Lancamento; Identificacao is required and has no unique
            // index, so two open comandas may share a label.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<System.Guid>("LancamentoId");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Comanda");
                });

            // Items currently on a comanda: each row holds a product and quantity, with no
            // uniqueness per product, so the same product may appear on several rows.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("ComandaId");

                    b.Property<System.Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ComandaItem");
                });

            // Each operation on a comanda has its own Lancamento and an int Operacao code, and its
            // items are kept in ComandaOperacaoItem.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("ComandaId");

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<int>("Operacao");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("ComandaOperacao");
                });

            // Hand-written SQL must use the table name given by ToTable, which is spelled
            // differently from the entity name.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("ComandaOperacaoId");

                    b.Property<System.Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.HasKey("Id");

                    b.HasIndex("ComandaOperacaoId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ComandaOperacaItem");
                });

            // ClienteId is required while FinanceiroId is optional, so a sale can exist before any
            // financial record is attached. Cupom is optional, up to 10 characters. The three
            // totals are stored side by side, with no database rule linking them.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("ClienteId");

                    b.Property<string>("Cupom")
                        .HasMaxLength(10);

                    b.Property<System.Guid?>("FinanceiroId");

                    b.Property<System.Guid>("FuncionarioId");

                    b.Property<System.Guid>("LancamentoId");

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

            // This is the sale line as it stands after Up: IcmsCst is gone, and AliquotaIcms and
            // Tributo carry the column defaults Up gives them, 0 and 1. A line inserted with
            // AliquotaIcms 0 gets 0 either way, but one inserted with Tributo 0 is stored as 1.
            // PisCofinsCst remains a required string of up to 2 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<decimal>("AliquotaIcms")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0m);

                    b.Property<System.Guid?>("FuncionarioId");

                    b.Property<string>("PisCofinsCst")
                        .IsRequired()
                        .HasMaxLength(2);

                    b.Property<decimal>("Preco");

                    b.Property<System.Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.Property<decimal>("TotalBruto");

                    b.Property<decimal>("TotalDesconto");

                    b.Property<decimal>("TotalLiquido");

                    b.Property<int>("Tributo")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.Property<System.Guid>("VendaId");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("ProdutoId");

                    b.HasIndex("VendaId");

                    b.ToTable("VendaItem");
                });

            // The key is VendaItemId, so each sale line maps to at most one fueling, while one
            // FilaAbastecimento may be referenced by several lines through the plain index.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<System.Guid>("VendaItemId");

                    b.Property<System.Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // The key is VendaId, so a sale has at most one vehicle record. Km is a long, and
            // Inventario is nullable text with no limit.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.Property<System.Guid>("VendaId");

                    b.Property<string>("Inventario");

                    b.Property<long>("Km");

                    b.Property<string>("Motorista")
                        .HasMaxLength(100);

                    b.HasKey("VendaId");

                    b.ToTable("VendaVeiculo");
                });

            // Each acquirer belongs to one company and one supplier. Identificacao and NomeRede
            // are both optional up to 150 characters, and neither is unique.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<byte>("EmpresaId");

                    b.Property<System.Guid>("FornecedorId");

                    b.Property<string>("Identificacao")
                        .HasMaxLength(150);

                    b.Property<string>("NomeRede")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FornecedorId");

                    b.ToTable("Adquirente");
                });

            // This table links an acquirer to a card brand. AdquirenteId and CartaoBandeiraId have
            // separate indexes, so the same pair may be stored twice. The Id is generated by EF on
            // add.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.Guid>("AdquirenteId");

                    b.Property<byte>("CartaoBandeiraId");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.HasIndex("CartaoBandeiraId");

                    b.ToTable("AdquirenteBandeira");
                });

            // Parcelas is a byte, so a plan covers 0 to 255 installments. Comissao is an unbounded
            // numeric per plan.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.Guid>("AdquirenteBandeiraId");

                    b.Property<decimal>("Comissao");

                    b.Property<byte>("Parcelas");

                    b.Property<int>("TipoCartao");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteBandeiraId");

                    b.ToTable("AdquirenteBandeiraPlano");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("AdquirenteId");

                    // Ativo follows the defaulting rule with a bool: an insert with false omits
                    // the column and the database stores true. Only a later update keeps false.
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

            // The key is a byte and is not generated, so brand ids 0 to 255 are assigned by the
            // application. AdquirenteBandeira and FinanceiroValorCartao store the same byte.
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

            // Account groups form a tree: ContaGrupoPaiId is nullable, so root groups have no
            // parent, and children point to their parent in the same table. Nivel and Ordem are
            // plain ints that the schema does not tie to the tree. Ativo defaults to true under
            // the same insert rule, and TipoOperacao is a required single character.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true);

                    b.Property<string>("ContaContabil")
                        .HasMaxLength(150);

                    b.Property<System.Guid?>("ContaGrupoPaiId");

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

            // Documento (10) and Historico (200) are required. Eliminado defaults to false, so an
            // insert with false sends nothing and still stores false.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<int>("Conta");

                    b.Property<System.DateTime>("DataLancamento");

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

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<System.Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Financeiro");
                });

            // ValorEspecie follows the defaulting rule, so an insert with 0 is stored as 1.
            // ContaId is a byte with no relationship in this model. Saldo and Valor are separate
            // numerics, each written as the entity holds it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<int>("ContaEspecie");

                    b.Property<System.Guid>("ContaGrupoId");

                    b.Property<byte>("ContaId");

                    b.Property<System.DateTime>("DataVencimento");

                    b.Property<System.Guid>("FinanceiroId");

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(5);

                    b.Property<decimal>("Saldo");

                    b.Property<decimal>("Valor");

                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // The key is LancamentoId, so one Lancamento records at most one value change.
            // ValorAnterior and ValorAtual are kept together, so each row holds both sides of the
            // change.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    b.Property<System.Guid>("LancamentoId");

                    b.Property<System.Guid>("FinanceiroValorId");

                    b.Property<decimal>("ValorAnterior");

                    b.Property<decimal>("ValorAtual");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorAlteracao");
                });

            // A FinanceiroValor may hold several card rows, ordered by the byte Ordem.
            // CodigoAutorizacao, IdFila, Nsu and Parcela are all required strings, and the Id is
            // generated by EF on add.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.Guid>("AdquirenteMeioId");

                    b.Property<byte>("CartaoBandeiraId");

                    b.Property<string>("CodigoAutorizacao")
                        .IsRequired()
                        .HasMaxLength(15);

                    b.Property<System.DateTime>("DataTransacao");

                    b.Property<System.Guid>("FinanceiroValorId");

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

            // The key is FinanceiroValorId, so a value has at most one cheque. Banco is a required
            // string of up to 3 characters. Its CPF/CNPJ comes from the owned Cpf type in the
            // relationship pass and is stored in this same table.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.Property<System.Guid>("FinanceiroValorId");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasMaxLength(3);

                    b.Property<System.Guid>("CaixaAberturaId");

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

            // Each transfer of a cheque is recorded under its own Lancamento, so one cheque may
            // collect many transfer rows.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("FinanceiroValorChequeId");

                    b.Property<System.Guid>("LancamentoId");

                    b.HasKey("Id");

                    b.HasIndex("FinanceiroValorChequeId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorChequeTransferencia");
                });

            // Flow rows split a FinanceiroValor across account groups; each row has its own Valor
            // and Lancamento, and the schema does not require the parts to add up to the parent
            // value.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    b.Property<System.Guid>("Id");

                    b.Property<System.Guid>("ContaGrupoId");

                    b.Property<System.Guid>("FinanceiroValorId");

                    b.Property<System.Guid>("LancamentoId");

                    b.Property<decimal>("Valor");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroValorId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorFluxo");
                });

            // The key is FinanceiroValorId, so each value keeps a single history row, not a list
            // of changes.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.Property<System.Guid>("FinanceiroValorId");

                    b.Property<System.DateTime>("DataOperacao");

                    b.Property<decimal>("Valor");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            // One interest date per value, because the key is again FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<System.Guid>("FinanceiroValorId");

                    b.Property<System.DateTime>("DataJuro");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // One required note of up to 500 characters per value, again keyed by
            // FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.Property<System.Guid>("FinanceiroValorId");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasMaxLength(500);

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorObservacao");
                });

            // The second pass begins here. Each block adds foreign keys, delete behavior and owned
            // types to an entity already declared above. Deleting a Pessoa removes its Cliente
            // rows through this cascade.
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

                    // This owned type is stored in the Empresa table itself. Its key, EmpresaId,
                    // is the owner's key, so each company has at most one email configuration,
                    // held in the company's own row. Its text columns are optional, so a company
                    // with no server configured keeps them null.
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
                    // Deleting a Cidade cascades to every Pessoa in it, and from each Pessoa to
                    // its dependants. For example, the chain Cidade, Pessoa, Funcionario, Usuario,
                    // Lancamento, Venda, VendaItem is removed entirely by one DELETE on the city.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // HasColumnName pins the column to Documento instead of a name derived from
                    // the navigation. The owned Cpf on Fiscal and on FinanceiroValorCheque uses
                    // the same name, so renaming only this one would change only the Pessoa
                    // column. The value is optional and holds up to 14 characters.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<System.Guid>("PessoaId");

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

            // All four product relationships cascade. Deleting a supplier, group, brand or unit
            // removes its products, and through them their stock rows, fiscal items, tanks, sale
            // items and comanda items.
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

            // Stock rows are removed when either their Empresa or their Produto is deleted.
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

            // Deleting a Funcionario removes its users, and through Lancamento the postings those
            // users made.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A cash opening is removed with its company, its employee or its Lancamento, and its
            // closing, cheques and CaixaFinanceiro rows follow it.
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
                    // The dependent side is CaixaFechamento, with its key as the foreign key,
                    // which makes this a strict one-to-one with the opening.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithMany() with no argument means Lancamento exposes no collection of
                    // closings, but deleting the Lancamento still cascades to the closing.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Readings are removed with either their nozzle or their closing.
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

                    // This is one-to-one through the key: deleting the Financeiro removes its
                    // CaixaFinanceiro row.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    // The fueling side has no inverse collection; deleting a FilaAbastecimento
                    // still removes its Afericao rows.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany()
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Afericoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a Bomba or a Tanque removes its nozzles, and through them their fuelings
            // and closing readings.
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

                    // No OnDelete is written for this optional key, so EF's default for nullable
                    // relationships applies and deleting an employee does not cascade to fuelings.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            // Deleting a company or a product removes tanks, and from there nozzles and daily
            // readings.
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
                    // Deleting an Empresa removes its stations, together with the activation codes
                    // that Up stores on them.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    // Fiscal and FiscalPedido point at each other. A Fiscal may name one
                    // FiscalPedido through this optional key, while every FiscalPedido requires a
                    // Fiscal. Only the FiscalPedido side cascades, so this optional link never
                    // deletes a Fiscal.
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

                    // This owned type is stored in the Fiscal row, in the shared Documento column;
                    // a document with no CPF/CNPJ keeps it null.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<System.Guid>("FiscalId");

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
                    // Access keys, events, payments, items and references all cascade from their
                    // Fiscal, so deleting a document removes every row listed under it.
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
                    // Inutilization rows depend only on their Lancamento, so deleting that
                    // Lancamento removes them.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalInutilizacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    // No OnDelete is written for this optional key, so deleting a stock movement
                    // group does not cascade to fiscal natures.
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
                    // Deleting an Adquirente removes the card details recorded for fiscal payments
                    // through it.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("FiscalPagamentoCartoes")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This is one-to-one with the payment, through the shared key.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", "FiscalPagamento")
                        .WithOne("FiscalPagamentoCartao")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", "FiscalPagamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    // A link row disappears when either its Fiscal or its Venda is deleted.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);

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

                    // Deleting a Produto removes the fiscal item lines that reference it.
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
                    // The Empresa side has no inverse collection. Deleting a Usuario removes every
                    // Lancamento it posted, and with those postings the sales, fiscal documents,
                    // financial rows and other records attached to them.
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
                    // The stock movement is removed with either its Lancamento or its group.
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
                    // Items and operations cascade from the comanda, and each operation's items
                    // cascade from the operation, so deleting a comanda clears all three levels.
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
                    // WithMany() on Cliente means the customer exposes no sales collection, yet
                    // deleting the customer still removes its sales.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is written for this optional key, so deleting a Financeiro does
                    // not cascade to the sale.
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
                    // The optional employee link has no OnDelete, so sale items stay when their
                    // Funcionario is deleted; the Produto and Venda links do cascade.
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
                    // One-to-one with the sale line through VendaItemId; deleting the fueling or
                    // the line removes the link row.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("VendaItemAbastecimentos")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    // One-to-one with the sale: the vehicle row is removed when its Venda is
                    // deleted.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithOne("Veiculo")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    // An acquirer is removed with its company or its supplier, and its brands,
                    // plans, terminals and card rows follow it.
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

                    // Deleting a CartaoBandeira removes its acquirer links and plans, as well as
                    // the card rows of financial values.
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
                    // Terminals cascade from the acquirer, and FinanceiroValorCartao rows cascade
                    // from the terminal.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    // No OnDelete is written for this self-reference, so deleting a parent group
                    // does not cascade to its children.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    // A Financeiro is removed with its company, its Lancamento or its Pessoa, and
                    // its values follow it.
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
                    // Each value is removed with its account group or its Financeiro, and its
                    // cards, cheque, flows, history, interest and notes follow it.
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
                    // A change row is removed with either the value it records or its Lancamento.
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
                    // Card rows cascade from the terminal, the brand and the financial value.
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
                    // A cheque is removed with its cash opening or its FinanceiroValor, and its
                    // transfers follow it.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorCheque")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This owned key has a long derived name, but because it shares the table and
                    // key with the cheque it refers to the cheque's own FinanceiroValorId. The
                    // document uses the shared Documento column.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<System.Guid>("FinanceiroValorChequeFinanceiroValorId");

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
                    // Transfers are removed with their cheque or their Lancamento.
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
                    // Flow rows cascade from their account group, their value and their
                    // Lancamento.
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
                    // History, interest and notes are each one-to-one with FinanceiroValor through
                    // its key, so each value holds at most one of each, and they are removed when
                    // the value is deleted.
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
