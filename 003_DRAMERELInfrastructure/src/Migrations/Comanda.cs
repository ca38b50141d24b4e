/*
 * Adds the Comanda tables to a PostgreSQL database through Entity Framework Core, using the Npgsql
 * provider. Up creates four tables (Comanda, ComandaItem, ComandaOperacao, ComandaOperacaItem)
 * with Guid keys, cascading foreign keys and one index for each foreign-key column. Down drops the
 * same four tables, children before parents. BuildTargetModel changes no schema; it describes the
 * whole entity model as it stands once this step is applied. It declares every entity's columns,
 * keys and indexes first, then makes a second pass for relationships and owned types, and it has
 * to stay in line with what Up creates. Up needs the Lancamento and Produto tables to exist
 * already, because its new foreign keys point at them.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// The migration is bound to DRAMERELContext, and its id string fixes where it runs in the sequence.
    /// The migrations history table records that id, so renaming it makes the migration look
    /// unapplied.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20190829203515_Comanda")]
    public class Comanda : Migration
    {
        /// <summary>
        /// Creates the tables in dependency order and adds the indexes only after all four exist.
        /// Comanda comes before ComandaItem and ComandaOperacao, and ComandaOperacao comes before
        /// ComandaOperacaItem, because a foreign key can only be declared against a table that
        /// already exists. Moving a CreateTable above its parent makes the migration fail when the
        /// constraint is added.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Comanda is the head row of a tab and hangs off a Lancamento row. Npgsql maps the
            // Guid columns to uuid and the string to character varying(100). Nothing here gives Id
            // a database default, so every insert must supply the key value.
            migrationBuilder.CreateTable(
                name: "Comanda",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LancamentoId = table.Column<Guid>(nullable: false),
                    Identificacao = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the Guid Id alone. ComandaItem and ComandaOperacao point
                    // at this column, so it must not be renamed while those foreign keys exist.
                    table.PrimaryKey("PK_Comanda", x => x.Id);
                    // Cascade means that deleting a Lancamento row deletes its Comanda rows. Those
                    // deletes then cascade again into ComandaItem and ComandaOperacao through
                    // their own foreign keys, so one Lancamento delete can remove a whole tab with
                    // its lines and operations.
                    table.ForeignKey(
                        name: "FK_Comanda_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ComandaItem holds the product lines of a tab. Quantidade is a decimal without
            // precision or scale, which Npgsql maps to an unconstrained numeric, so fractional
            // quantities are stored exactly as given.
            migrationBuilder.CreateTable(
                name: "ComandaItem",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ComandaId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    Quantidade = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComandaItem", x => x.Id);
                    // Deleting a Comanda removes all of its ComandaItem rows. The key is not
                    // nullable, so every line must belong to an existing tab at insert time.
                    table.ForeignKey(
                        name: "FK_ComandaItem_Comanda_ComandaId",
                        column: x => x.ComandaId,
                        principalTable: "Comanda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // This cascade also runs from the product side. Deleting a Produto row removes
                    // every ComandaItem line that refers to it, including lines on tabs that are
                    // still open. Produto deletes reach ComandaOperacaItem the same way further
                    // down.
                    table.ForeignKey(
                        name: "FK_ComandaItem_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ComandaOperacao records an operation on a tab. It has two required parents, the tab
            // itself and a Lancamento. Operacao is a plain integer column, and the database places
            // no limit on which values it accepts.
            migrationBuilder.CreateTable(
                name: "ComandaOperacao",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ComandaId = table.Column<Guid>(nullable: false),
                    LancamentoId = table.Column<Guid>(nullable: false),
                    Operacao = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComandaOperacao", x => x.Id);
                    // Deleting a Comanda removes its operations, and those deletes then cascade
                    // into ComandaOperacaItem.
                    table.ForeignKey(
                        name: "FK_ComandaOperacao_Comanda_ComandaId",
                        column: x => x.ComandaId,
                        principalTable: "Comanda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Together with the Comanda-to-Lancamento key, this gives two cascade paths
                    // from one Lancamento delete to the same ComandaOperacao rows: one direct, and
                    // one through Comanda. PostgreSQL accepts overlapping cascade paths, and each
                    // row is deleted only once.
                    table.ForeignKey(
                        name: "FK_ComandaOperacao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The table name is spelled ComandaOperacaItem, while the entity in BuildTargetModel
            // is ComandaOperacaoItem. ToTable there maps one to the other, and the index and
            // constraint names below repeat the table spelling. Changing either name means
            // changing every matching string in Up, Down and the model together.
            migrationBuilder.CreateTable(
                name: "ComandaOperacaItem",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ComandaOperacaoId = table.Column<Guid>(nullable: false),
                    ProdutoId = table.Column<Guid>(nullable: false),
                    Quantidade = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComandaOperacaItem", x => x.Id);
                    // Operation items depend on their ComandaOperacao row. Deleting an operation,
                    // or anything that cascades into it such as its Comanda or its Lancamento,
                    // removes these items too.
                    table.ForeignKey(
                        name: "FK_ComandaOperacaItem_ComandaOperacao_ComandaOperacaoId",
                        column: x => x.ComandaOperacaoId,
                        principalTable: "ComandaOperacao",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // As with ComandaItem, deleting a Produto removes every operation item that
                    // refers to it.
                    table.ForeignKey(
                        name: "FK_ComandaOperacaItem_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index referencing columns on its own, so each foreign-key column
            // gets its own index. The seven indexes cover all seven foreign keys created above.
            // Without them, joins from a parent and cascade deletes would have to scan the child
            // table to find matching rows. Each name follows the IX_Table_Column pattern that the
            // model also uses.
            migrationBuilder.CreateIndex(
                name: "IX_Comanda_LancamentoId",
                table: "Comanda",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_ComandaItem_ComandaId",
                table: "ComandaItem",
                column: "ComandaId");

            migrationBuilder.CreateIndex(
                name: "IX_ComandaItem_ProdutoId",
                table: "ComandaItem",
                column: "ProdutoId");

            // This index is what makes a cascade from ComandaOperacao into ComandaOperacaItem find
            // its rows without a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_ComandaOperacaItem_ComandaOperacaoId",
                table: "ComandaOperacaItem",
                column: "ComandaOperacaoId");

            migrationBuilder.CreateIndex(
                name: "IX_ComandaOperacaItem_ProdutoId",
                table: "ComandaOperacaItem",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_ComandaOperacao_ComandaId",
                table: "ComandaOperacao",
                column: "ComandaId");

            // A Lancamento delete reaches ComandaOperacao directly through this column, so this
            // index serves that cascade path as well as ordinary joins.
            migrationBuilder.CreateIndex(
                name: "IX_ComandaOperacao_LancamentoId",
                table: "ComandaOperacao",
                column: "LancamentoId");
        }

        /// <summary>
        /// Reverses Up. Dropping a table also drops its indexes and the foreign-key constraints it
        /// owns, so no DropIndex or DropForeignKey calls are needed. Only the order of the drops
        /// matters.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // ComandaItem goes first because it references Comanda. Its reference to Produto does
            // not stop Produto from staying in place.
            migrationBuilder.DropTable(
                name: "ComandaItem");

            // ComandaOperacaItem must be gone before ComandaOperacao is dropped, because its
            // foreign key points at that table.
            migrationBuilder.DropTable(
                name: "ComandaOperacaItem");

            // ComandaOperacao is dropped only after its item table. It still references Comanda,
            // so it has to go before Comanda does.
            migrationBuilder.DropTable(
                name: "ComandaOperacao");

            // Comanda is dropped last, once nothing in these four tables refers to it. The
            // Lancamento and Produto tables stay untouched.
            migrationBuilder.DropTable(
                name: "Comanda");
        }

        /// <summary>
        /// Describes the full entity model after this step, including entities that this migration
        /// does not touch. Entity types appear as strings, so nothing here depends on the current
        /// domain classes compiling. Each entity is declared twice: first its properties, key,
        /// indexes and table name, then, after every entity exists, its relationships. That way
        /// each HasOne target is already known.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // SerialColumn is the strategy for integer keys that are generated by the database.
            // Every Guid key here is unaffected, and the byte keys of Empresa and CartaoBandeira
            // record no value generation, so they are not generated either. MaxIdentifierLength 63
            // is the PostgreSQL identifier limit. The longest name in Up,
            // FK_ComandaOperacaItem_ComandaOperacao_ComandaOperacaoId, is 3+18+1+15+1+17 = 55
            // characters, so it fits.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // On Cidade, CodigoIbge and UF are fixed-length columns of 7 and 2 characters, which
            // gives character(n) in PostgreSQL rather than character varying. NomeCidade is
            // variable-length, up to 100 characters.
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

            // Cliente links to Pessoa through PessoaId. The link itself is declared in the
            // relationship pass further down, and this block only records the column and its
            // index.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Bloqueado");

                    // DiaFechamento is a byte, so the column holds 0 to 255. Nothing in the model
                    // narrows it to a day-of-month range, so any such check has to be done in
                    // code.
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

            // Empresa uses a byte key, so at most 256 companies can exist. Every EmpresaId column
            // elsewhere in the model is also byte to match it. No value generation is recorded, so
            // the application sets the Id.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    // Identificacao has neither a length limit nor IsRequired, so it maps to
                    // unbounded, nullable text, unlike most strings in this model.
                    b.Property<string>("Identificacao");

                    // Licenca is required and allows up to 5000 characters, the largest limit on
                    // Empresa, shared with SATCodigoAssociacao.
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

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // On Fornecedor, Observacao is declared fixed-length at 1000 characters. Cliente's
            // Observacao of the same length is variable-length, so the two columns have different
            // database types.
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

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id");

                    // DataAdmissao is the only nullable date on Funcionario. NumeroPis is optional
                    // and at most 12 characters.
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

            // Pessoa requires Nome, Apelido and a CidadeId, and leaves every address and contact
            // field optional. Its document number is not declared here; it is added in the
            // relationship pass as the owned CpfCnpj value, stored in this same table.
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

                    // Cep allows 9 characters, so a formatted value with a separator can fit as
                    // well as a bare digit string.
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

            // Produto carries four required foreign keys: Fornecedor, ProdutoGrupo, ProdutoMarca
            // and Unidade, each with its own index. Ncm, NomeProduto and both PisCofins CST fields
            // are required. Cest, CodigoBarra and PisCofinsNaturezaReceita are optional.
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

                    // UnidadeId is a string of at most 4 characters because it references Unidade,
                    // whose key is a 4-character string rather than a Guid. The two lengths must
                    // stay equal.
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

            // ProdutoEstoque is the only Cadastros entity whose Guid key is marked
            // ValueGeneratedOnAdd. EF Core therefore creates the Guid when a new entity is added
            // without one. Its table name, ProdutosEstoques, is plural, unlike the other tables.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("AliquotaIcms");

                    b.Property<bool>("Ativo");

                    b.Property<string>("CstIcms");

                    // Stock is kept per company and product. EmpresaId and ProdutoId both get
                    // indexes, and both cascade from their parents in the relationship pass.
                    b.Property<byte>("EmpresaId");

                    b.Property<decimal>("Estoque");

                    b.Property<decimal>("Lucro");

                    b.Property<decimal>("PrecoCompra");

                    b.Property<decimal>("PrecoCusto");

                    b.Property<decimal>("PrecoVendaPrazo");

                    b.Property<decimal>("PrecoVendaVista");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("ReducaoIcms");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ProdutosEstoques");
                });

            // PermiteLancarTotal is a non-nullable bool, so every group stores an explicit true or
            // false.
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

            // Unidade is keyed by a string of at most 4 characters. Produto.UnidadeId references
            // it.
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

            // Usuario requires Login, Senha and ChaveCriptografia. Senha and ChaveCriptografia
            // allow up to 1024 characters each. Each user belongs to one Funcionario through the
            // indexed FuncionarioId.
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

            // Afericao uses LancamentoId as its primary key, and the relationship pass also makes
            // it the foreign key to Lancamento. So a Lancamento can have at most one Afericao,
            // even though Lancamento exposes them as the collection Afericoes. The table name is
            // CombustivelAbastecimentoAfericao.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.Property<Guid>("LancamentoId");

                    b.Property<bool>("Eliminado");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("CombustivelAbastecimentoAfericao");
                });

            // Bico belongs to one Bomba and one Tanque. NumeroBico is a byte, and NumeroLogico is
            // a required string of up to 3 characters.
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

            // FilaAbastecimento requires a Bico and an Empresa, but FuncionarioId is nullable, so
            // an entry can be saved without an employee. The relationship pass gives that optional
            // link no cascade.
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

            // Tanque belongs to one Empresa and one Produto. Capacidade and Estoque are
            // unconstrained decimals. NumeroTanqueLmc is a byte.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.Property<Guid>("Id");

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

            // On Estacao, only NomeEstacao is required. EnderecoConcentrador and ImpressoaFiscal
            // are optional strings, and TipoDocumentoFiscal is stored as an integer.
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

            // Lancamento is the shared parent of Comanda, ComandaOperacao, Venda, Financeiro,
            // Afericao and FinanceiroValorAlteracao. Its DataLancamento index is the only index in
            // this block that is not on a foreign-key column, and it serves lookups by date.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("UsuarioId");

                    b.HasKey("Id");

                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // Must describe exactly the Comanda table that Up creates: a Guid Id, an indexed
            // LancamentoId and a required Identificacao of up to 100 characters. A difference
            // between the two would show up as an unexpected schema change the next time the model
            // is compared with the database.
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

            // Matches the ComandaItem table in Up, including the two indexes on ComandaId and
            // ProdutoId.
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

            // Matches the ComandaOperacao table in Up. Operacao is stored as an int column.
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

            // The entity is named ComandaOperacaoItem, with an o, while its table is
            // ComandaOperacaItem.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("ComandaOperacaoId");

                    b.Property<Guid>("ProdutoId");

                    b.Property<decimal>("Quantidade");

                    b.HasKey("Id");

                    b.HasIndex("ComandaOperacaoId");

                    b.HasIndex("ProdutoId");

                    // ToTable binds this entity to the table spelling used in Up. Without it, EF
                    // Core would expect a table named after the entity, which does not exist.
                    b.ToTable("ComandaOperacaItem");
                });

            // Venda requires a Cliente, a Funcionario and a Lancamento. FinanceiroId is nullable,
            // so a sale can exist before or without a financial entry. Cupom is optional, up to 10
            // characters.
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

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    // On VendaItem, FuncionarioId is nullable, unlike on Venda, so a line may name
                    // no employee. IcmsCst and PisCofinsCst are required, with lengths 3 and 2.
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

            // VendaItemAbastecimento shares its key with VendaItem: VendaItemId is both the
            // primary key and the foreign key. That allows at most one fuel record per sale line,
            // which is the one-to-one set up in the relationship pass.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<Guid>("VendaItemId");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // Adquirente belongs to one Empresa and one Fornecedor. Identificacao and NomeRede are
            // optional.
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

            // AdquirenteBandeira joins an Adquirente to a CartaoBandeira through a byte key,
            // matching CartaoBandeira's byte Id. Its Guid Id is generated by EF Core when an
            // entity is added without one.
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

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteBandeiraId");

                    b.Property<decimal>("Comissao");

                    // Parcelas is a byte, so a plan can describe 0 to 255 instalments. Comissao
                    // has no declared precision.
                    b.Property<byte>("Parcelas");

                    b.Property<int>("TipoCartao");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteBandeiraId");

                    b.ToTable("AdquirenteBandeiraPlano");
                });

            // On AdquirenteMeio, Ativo records a database default of true and is marked as
            // generated on add, so the database supplies the value when EF Core leaves the column
            // out of an insert.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("AdquirenteId");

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

            // CartaoBandeira is keyed by a byte that is not generated, so the application assigns
            // each Id. AdquirenteBandeira and FinanceiroValorCartao reference it with byte
            // columns.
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

            // ContaGrupo forms a tree through the nullable ContaGrupoPaiId, where a null value
            // marks a root. Nivel and Ordem are plain ints with no constraint tying them to the
            // parent. TipoOperacao is a required single character. Ativo defaults to true in the
            // database.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id");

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

            // Financeiro requires an Empresa, a Lancamento and a Pessoa. Documento, up to 10
            // characters, and Historico, up to 200, are required.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("Conta");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<string>("Documento")
                        .IsRequired()
                        .HasMaxLength(10);

                    // Eliminado has a database default of false, the same as the bool default, so
                    // a new row is stored as not deleted whether or not the property is sent.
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

            // FinanceiroValor is one value line under a Financeiro and is classified by a
            // ContaGrupo. ContaId is a byte column with no relationship or index in this model.
            // Numero is required, up to 5 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<int>("ContaEspecie");

                    b.Property<Guid>("ContaGrupoId");

                    b.Property<byte>("ContaId");

                    b.Property<DateTime>("DataVencimento");

                    b.Property<Guid>("FinanceiroId");

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasMaxLength(5);

                    b.Property<decimal>("Saldo");

                    b.Property<decimal>("Valor");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // FinanceiroValorAlteracao is keyed by LancamentoId, which is also its foreign key to
            // Lancamento. It records a previous and a current value for one FinanceiroValor, with
            // at most one row per Lancamento.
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

            // FinanceiroValorCartao ties a card payment to a FinanceiroValor, an AdquirenteMeio
            // and a CartaoBandeira. CodigoAutorizacao, IdFila, Nsu and Parcela are all required
            // strings. The Guid key is generated by EF Core when it is not set.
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

            // FinanceiroValorCheque belongs to a FinanceiroValor. Banco is required, 3 characters
            // at most. CodigoAbertura is a required Guid. The owned Cpf value is added in the
            // relationship pass.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasMaxLength(3);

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

            // The relationship pass. Every entity named below was fully declared above, so each
            // HasOne target can be resolved. Unless a block says otherwise, each required foreign
            // key cascades on delete.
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

                    // ServidorEmail is an owned value stored in the Empresa table itself. Its key,
                    // EmpresaId, is the Empresa key. No HasColumnName is given, so its columns
                    // take the default owned-type names built from the navigation name, such as
                    // ServidorEmail_Email.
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

                            // The owned type borrows Empresa's byte key as its own. There is
                            // exactly one ServidorEmail per Empresa row and never a separate
                            // table.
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
                    // Deleting a Cidade cascades to every Pessoa in it, and from each Pessoa on to
                    // its Cliente, Empresa, Fornecedor, Funcionario and Financeiro rows, through
                    // the cascades declared for those entities.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // CpfCnpj is an owned value in the Pessoa table. HasColumnName pins its single
                    // property to a column named Documento instead of the default name built from
                    // the navigation, so code querying that column must use Documento.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId");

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

            // All four Produto parents cascade. Deleting a Fornecedor, ProdutoGrupo, ProdutoMarca
            // or Unidade therefore deletes its products, and with them their stock rows, tank
            // rows, tab lines and sale lines.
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

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    // WithMany() with no argument means FilaAbastecimento exposes no collection of
                    // Afericao, even though the foreign key and its cascade still apply.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany()
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Because LancamentoId is also Afericao's primary key, this many-side
                    // relationship still allows at most one Afericao per Lancamento.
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

                    // This optional link has no OnDelete, unlike the required links around it, so
                    // deleting a Funcionario does not cascade to fuel queue entries.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    // Tanque's links to Empresa and Produto have no inverse navigation. Both
                    // cascade, so deleting either parent deletes the tank and, through Bico, its
                    // nozzles.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany()
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Lancamento itself cascades from both Empresa and Usuario. A deleted user therefore
            // takes its Lancamento rows with it, along with every Comanda, Venda, Financeiro and
            // other row that cascades from them.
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

            // Mirrors the FK_Comanda_Lancamento_LancamentoId constraint created in Up, including
            // its cascade, and names Comandas as the collection on Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Mirrors both ComandaItem foreign keys from Up. The inverse collections are
            // ComandaItens on Comanda and on Produto.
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

            // Mirrors both ComandaOperacao foreign keys from Up. This gives the two cascade paths
            // from Lancamento: one direct, and one through Comanda.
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
                    // The inverse collection on ComandaOperacao is called Itens. The foreign key
                    // column is still ComandaOperacaoId, as created in Up.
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

                    // Financeiro is optional for a Venda and has no OnDelete, so removing a
                    // Financeiro does not cascade into sales.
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
                    // The optional employee link on a sale line has no OnDelete, like the one on
                    // FilaAbastecimento.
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

                    // WithOne makes this a one-to-one link whose dependent side is
                    // VendaItemAbastecimento, keyed by VendaItemId. Deleting the VendaItem deletes
                    // its fuel record.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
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
                    // The self-reference for the ContaGrupo tree is optional and has no OnDelete,
                    // so deleting a parent group does not cascade down the tree.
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

            // Deleting a ContaGrupo cascades to every FinanceiroValor classified under it, and
            // from there on to its card, cheque and alteration rows.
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
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The owned Cpf value reuses the CPFCNPJ type that Pessoa uses and also maps
                    // its property to a column named Documento, here in the FinanceiroValorCheque
                    // table. Because the tables differ, the two Documento columns do not clash.
                    // The owner key FinanceiroValorChequeId is the cheque's Id.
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
#pragma warning restore 612, 618
        }
    }
}
