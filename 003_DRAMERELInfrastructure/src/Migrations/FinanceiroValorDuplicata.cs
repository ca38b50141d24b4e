/*
 * Adds the FinanceiroValorDuplicata table, whose single Guid column is both its primary key and a
 * cascading foreign key to FinanceiroValor.Id, so each FinanceiroValor can have at most one such
 * row. The migrations runner calls Up to create the table and Down to drop it, and neither method
 * touches another table or its data. BuildTargetModel sends nothing to the database. It records
 * the entity model as it stands once this migration is applied. A first pass declares each
 * entity's columns, keys, indexes and table, and a second pass wires the relationships between
 * them. Up and the FinanceiroValorDuplicata entries in that model describe the same table, key and
 * cascade rule.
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
    /// The DbContext attribute binds this migration to DRAMERELContext, so the migrations tooling only
    /// applies it through that context. The Migration attribute's identifier orders it among the
    /// other migrations by its leading timestamp. Renaming that identifier makes an existing
    /// database treat the migration as not yet applied.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191205190809_FinanceiroValorDuplicata")]
    public class FinanceiroValorDuplicata : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. The FinanceiroValor table and its Id column must
        /// already exist, because the foreign key created below points at them; against a database
        /// without them the CREATE TABLE statement fails.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The table has no column besides the key, so it stores no values of its own: the only
            // thing a row records is that its FinanceiroValor has one. nullable: false makes the
            // column NOT NULL, which a primary-key column needs in any case.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorDuplicata",
                columns: table => new
                {
                    FinanceiroValorId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // Putting the primary key on the foreign-key column gives a shared-key
                    // one-to-one link. For example, inserting a row for a FinanceiroValorId that
                    // already has one fails on PK_FinanceiroValorDuplicata instead of adding a
                    // second row for that FinanceiroValor.
                    table.PrimaryKey("PK_FinanceiroValorDuplicata", x => x.FinanceiroValorId);
                    // The foreign key rejects any FinanceiroValorId that has no matching
                    // FinanceiroValor.Id. Cascade makes PostgreSQL delete the duplicata row when
                    // its FinanceiroValor row is deleted, including when that deletion itself
                    // comes from a cascade further up the chain, such as from a deleted
                    // Financeiro.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorDuplicata_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Reverts Up by dropping the table. Its rows are lost and are not brought back by applying
        /// the migration again. No relationship in the model below points at
        /// FinanceiroValorDuplicata, so no other table's foreign key has to be removed first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its primary key and its foreign key, so Down needs
            // no separate DropForeignKey step.
            migrationBuilder.DropTable(
                name: "FinanceiroValorDuplicata");
        }

        /// <summary>
        /// Builds the model that EF Core's migrations tooling ties to this migration. Entity types
        /// are named by strings rather than by CLR types, so this code still compiles and still
        /// describes this point in the schema after the domain classes change. Editing it alters
        /// nothing in the database; it only changes what the tooling believes the model looked like
        /// once this migration was applied.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-wide settings for the Npgsql provider. SerialColumn is the value-generation
            // strategy Npgsql uses for integer properties that the database generates. A
            // MaxIdentifierLength of 63 matches PostgreSQL's identifier limit, so EF shortens any
            // generated key, index or constraint name longer than 63 characters. ProductVersion
            // records the EF Core version string that the model was built with.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // BackupArquivoXml is keyed by the string ChaveAcesso, at most 44 characters, rather
            // than by a Guid. The business value itself is therefore the primary key, and a second
            // row with the same ChaveAcesso is rejected on insert. ValueGeneratedOnAdd on this
            // string key tells EF that a value may be generated when a new entity is added without
            // one.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    b.Property<string>("ChaveAcesso")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(44);

                    // IsRequired without HasMaxLength makes ConteudoXml NOT NULL with no length
                    // cap, so an XML document of any size fits in the column.
                    b.Property<string>("ConteudoXml")
                        .IsRequired();

                    b.Property<DateTime>("DataArquivo");

                    b.Property<int>("EmissaoXml");

                    // EmpresaId is a byte so that it matches Empresa's byte key. Company keys are
                    // therefore limited to the range 0 to 255. The relationship to Empresa itself
                    // is wired in the second pass below.
                    b.Property<byte>("EmpresaId");

                    b.HasKey("ChaveAcesso");

                    // PostgreSQL does not index foreign-key columns by itself. This index serves
                    // lookups by company, and it also serves the cascade delete from Empresa,
                    // which would otherwise scan the whole table.
                    b.HasIndex("EmpresaId");

                    b.ToTable("BackupArquivoXml");
                });

            // Cidade rows are the target of Pessoa's required CidadeId. A Pessoa therefore cannot
            // be saved without an existing Cidade, and deleting a Cidade reaches every table
            // hanging off Pessoa.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<Guid>("Id");

                    // IsFixedLength together with HasMaxLength(7) maps CodigoIbge to a
                    // character(7) column, which PostgreSQL pads with spaces when a shorter value
                    // is stored. UF below follows the same rule at two characters.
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

            // Cliente builds on a Pessoa through the required PessoaId. The index on PessoaId is
            // not unique, so the schema lets one Pessoa have more than one Cliente row.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Bloqueado");

                    // DiaFechamento is a byte, so it can hold 0 to 255; the model sets no narrower
                    // range for it.
                    b.Property<byte>("DiaFechamento");

                    b.Property<int>("FormaFechamento");

                    // A decimal with no precision maps to PostgreSQL numeric with no fixed
                    // precision or scale, so LimiteCredito keeps whatever scale the application
                    // writes.
                    b.Property<decimal>("LimiteCredito");

                    // Observacao is optional and is capped at 1000 characters as a varying-length
                    // column. It is not fixed-length like the Observacao columns of Fornecedor and
                    // Funcionario.
                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // Empresa's key is a byte with no value generation, so the application must assign Id
            // itself before inserting. Every EmpresaId column in this model is a byte so that it
            // can reference this key.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    // HasDefaultValue(1) combined with ValueGeneratedOnAdd means EF leaves
                    // AmbienteNFe out of the INSERT while the property still holds the CLR default
                    // 0, and the database then fills in 1. For example, a new Empresa with
                    // AmbienteNFe = 0 is stored with 1, while one with AmbienteNFe = 2 is stored
                    // with 2.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(200);

                    b.Property<string>("InscricaoMunicipal")
                        .HasMaxLength(15);

                    // The same rule applies to this decimal. A new Empresa with JurosDemora 0 has
                    // the column omitted from the INSERT and is stored with 2, while a value of
                    // 1.5 is stored as given. A stored 0 can come only from a later update that
                    // sets the property.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(2m);

                    // Licenca is required and maps to varchar(5000). A longer value makes
                    // PostgreSQL reject the insert or update.
                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<string>("NFCeCsc")
                        .HasMaxLength(100);

                    // NFCeCscNumeroOrdem, like the NFCe and NFe numero and serie columns that
                    // follow, is a plain int with no default, so a new row stores whatever the
                    // application sets.
                    b.Property<int>("NFCeCscNumeroOrdem");

                    b.Property<int>("NFCeNumero");

                    b.Property<int>("NFCeSerie");

                    b.Property<int>("NFeNumero");

                    b.Property<int>("NFeSerie");

                    b.Property<Guid>("PessoaId");

                    b.Property<int>("RegimeTributario");

                    b.Property<string>("SATCodigoAssociacao")
                        .HasMaxLength(5000);

                    // TipoEmpresa follows the same default rule as AmbienteNFe: a new row whose
                    // value is 0 is stored with 1.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    // Indexes the link to the Pessoa that the Empresa represents. A cascade from
                    // Pessoa reaches Empresa through this column and then continues to the tables
                    // below that reference Empresa.
                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // Fornecedor builds on a Pessoa the same way Cliente does. Its Observacao is
            // fixed-length, so it maps to character(1000), and PostgreSQL pads every stored value
            // with spaces up to 1000 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasMaxLength(1000);

                    // PessoaId is required. Fornecedor is in turn referenced by Produto,
                    // CompraProdutoFornecedorCodigo and Adquirente, so deleting a Fornecedor
                    // reaches all three.
                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // Funcionario also builds on a Pessoa. Usuario, CaixaAbertura, FilaAbastecimento,
            // Venda and VendaItem refer to it, the last two of these with an optional link.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id");

                    // DataAdmissao is DateTime?, so its column allows null, unlike the
                    // non-nullable DateTime columns elsewhere in the model.
                    b.Property<DateTime?>("DataAdmissao");

                    b.Property<string>("NumeroPis")
                        .HasMaxLength(12);

                    // Like Fornecedor.Observacao, this column is fixed-length and padded to 1000
                    // characters.
                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.Property<decimal>("Salario");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // Pessoa is the shared record behind Cliente, Empresa, Fornecedor and Funcionario, and
            // Compra, Fiscal and Financeiro reference it as well. Only Nome and Apelido are
            // required among its text fields. Its document number lives in the owned CpfCnpj
            // value, which is configured in the second pass and stored in this same table.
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

                    // CidadeId is a non-nullable Guid, which makes the link to Cidade required.
                    // Deleting a Cidade removes its Pessoa rows by cascade.
                    b.Property<Guid>("CidadeId");

                    b.Property<string>("Complemento")
                        .HasMaxLength(150);

                    // DataNascimento is nullable, so a Pessoa can be stored without a birth date.
                    b.Property<DateTime?>("DataNascimento");

                    b.Property<string>("Email")
                        .HasMaxLength(150);

                    b.Property<string>("Fax")
                        .HasMaxLength(15);

                    b.Property<string>("IE")
                        .HasMaxLength(20);

                    b.Property<string>("Logradouro")
                        .HasMaxLength(150);

                    // Nome is required and capped at 100 characters. A null value is rejected by
                    // the database on insert.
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

            // Produto has four required foreign keys, each with its own index below. Deleting any
            // Fornecedor, ProdutoGrupo, ProdutoMarca or Unidade deletes its Produto rows by
            // cascade, and with them the Produto's stock, purchase, comanda, sale, fiscal and tank
            // rows.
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

                    // Ncm is required and capped at 8 characters, while Cest and CodigoAnp are
                    // optional.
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

                    // UnidadeId is a string of up to 4 characters because it references Unidade's
                    // string key, which has the same length.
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

            // Id is marked ValueGeneratedOnAdd, unlike most Guid keys here. EF therefore creates a
            // new Guid itself when a ProdutoEstoque is added with its key unset. Guid keys without
            // this flag must be assigned by the application before insert.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("AliquotaIcms");

                    b.Property<bool>("Ativo");

                    // Stock and prices are held per company and per Produto, through the two
                    // required foreign keys EmpresaId and ProdutoId.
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

                    // These are two single-column indexes and neither is unique, so the schema on
                    // its own allows more than one row for the same EmpresaId and ProdutoId pair.
                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    // The table name is plural and differs from the entity name. Hand-written SQL
                    // must use ProdutosEstoques.
                    b.ToTable("ProdutosEstoques");
                });

            // ProdutoGrupo is a lookup table with a required NomeGrupo. Deleting a group deletes
            // its Produto rows by cascade.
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

            // ProdutoMarca is a lookup table like ProdutoGrupo. Deleting a marca cascades to its
            // products in the same way.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("NomeMarca")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ProdutoMarca");
                });

            // Unidade's key is its own short code: a string of up to 4 characters with no value
            // generation. The application supplies it, and Produto.UnidadeId must match it
            // exactly.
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

            // Usuario ties a login to a Funcionario through a required FuncionarioId. Senha and
            // ChaveCriptografia are both required and capped at 1024 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("ChaveCriptografia")
                        .IsRequired()
                        .HasMaxLength(1024);

                    // Deleting the Funcionario removes its Usuario rows by cascade. Through
                    // Lancamento.UsuarioId the cascade then continues to every Lancamento they
                    // created.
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

            // CaixaAbertura has three required foreign keys: the company, the Funcionario and the
            // Lancamento it was recorded under.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataAbertura");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FuncionarioId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("TipoCaixa");

                    // Turno follows the default-value rule: a new CaixaAbertura with Turno 0 is
                    // inserted as 1.
                    b.Property<int>("Turno")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            // CaixaFechamento uses CaixaAberturaId as its primary key, the same shared-key pattern
            // that FinanceiroValorDuplicata uses. A CaixaAbertura can have at most one
            // CaixaFechamento, and a second insert for the same opening fails on the key.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.Property<Guid>("CaixaAberturaId");

                    b.Property<DateTime>("DataFechamento");

                    b.Property<Guid>("LancamentoId");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    // TrocoProximoCaixa is a plain decimal. The schema does not link it to any
                    // later CaixaAbertura.
                    b.Property<decimal>("TrocoProximoCaixa");

                    b.HasKey("CaixaAberturaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            // Each CaixaFechamentoLeitura ties a closing to one Bico, with its LeituraInicial,
            // LeituraFinal, PrecoMedio and TotalVenda. CaixaFechamento's key is CaixaAberturaId,
            // so CaixaFechamentoId here holds a CaixaAbertura's Id.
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

            // CaixaFinanceiro is keyed by FinanceiroId, so a Financeiro belongs to at most one
            // caixa opening. A single CaixaAbertura collects many Financeiro rows through the
            // CaixaAberturaId index.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<Guid>("FinanceiroId");

                    b.Property<Guid>("CaixaAberturaId");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // Afericao is keyed by LancamentoId, so there is at most one Afericao per Lancamento,
            // and the Afericoes collection on Lancamento therefore holds no more than one element.
            // The entity maps to the CombustivelAbastecimentoAfericao table and refers to a
            // FilaAbastecimento row.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.Property<Guid>("LancamentoId");

                    b.Property<bool>("Eliminado");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("CombustivelAbastecimentoAfericao");
                });

            // Bico belongs to one Bomba and one Tanque, and both links are required. NumeroBico is
            // a byte, NumeroLogico is a required string of up to 3 characters, and UltimaLeitura
            // keeps a decimal reading.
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

            // Bomba has three required text fields of up to 100 characters. Its Bico rows
            // reference it through BombaId and are deleted with it.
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

            // FilaAbastecimento records a Quantidade and a Preco against a Bico and a company.
            // FuncionarioId is Guid?, so a row may exist without a Funcionario.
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

            // Tanque holds Capacidade and Estoque as decimals for one company and one Produto.
            // NumeroTanqueLmc is a byte, so it ranges from 0 to 255.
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

            // TanqueLeituraDiaria stores one decimal Leitura with its DataLeitura for a Tanque,
            // and many rows can share a Tanque.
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

            // Estacao holds one station's settings for a company. NomeEstacao is required, while
            // the Certificado*, ImpressoaFiscal, Sat* and EnderecoConcentrador values are
            // optional, each with its own length cap.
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

            // Compra carries a purchase's header values: NumeroNota and Serie are required
            // strings, ChaveAcesso is optional with up to 44 characters, and the Total* values are
            // separate decimals that the schema does not tie to one another.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.Property<Guid>("Id");

                    // AtualizaEstoque defaults to true in the database. Because false is the CLR
                    // default for bool, EF omits a false value on insert and the row is stored
                    // with true; a stored false can only come from a later update.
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

                    // PessoaId is required, so every Compra points at a Pessoa. Deleting that
                    // Pessoa deletes the Compra along with its lines and its transport record.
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

            // CompraProduto holds one line of a Compra, with tax bases, rates and totals as
            // decimals. Cfop, CstIcms and CstPisCofins are required, capped at 4, 3 and 2
            // characters. CstIpi is required and has no length cap.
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

                    // FiscalNaturezaId is required, so every purchase line names the
                    // FiscalNatureza applied to it. Deleting that FiscalNatureza deletes the line
                    // by cascade.
                    b.Property<Guid>("FiscalNaturezaId");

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

                    // Unidade on this line is a free string of up to 4 characters. No relationship
                    // is configured for it, so the database does not check it against the Unidade
                    // table.
                    b.Property<string>("Unidade")
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    b.HasIndex("CompraId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CompraProduto");
                });

            // CompraProdutoFornecedorCodigo maps a Fornecedor's own product code to a Produto,
            // together with a FracaoVenda factor.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoProdutoFornecedor")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<Guid>("FornecedorId");

                    b.Property<decimal>("FracaoVenda");

                    b.Property<Guid>("ProdutoId");

                    b.HasKey("Id");

                    b.HasIndex("ProdutoId");

                    // This composite index is unique, so one Fornecedor cannot list the same
                    // CodigoProdutoFornecedor twice, while two suppliers may share a code. For
                    // example, supplier A with code X and supplier B with code X are both
                    // accepted, but a second A/X row fails. EF adds no separate FornecedorId index
                    // because this index already starts with that column.
                    b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                        .IsUnique();

                    b.ToTable("CompraProdutoFornecedorCodigo");
                });

            // CompraProdutoTanque links one CompraProduto to a Tanque with a Quantidade. A
            // CompraProduto may have several such rows.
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

            // CompraTransporte is keyed by CompraId, so a Compra has at most one transport record.
            // Motorista, Placa and Veiculo are required.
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

            // Fiscal is the header that the FiscalProduto, FiscalPagamento, FiscalChaveAcesso,
            // FiscalEvento and FiscalReferencia* rows hang off. Modelo is a required 2-character
            // string, while NumeroNota and Serie are ints, and status-like values such as Situacao
            // and TipoEmissao are stored as ints.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaUf");

                    b.Property<decimal>("BaseIcms");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<int>("CodigoChave");

                    b.Property<DateTime>("DataNota");

                    b.Property<DateTime?>("DataSaida");

                    // DocumentoFiscalPedidoId is optional and points at FiscalPedido, while
                    // FiscalPedido.FiscalId points back at Fiscal. Because this side is nullable,
                    // the cycle can be filled in order: a Fiscal is inserted with this column
                    // null, its FiscalPedido is inserted next, and the Fiscal is updated
                    // afterwards.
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

            // FiscalAliquota has a composite key of UfOrigem and UfDestino, so there is one row
            // per ordered pair, and a pair and its reverse are separate rows. Both parts are
            // strings of up to 2 characters with no value generation, so the application supplies
            // them.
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

            // FiscalChaveAcesso allows several rows per Fiscal. Each row has a required
            // ChaveAcesso of up to 44 characters and a required LoteProtocolo, while
            // DataAutorizacao, DigestValue and Protocolo may be null.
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

            // FiscalEvento stores events against a Fiscal, and each event is also tied to a
            // Lancamento. ConteudoXml is optional and capped at 20000 characters. Sequencial is a
            // plain int with no unique constraint.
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

            // FiscalInutilizacao records a range from NumeroInicial to NumeroFinal for a Modelo
            // and Serie, together with its Motivo and Xml. It links only to a Lancamento, not to
            // any Fiscal row.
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

            // FiscalNatureza combines Calcula* flags with a set of Cfop* codes. Thirteen Cfop*
            // properties are required and capped at 4 characters. The four CfopCombustivel*
            // properties and Cop have neither IsRequired nor HasMaxLength, so they map to nullable
            // text with no length cap.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.Property<Guid>("Id");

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

                    // MovimentacaoEstoqueGrupoId is Guid?, so a FiscalNatureza may name no
                    // stock-movement group. Its relationship in the second pass has no OnDelete.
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

            // FiscalPagamento rows belong to a Fiscal and keep Valor and Recebido as separate
            // decimals. Sequencia is a byte, so it holds 0 to 255.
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

            // FiscalPagamentoCartao is keyed by FiscalPagamentoId, so a FiscalPagamento has at
            // most one card detail row. NSU and NumeroAutorizacao are nullable text with no length
            // cap.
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

            // FiscalPedido links a Fiscal to a Venda through its own Guid key rather than a
            // composite key of both ids. One Fiscal can list many Venda rows, and one Venda can
            // appear under many Fiscal rows.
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

            // FiscalProduto is one line of a Fiscal. Next to ProdutoId it repeats text columns
            // that Produto also has, such as Ncm, Cest and CodigoBarra, and it adds the line's tax
            // rates, bases and totals. Cfop, CstIcms and Ncm are required, and DataFabricacao and
            // DataValidade are nullable.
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

                    // Sequencia is a plain int. The schema does not make it unique within a
                    // Fiscal.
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

            // FiscalReferenciaCupom stores Coo and NumeroEcf as ints, and a Fiscal can have many
            // such rows.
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

            // FiscalReferenciaNFe stores a required ChaveAcesso of up to 44 characters, and a
            // Fiscal can have many such rows.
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

            // FiscalUrl holds a set of service URLs for a combination of Uf, Modelo, Ambiente and
            // FormaEnvio. Six of the Url* columns are required, while UrlDanfe and UrlQrcode are
            // optional; each is capped at 600 characters.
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

            // IBPTax is a header with required Chave, Versao, Fonte and Uf strings and a
            // DataValidade. It owns the IBPTaxNcm rows below.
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

            // IBPTaxNcm stores four rate decimals per NCM value under one IBPTax. Its Id is
            // generated by EF on add, and deleting the IBPTax deletes these rows by cascade.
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

            // Lancamento is the entry that most transactional tables point to. Compra, Venda,
            // Fiscal, Financeiro, CaixaAbertura, Comanda, MovimentacaoEstoque and others carry a
            // required LancamentoId that references it.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("UsuarioId");

                    b.HasKey("Id");

                    // DataLancamento has an index of its own even though it is not a foreign key.
                    // Searches and ordering by entry date can use this index.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // MovimentacaoEstoque has an EF-generated Id and two required links, one to a
            // Lancamento and one to a MovimentacaoEstoqueGrupo. Observacao is nullable text with
            // no length cap.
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

            // MovimentacaoEstoqueGrupo is referenced by MovimentacaoEstoque through a required
            // link and by FiscalNatureza through an optional one.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("MovimentacaoEstoqueGrupo");
                });

            // Comanda has a required Identificacao of up to 100 characters and is tied to a
            // Lancamento. No index on Identificacao is declared.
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

            // ComandaItem stores a decimal Quantidade of one Produto within a Comanda.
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

            // ComandaOperacao records an int Operacao on a Comanda under its own Lancamento. The
            // items of the operation are kept in ComandaOperacaoItem.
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

                    // The table name given here differs from the entity name. Hand-written SQL
                    // must use the name passed to ToTable.
                    b.ToTable("ComandaOperacaItem");
                });

            // Venda requires a Cliente, a Funcionario and a Lancamento. TotalProdutos,
            // TotalDesconto and TotalLiquido are separate decimals, and the schema does not
            // compute any one of them from the others.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ClienteId");

                    b.Property<string>("Cupom")
                        .HasMaxLength(10);

                    // FinanceiroId is Guid?, so a Venda can exist before or without a Financeiro.
                    // Its relationship in the second pass has no OnDelete.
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

            // VendaItem holds one line of a Venda, with Preco, Quantidade and three totals as
            // decimals. PisCofinsCst is a required string of up to 2 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<Guid>("Id");

                    // The database default here is 0, which equals the CLR default. A value EF
                    // omits on insert is therefore stored as 0, just as if it had been sent.
                    b.Property<decimal>("AliquotaIcms")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0m);

                    // FuncionarioId is nullable here, so a line can carry its own optional
                    // Funcionario apart from the Venda's required one.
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

                    // Tributo follows the default-value rule: a new VendaItem with Tributo 0 is
                    // inserted as 1.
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

            // VendaItemAbastecimento is keyed by VendaItemId, so a VendaItem has at most one row
            // here. Several rows may still point at the same FilaAbastecimento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<Guid>("VendaItemId");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // VendaVeiculo is keyed by VendaId, so a Venda has at most one VendaVeiculo row. Km is
            // a long, and Inventario is nullable text with no length cap.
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

            // Adquirente belongs to a company and to a Fornecedor, and both links are required.
            // Its Bandeiras, MeiosPagamento and FiscalPagamentoCartoes hang off it.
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

            // AdquirenteBandeira links an Adquirente to a CartaoBandeira through CartaoBandeira's
            // byte key. Its Id is generated by EF on add.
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

            // AdquirenteBandeiraPlano stores a Comissao decimal, a TipoCartao int and a Parcelas
            // byte, which holds 0 to 255.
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

            // AdquirenteMeio belongs to an Adquirente. Descricao is required but capped at 10
            // characters, and NumeroSerie is required up to 150.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("AdquirenteId");

                    // Ativo defaults to true in the database. Because false is the CLR default, a
                    // new AdquirenteMeio with Ativo false is stored as true.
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

            // CartaoBandeira's key is a byte with no value generation. The application supplies
            // it, and at most 256 distinct keys exist.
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

            // ContaGrupo forms a tree through the nullable ContaGrupoPaiId, which points at
            // another ContaGrupo. Rows with a null parent are roots. Nivel and Ordem are plain
            // ints that the schema does not derive from the parent link.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    // Ativo follows the same bool default rule: a new ContaGrupo with Ativo false
                    // is stored with true.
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

                    // TipoOperacao is a required string of at most one character.
                    b.Property<string>("TipoOperacao")
                        .IsRequired()
                        .HasMaxLength(1);

                    b.Property<bool>("VisualizaMovimento");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoPaiId");

                    b.ToTable("ContaGrupo");
                });

            // Financeiro is the header for FinanceiroValor rows. It is referenced by
            // CaixaFinanceiro through a one-to-one link and by Venda through an optional one.
            // Documento here is a plain required column of up to 10 characters, apart from the
            // owned Documento columns in other tables.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("Conta");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<string>("Documento")
                        .IsRequired()
                        .HasMaxLength(10);

                    // The default false equals the CLR default, so a new Financeiro is stored with
                    // whatever Eliminado value it carries.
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

            // FinanceiroValor is the principal that FinanceiroValorDuplicata's key references.
            // Numero is required and capped at 5 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("ContaEspecie");

                    b.Property<Guid>("ContaGrupoId");

                    // ContaId is a byte, but no relationship is configured for it in this model,
                    // so the database does not check its value against any table.
                    b.Property<byte>("ContaId");

                    b.Property<DateTime>("DataVencimento");

                    b.Property<Guid>("FinanceiroId");

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(5);

                    // Saldo and Valor are separate decimals, and the schema does not relate them.
                    b.Property<decimal>("Saldo");

                    b.Property<decimal>("Valor");

                    // ValorEspecie follows the default-value rule: a new row with ValorEspecie 0
                    // is inserted as 1.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // FinanceiroValorAlteracao is keyed by LancamentoId, so there is at most one
            // alteration per Lancamento, while a FinanceiroValor can have many. ValorAnterior and
            // ValorAtual keep the two amounts.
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

            // FinanceiroValorCartao has an EF-generated Id, and a FinanceiroValor can have many of
            // these rows. Nsu, CodigoAutorizacao, IdFila and Parcela are required strings with
            // their own caps, and Ordem is a byte.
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

            // FinanceiroValorCheque is keyed by FinanceiroValorId, so a FinanceiroValor has at
            // most one cheque row. CaixaAberturaId is required, and the owned Cpf value is
            // configured in the second pass.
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

            // FinanceiroValorChequeTransferencia allows many rows per cheque, and each row is tied
            // to a Lancamento.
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

            // This is the entity that Up creates. Its only property is the key, which matches the
            // single column of the table.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorDuplicata");
                });

            // FinanceiroValorFluxo has three required links, to a ContaGrupo, a FinanceiroValor
            // and a Lancamento, and a FinanceiroValor can have many of these rows.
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

            // FinanceiroValorHistorico uses the shared-key pattern, so it holds at most one
            // DataOperacao and Valor pair per FinanceiroValor.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataOperacao");

                    b.Property<decimal>("Valor");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            // FinanceiroValorJuro uses the shared-key pattern as well, with a single DataJuro per
            // FinanceiroValor.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataJuro");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // FinanceiroValorObservacao is one-to-one with FinanceiroValor. Its text is required
            // and capped at 500 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasMaxLength(500);

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorObservacao");
                });

            // The second pass starts here. Entity types reappear only to add relationships, and
            // each target type named below has already been declared above.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    // Deleting an Empresa deletes its BackupArquivoXml rows by cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("BackupArquivoXmls")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    // Deleting a Pessoa deletes its Cliente rows. The same happens for the
                    // Empresa, Fornecedor, Funcionario, Compra, Fiscal and Financeiro rows that
                    // reference it.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Clientes")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    // This cascade carries far: deleting a Pessoa removes its Empresa rows, and
                    // with them that company's estoques, estações, compras, fiscais, adquirentes
                    // and caixa openings.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Empresas")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // ServidorEmail is an owned type stored in the Empresa table itself. Its
                    // properties become Empresa columns, which EF names by prefixing the
                    // navigation name because no HasColumnName is given.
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

                            // The owned type shares the owner's key EmpresaId, so each Empresa row
                            // carries exactly one set of ServidorEmail columns.
                            b1.HasKey("EmpresaId");

                            b1.ToTable("Empresa");

                            // This one-to-one link to Empresa is how EF ties the owned part to its
                            // owner row. Both halves live in the same table.
                            b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa")
                                .WithOne("ServidorEmail")
                                .HasForeignKey("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "EmpresaId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            // Deleting a Pessoa deletes its Fornecedor rows, and through them the Fornecedor's
            // Produto, CompraProdutoFornecedorCodigo and Adquirente rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fornecedores")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a Pessoa deletes its Funcionario rows, and through them the Funcionario's
            // Usuario, CaixaAbertura and Venda rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Funcionarios")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    // Deleting a Cidade removes its Pessoa rows, and the cascades above then run
                    // from each of those Pessoa rows.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // CpfCnpj is an owned value stored in the Pessoa table.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId");

                            // HasColumnName overrides EF's prefixed name, so the column is called
                            // Documento and holds at most 14 characters. Fiscal and
                            // FinanceiroValorCheque map their owned Cpf to a Documento column in
                            // the same way.
                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            // This one-to-one link binds the owned value to its Pessoa row through
                            // PessoaId.
                            b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa")
                                .WithOne("CpfCnpj")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "PessoaId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            // Each of Produto's four principals cascades into Produto, and each Produto cascades
            // into every table that references it.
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

                    // This foreign key is a string: UnidadeId must equal an existing Unidade.Id
                    // exactly, including letter case.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Unidade", "Unidade")
                        .WithMany("Produtos")
                        .HasForeignKey("UnidadeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // ProdutoEstoque depends on both Empresa and Produto, so deleting either of them
            // removes the stock row.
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

            // Deleting a Funcionario removes its Usuario rows, and through Lancamento.UsuarioId
            // the Lancamentos those users created.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // PostgreSQL accepts a row that is reachable by more than one cascade path. For
            // example, an Empresa deletion reaches CaixaAbertura directly and also through Empresa
            // → Lancamento → CaixaAbertura.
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

            // WithOne makes CaixaFechamento the dependent in a one-to-one link that uses its own
            // key as the foreign key. Deleting the CaixaAbertura removes its closing, and then
            // that closing's leituras.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithMany() without a name means Lancamento has no navigation collection for
                    // closings, although the foreign key still cascades.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A leitura is deleted when either its Bico or its CaixaFechamento is deleted.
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

            // Deleting a CaixaAbertura removes its CaixaFinanceiro links. Deleting a Financeiro
            // removes its single link through the one-to-one below.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("CaixaFinanceiros")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // FilaAbastecimento has no navigation back to Afericao, but deleting a
            // FilaAbastecimento still deletes the Afericao rows that reference it.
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

            // A Bico is deleted with either its Bomba or its Tanque, and the Bico's leituras and
            // FilaAbastecimento rows go with it.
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

            // Deleting a Bico or an Empresa deletes the FilaAbastecimento rows that reference it.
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

                    // No OnDelete is given for this optional link, so EF's default for optional
                    // relationships applies. Tracked rows have FuncionarioId set to null on the
                    // client, and the database does not cascade the delete.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            // Neither Empresa nor Produto has a navigation collection for Tanque, yet deleting
            // either one cascades to its tanks.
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

            // Deleting a Tanque removes its daily readings.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("TanqueLeituraDiarias")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting an Empresa removes its Estacao rows.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A Compra is deleted when its Empresa, its Lancamento or its Pessoa is deleted, and
            // its lines and transport record go with it.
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

            // A CompraProduto is deleted with its Compra, its FiscalNatureza or its Produto, and
            // its CompraProdutoTanque rows follow.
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

            // A supplier code row is removed when either its Fornecedor or its Produto is deleted.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a CompraProduto or a Tanque deletes the CompraProdutoTanque rows that link
            // them.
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

            // CompraTransporte is the dependent in a shared-key one-to-one link with Compra and is
            // deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithOne("CompraTransporte")
                        .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Fiscal is the dependent of Empresa, FiscalNatureza, Lancamento and Pessoa, each with
            // cascade. Its link to FiscalPedido is optional and has no OnDelete.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    // With no OnDelete on this optional link, deleting a FiscalPedido does not
                    // cascade to the Fiscal rows that reference it.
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

                    // The owned Cpf value is stored in the Fiscal table in a Documento column of
                    // up to 14 characters, keyed by the Fiscal's own Id.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FiscalId");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("FiscalId");

                            b1.ToTable("Fiscal");

                            // This one-to-one link binds the owned Cpf to its Fiscal row through
                            // FiscalId.
                            b1.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal")
                                .WithOne("Cpf")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FiscalId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            // Deleting a Fiscal removes its FiscalChaveAcesso rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalChavesAcesso")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A FiscalEvento is deleted with either its Fiscal or its Lancamento.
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

            // Deleting a Lancamento removes its FiscalInutilizacao rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalInutilizacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This optional link has no OnDelete, so deleting a MovimentacaoEstoqueGrupo does not
            // delete the FiscalNatureza rows that reference it.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                        .WithMany()
                        .HasForeignKey("MovimentacaoEstoqueGrupoId");
                });

            // Deleting a Fiscal removes its FiscalPagamento rows, and through the one-to-one below
            // their card details.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Pagamentos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A card detail row is deleted with its Adquirente as well as with its
            // FiscalPagamento.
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

            // A FiscalPedido link row goes away when either its Fiscal or its Venda is deleted.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A FiscalProduto line is deleted with its Fiscal or with its Produto.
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

            // Deleting a Fiscal removes its FiscalReferenciaCupom rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasCupom")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a Fiscal removes its FiscalReferenciaNFe rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasNFe")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting an IBPTax removes all of its IBPTaxNcm rows.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                        .WithMany("IBPTaxNcms")
                        .HasForeignKey("IBPTaxId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Lancamento cascades from Empresa and from Usuario. A deleted Usuario therefore
            // removes its Lancamentos, and with them the compras, vendas, fiscais, financeiros,
            // comandas and other rows recorded under those entries.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Usuario", "Usuario")
                        .WithMany("Lancamentos")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A MovimentacaoEstoque is deleted with its Lancamento or with its group.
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

            // Deleting a Lancamento removes its Comanda rows, and then their items and operations.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A ComandaItem is deleted with its Comanda or with its Produto.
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

            // A ComandaOperacao is deleted with its Comanda or with its Lancamento, and its items
            // follow.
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

            // A ComandaOperacaoItem is deleted with its operation or with its Produto.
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

            // Venda cascades from Cliente, Funcionario and Lancamento. Its Financeiro link is
            // optional and has no OnDelete.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Without OnDelete on this optional link, deleting a Financeiro does not
                    // delete the Venda rows that reference it.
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

            // The line's own Funcionario link is optional and has no OnDelete. Its Produto and
            // Venda links cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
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

            // A VendaItemAbastecimento row is deleted with its FilaAbastecimento or with its
            // VendaItem.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("VendaItemAbastecimentos")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // VendaVeiculo is the dependent in a shared-key one-to-one link with Venda and is
            // deleted with it.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithOne("Veiculo")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // An Adquirente is deleted with its Empresa or with its Fornecedor, and its bandeiras,
            // meios and card payment details follow.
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

            // An AdquirenteBandeira is deleted with its Adquirente or with its CartaoBandeira, and
            // its planos follow.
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

            // Deleting an AdquirenteBandeira removes its planos.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                        .WithMany("Planos")
                        .HasForeignKey("AdquirenteBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting an Adquirente removes its AdquirenteMeio rows, and through them their
            // FinanceiroValorCartao rows.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The self-reference has no OnDelete, so deleting a parent ContaGrupo does not cascade
            // to its child groups.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            // A Financeiro is deleted with its Empresa, its Lancamento or its Pessoa, and its
            // FinanceiroValor rows go with it.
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

            // A FinanceiroValor is deleted with its ContaGrupo or its Financeiro. Each deletion
            // then reaches every FinanceiroValor* dependent, including the duplicata row this
            // migration adds.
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

            // An alteration row is deleted with its FinanceiroValor or with its Lancamento.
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

            // A FinanceiroValorCartao row is deleted with its AdquirenteMeio, its CartaoBandeira
            // or its FinanceiroValor.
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

            // A cheque is deleted with its CaixaAbertura or with its FinanceiroValor, and its
            // transfers follow.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorCheque")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The cheque's owned Cpf is stored in the FinanceiroValorCheque table in a
                    // Documento column of up to 14 characters.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FinanceiroValorChequeFinanceiroValorId");

                            b1.Property<string>("Documento")
                                .HasColumnName("Documento")
                                .HasMaxLength(14);

                            b1.HasKey("FinanceiroValorChequeFinanceiroValorId");

                            b1.ToTable("FinanceiroValorCheque");

                            // This one-to-one link binds the owned Cpf to its cheque row.
                            b1.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque")
                                .WithOne("Cpf")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FinanceiroValorChequeFinanceiroValorId")
                                .OnDelete(DeleteBehavior.Cascade);
                        });
                });

            // A transfer row is deleted with its cheque or with its Lancamento.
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

            // This mirrors the foreign key that Up creates: the dependent column is
            // FinanceiroValorId, the principal is FinanceiroValor.Id, and the delete cascades.
            // WithOne makes it one-to-one, matching the shared primary key.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorDuplicata")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A FinanceiroValorFluxo row is deleted with its ContaGrupo, its FinanceiroValor or
            // its Lancamento.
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

            // FinanceiroValorHistorico is the dependent in a shared-key one-to-one link and is
            // deleted with its FinanceiroValor.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // FinanceiroValorJuro is the dependent in a shared-key one-to-one link and is deleted
            // with its FinanceiroValor.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The inverse navigation on FinanceiroValor is named Observacao. The row is deleted
            // with its FinanceiroValor.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("Observacao")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
