/*
 * Adds two tables to the PostgreSQL schema of DRAMERELContext. FinanceiroValorFluxo holds rows
 * that tie an amount to a FinanceiroValor, a ContaGrupo and a Lancamento. FinanceiroValorHistorico
 * holds at most one dated amount per FinanceiroValor. Up creates both tables with their keys and
 * foreign keys, then indexes the three foreign-key columns of the flow table; Down drops the two
 * tables again. BuildTargetModel changes nothing in the database: it describes the full entity
 * model as it stands once Up has run, including every table and relationship from earlier steps.
 * Up needs ContaGrupo, FinanceiroValor and Lancamento to exist already, because its foreign keys
 * point at them.
 */
#region

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#endregion

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// EF records the migration id in its history table. Renaming the id after the step has run
    /// makes EF treat it as new and try to create the tables again. The id's leading digits fix
    /// where it sorts among the other steps. DbContext binds the step to DRAMERELContext, so only that
    /// context applies it.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20190917173041_Financeiro_Fluxo")]
    public class Financeiro_Fluxo : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward past this step. Both tables are created
        /// before any index, because CreateIndex needs its table to exist. The foreign keys inside
        /// each CreateTable need the ContaGrupo, FinanceiroValor and Lancamento tables from earlier
        /// steps; against a schema without them, the step fails on the first constraint. Every
        /// column here is NOT NULL, so each flow row must name all three parents and carry an
        /// amount.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Flow rows have their own Guid key, so one FinanceiroValor can have many flow rows,
            // each booked against a ContaGrupo and a Lancamento. On PostgreSQL the Guid columns
            // become uuid. Valor is a decimal with no precision or scale given, so the provider's
            // default numeric mapping applies. Id has no database default, so the inserting code
            // must supply it.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorFluxo",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ContaGrupoId = table.Column<Guid>(nullable: false),
                    FinanceiroValorId = table.Column<Guid>(nullable: false),
                    LancamentoId = table.Column<Guid>(nullable: false),
                    Valor = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // The key is the surrogate Id alone, so the table does not stop two rows from
                    // having the same ContaGrupoId, FinanceiroValorId and LancamentoId. Any such
                    // uniqueness has to be kept by the code that writes the rows.
                    table.PrimaryKey("PK_FinanceiroValorFluxo", x => x.Id);
                    // With Restrict, PostgreSQL rejects deleting a ContaGrupo row while any flow
                    // row still references it. Nothing cascades, so a parent can only be removed
                    // after its flow rows are gone.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorFluxo_ContaGrupo_ContaGrupoId",
                        column: x => x.ContaGrupoId,
                        principalTable: "ContaGrupo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // The constraint name is 57 characters: 3 for FK_, 20 for the table, 15 for
                    // the principal table, 17 for the column, plus two underscores. That is below
                    // the 63-character identifier limit recorded in BuildTargetModel, so
                    // PostgreSQL keeps the name whole. Restrict blocks deleting a FinanceiroValor
                    // while a flow row points at it.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorFluxo_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Ties each flow row to the Lancamento it was booked under. As with the other
                    // two keys, Restrict blocks deleting that Lancamento while the row exists.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorFluxo_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // History rows have no surrogate key: FinanceiroValorId is both the key and the
            // reference. That makes this table a one-to-one extension of FinanceiroValor rather
            // than a log of many entries. DataOperacao is stored as timestamp without time zone,
            // so the DateTime's Kind is not kept: a UTC value and a local value with the same
            // clock reading are saved identically.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorHistorico",
                columns: table => new
                {
                    FinanceiroValorId = table.Column<Guid>(nullable: false),
                    DataOperacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Valor = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    // Because the primary key is the reference itself, a FinanceiroValor can have
                    // at most one history row. Inserting a second row for the same value violates
                    // this key, so a later amount can only replace the existing row.
                    table.PrimaryKey("PK_FinanceiroValorHistorico", x => x.FinanceiroValorId);
                    // This name is 61 characters (3 + 24 + 1 + 15 + 1 + 17), two under
                    // PostgreSQL's 63-character identifier limit. Restrict stops a FinanceiroValor
                    // from being deleted while its history row exists.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorHistorico_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // PostgreSQL does not index referencing columns on its own, so each foreign key of the
            // flow table gets an index here. This one serves lookups by ContaGrupo, and the check
            // for referencing rows that PostgreSQL makes when a ContaGrupo is deleted under
            // Restrict. The history table needs no such index, since its primary key already
            // indexes FinanceiroValorId.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorFluxo_ContaGrupoId",
                table: "FinanceiroValorFluxo",
                column: "ContaGrupoId");

            // Serves listing the flow rows of one FinanceiroValor, and the Restrict check made
            // when a FinanceiroValor row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorFluxo_FinanceiroValorId",
                table: "FinanceiroValorFluxo",
                column: "FinanceiroValorId");

            // Index on LancamentoId. Its name follows the same IX_Table_Column pattern as the
            // HasIndex entries BuildTargetModel records for the flow entity, so the model and the
            // schema agree on all three index names.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorFluxo_LancamentoId",
                table: "FinanceiroValorFluxo",
                column: "LancamentoId");
        }

        /// <summary>
        /// Undoes Up by dropping the two tables. The indexes and foreign-key constraints defined on
        /// them go with the tables, and every row stored in them is lost. The ContaGrupo,
        /// FinanceiroValor and Lancamento tables are left as they were, because the constraints
        /// belong to the dropped tables, not to them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The two new tables do not reference each other, so they can be dropped in either
            // order. No other entity in the model points at either of them, so no constraint
            // blocks the drop.
            migrationBuilder.DropTable(
                name: "FinanceiroValorFluxo");

            // Dropping the history table discards each stored DataOperacao and amount; running Up
            // again recreates the table empty.
            migrationBuilder.DropTable(
                name: "FinanceiroValorHistorico");
        }

        /// <summary>
        /// Describes the whole entity model as it stands after this step, including every table
        /// from earlier steps, and issues no SQL. EF reads it as this migration's target model, so
        /// it has to agree with what Up builds. Entities are named by string rather than by CLR
        /// type, so this code does not depend on the domain classes and keeps compiling when they
        /// change.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-wide annotations for the Npgsql provider. SerialColumn means any integer key
            // marked for value generation becomes a serial column fed by a sequence.
            // MaxIdentifierLength 63 matches PostgreSQL's identifier limit, so names EF builds
            // itself are shortened to fit. ProductVersion names the EF Core release the model was
            // written against.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // The Guid key has no value generation recorded, so each Cidade's Id must be set
            // before saving. CodigoIbge and UF are fixed-length, so PostgreSQL stores them as
            // character(7) and character(2) and pads shorter values with spaces. For example, a
            // 5-character code is read back with two trailing spaces.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength()
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength()
                        .HasMaxLength(2);

                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // DiaFechamento is a byte, so it can only hold 0 to 255 in .NET. PostgreSQL has no
            // one-byte integer type, so Npgsql stores it as smallint. LimiteCredito is a decimal
            // with no precision recorded, and Observacao is optional text of up to 1000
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

                    // Required reference to the Pessoa that holds this client's personal data. The
                    // relationship itself is configured further down, and the index below backs
                    // that foreign key.
                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // Empresa's key is a byte, so at most 256 companies can be keyed (0 to 255), and every
            // EmpresaId elsewhere in the model is a byte to match. No value generation is recorded
            // for it, so each Id is set by the application.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    // No maximum length and not required, so on PostgreSQL this is a nullable,
                    // unbounded text column.
                    b.Property<string>("Identificacao");

                    b.Property<decimal>("JurosDemora");

                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<string>("NFCeCsc")
                        .HasMaxLength(100);

                    // These invoice counters and series are plain int columns with no value
                    // generation. Their values change only through application writes, never
                    // through the database.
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

            // Observacao is fixed-length here, unlike Cliente's. PostgreSQL stores it as
            // character(1000), so every non-null note is padded with spaces to 1000 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("Observacao")
                        .IsFixedLength()
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // DataAdmissao is a nullable DateTime, so an employee can be stored without an
            // admission date. Observacao is padded to 1000 characters, as in Fornecedor.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("DataAdmissao");

                    b.Property<string>("NumeroPis")
                        .HasMaxLength(12);

                    b.Property<string>("Observacao")
                        .IsFixedLength()
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.Property<decimal>("Salario");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // The party record that Cliente, Empresa, Fornecedor, Funcionario and Financeiro
            // reference through PessoaId. Only Apelido and Nome are required; the address and
            // contact fields are optional and capped in length. The document number is not a
            // property listed here: it comes from the owned CpfCnpj value configured further down,
            // which is mapped into this same table.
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

                    // Required: each Pessoa must point at an existing Cidade. Restrict, configured
                    // below, blocks deleting a Cidade that still has people.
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

            // Each product references a Fornecedor, a ProdutoGrupo, a ProdutoMarca and a Unidade;
            // all four are required and each is indexed. UnidadeId is a string of up to 4
            // characters because Unidade's key is itself a short string rather than a Guid.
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

            // Per-company stock and price row for a product, stored in the table ProdutosEstoques.
            // Its Id is marked ValueGeneratedOnAdd, so EF creates the Guid on insert when none has
            // been set. The other Guid keys above have no value generation recorded.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("AliquotaIcms");

                    b.Property<bool>("Ativo");

                    // Unlike the CST fields on Produto and VendaItem, this one has no length cap
                    // and no required flag, so it is nullable, unbounded text.
                    b.Property<string>("CstIcms");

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

            // PermiteLancarTotal is a plain bool with no database default, so whatever value the
            // entity holds on insert is stored.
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

            // The key is the string Id itself, capped at 4 characters. Produto.UnidadeId must
            // match it exactly, including letter case, because PostgreSQL compares text
            // case-sensitively by default.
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

            // Each Usuario belongs to one Funcionario through FuncionarioId. Login, Senha and
            // ChaveCriptografia are required, and the last two allow up to 1024 characters.
            // Lancamento rows point back at Usuario with Restrict, so a user cannot be deleted
            // while it has entries.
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

            // Opening of a till. It references the company, the employee and the Lancamento it was
            // recorded under; each reference is required and indexed. The closing and the cash
            // records configured below hang off this row.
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

            // The key is CaixaAberturaId, which is also the reference to the opening, so each
            // opening can have at most one closing. Observacao is NOT NULL, and TrocoProximoCaixa
            // is stored as given.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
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

            // One row per Bico read at a closing, holding the initial and final readings with the
            // sale totals. CaixaFechamentoId references CaixaFechamento, whose key is
            // CaixaAberturaId, so the value stored here is the id of the till opening.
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

            // Link table keyed on FinanceiroId alone. A Financeiro can therefore be attached to at
            // most one till opening, while one opening can gather many Financeiro rows.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<Guid>("FinanceiroId");

                    b.Property<Guid>("CaixaAberturaId");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // Keyed on LancamentoId, so each Lancamento carries at most one Afericao row. Stored
            // in the table CombustivelAbastecimentoAfericao, each row points at one
            // FilaAbastecimento, and FilaAbastecimento keeps no collection of these rows.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.Property<Guid>("LancamentoId");

                    b.Property<bool>("Eliminado");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("CombustivelAbastecimentoAfericao");
                });

            // NumeroBico is a byte (0 to 255), and NumeroLogico is a required string of up to 3
            // characters. Each Bico must belong to one Bomba and draw from one Tanque; both
            // references are indexed.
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

            // Stored in the table CombustivelAbastecimento. FuncionarioId is nullable, so a row
            // can exist with no employee attached; every other reference is required. Preco and
            // Quantidade are decimals with no precision recorded.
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

            // Tanque references Empresa and Produto, but neither of those entities keeps a
            // collection of tanks. NumeroTanqueLmc is a byte, and Capacidade and Estoque are
            // decimals.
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

            // Each station belongs to one company through the byte EmpresaId. NomeEstacao is
            // required; EnderecoConcentrador and ImpressoaFiscal are optional.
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

            // The entry record that many tables reference through LancamentoId, including the new
            // FinanceiroValorFluxo. Besides its foreign-key indexes, it has an index on
            // DataLancamento, the only index in this model that does not back a foreign key. That
            // index supports filtering or ordering entries by date.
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

            // A Comanda is recorded under one Lancamento; Identificacao is required and capped at
            // 100 characters.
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

            // Operacao is an int column, and each operation references both its Comanda and the
            // Lancamento it was recorded under.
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

            // This entity is mapped to the table named ComandaOperacaItem, so SQL written by hand
            // must use that table name.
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

            // FinanceiroId is nullable, so a sale can be stored with no Financeiro linked; the
            // other references are required. TotalProdutos, TotalDesconto and TotalLiquido are
            // stored side by side, and the model does not derive one from the others.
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

            // Each item references its Venda and Produto, both required, plus an optional
            // Funcionario. IcmsCst and PisCofinsCst are required short codes. The totals are
            // stored as given and are not computed by the database.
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

            // Keyed on VendaItemId, so a sale item links to at most one FilaAbastecimento. One
            // FilaAbastecimento can still appear under several sale items, because its side of the
            // relationship is a collection.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<Guid>("VendaItemId");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // Each Adquirente belongs to one company and one Fornecedor; Identificacao and
            // NomeRede are optional.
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

            // Joins an Adquirente to a CartaoBandeira. The byte CartaoBandeiraId matches
            // CartaoBandeira's byte key, and the Guid Id is created by EF on insert.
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

            // Parcelas is a byte, so the instalment count is limited to 0 to 255 in .NET. Comissao
            // is a decimal with no precision recorded.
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

            // Ativo has a database default of true and is marked as generated on add. In the model
            // recorded here, an entity inserted with false, which is the bool default, has the
            // column left out of the INSERT, so the database writes true.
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

            // Byte key with no value generation recorded, so each brand's Id is assigned by the
            // application and must fit 0 to 255.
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

            // ContaGrupo forms a tree through the nullable ContaGrupoPaiId: a root group has no
            // parent, and each child points at its parent. Nivel and Ordem are plain ints that the
            // model does not check against the tree. Ativo follows the same default-true rule as
            // AdquirenteMeio. FinanceiroValor and the new FinanceiroValorFluxo both reference this
            // entity.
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

            // Eliminado has a database default of false. Because false is also the bool default,
            // an insert stores false unless the entity sets true. Documento and Historico are
            // required.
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

            // ValorEspecie defaults to 1 in the database and is generated on add. An entity
            // inserted with 0, the int default, has the column left out, so the database stores 1.
            // Saldo and Valor are separate columns, and the model ties neither to the other.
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

                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // Keyed on LancamentoId, so each Lancamento records at most one change, while one
            // FinanceiroValor can collect many changes. ValorAnterior and ValorAtual hold the
            // amount before and after the change.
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

            // Card payment details for a FinanceiroValor. The Id is created by EF on insert.
            // CodigoAutorizacao, IdFila, Nsu and Parcela are required, and Ordem is a byte.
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

            // CodigoAbertura is a Guid column with no relationship configured in this model, so
            // the database ties it to no other row. The issuer's document comes from the owned Cpf
            // value mapped further down.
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

            // The entity side of the table Up creates: the same four columns and the three indexes
            // Up builds. Its relationships are declared further down.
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

            // Keyed on FinanceiroValorId with no separate index, as in Up, because the key already
            // provides one.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataOperacao");

                    b.Property<decimal>("Valor");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            // Another one-to-one extension of FinanceiroValor: at most one DataJuro per value,
            // keyed on FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataJuro");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // From here on, the same entities are configured again, this time with their
            // relationships. The builder merges each of these blocks into the entity of the same
            // name declared above. With Restrict, PostgreSQL refuses to delete a Pessoa that still
            // has Cliente rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Clientes")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Empresas")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The mail server settings are an owned value stored in the Empresa table
                    // itself, keyed by EmpresaId like its owner. With no column names given, EF
                    // names the columns after the navigation and the property, for example
                    // ServidorEmail_Porta.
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
                                .OnDelete(DeleteBehavior.Restrict);
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fornecedores")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Funcionarios")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The document value object is owned by Pessoa and stored in Pessoa's row.
                    // HasColumnName sets the column name to Documento instead of the default
                    // CpfCnpj_Documento, and the column is capped at 14 characters.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId");

                            b1.Property<string>("Documento")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa")
                                .WithOne("CpfCnpj")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "PessoaId")
                                .OnDelete(DeleteBehavior.Restrict);
                        });
                });

            // All four references are required and use Restrict, so a Fornecedor, ProdutoGrupo,
            // ProdutoMarca or Unidade cannot be deleted while any product uses it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Produtos")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", "ProdutoGrupo")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoGrupoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", "ProdutoMarca")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoMarcaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Unidade", "Unidade")
                        .WithMany("Produtos")
                        .HasForeignKey("UnidadeId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Empresa and Produto each expose an Estoques collection over these rows. Neither can
            // be deleted while stock rows remain.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estoques")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("Estoques")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // The one-to-one with CaixaAbertura uses the closing's own key as the foreign key. The
            // Lancamento link has no collection on Lancamento's side, so code reaches the entry
            // from the closing, not the other way round.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaFechamento")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("CaixaFechamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Two links with different cardinalities: many Financeiro links per opening, but only
            // one per Financeiro, because FinanceiroId is both this row's key and its foreign key.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("CaixaFinanceiros")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany()
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Afericoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                        .WithMany("Bicos")
                        .HasForeignKey("BombaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("Bicos")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // The Funcionario link is optional and has no OnDelete, so EF's default for optional
            // relationships applies. Under that default, EF sets FuncionarioId to null on tracked
            // rows when their Funcionario is deleted. Bico and Empresa keep Restrict.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany()
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Empresa exposes no collection of entries, while Usuario exposes Lancamentos. Both
            // references are required and use Restrict.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Usuario", "Usuario")
                        .WithMany("Lancamentos")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", "ComandaOperacao")
                        .WithMany("Itens")
                        .HasForeignKey("ComandaOperacaoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaOperacaoItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // The Financeiro link is optional and has no OnDelete, so it takes the optional
            // default: EF nulls FinanceiroId on tracked sales when their Financeiro is deleted.
            // Cliente, Funcionario and Lancamento are required and use Restrict.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany()
                        .HasForeignKey("FinanceiroId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Vendas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Vendas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // The item's Funcionario link is optional and takes the same default as Venda's
            // Financeiro. The Produto and Venda links use Restrict, so a sale with items cannot be
            // deleted until its items are removed.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("VendaItens")
                        .HasForeignKey("FuncionarioId");

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("VendaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("VendaItens")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // FilaAbastecimento keeps a collection of these rows, while VendaItem holds a single
            // reference. That matches the key being VendaItemId.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("VendaItemAbastecimentos")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Adquirentes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Adquirentes")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // AdquirenteBandeira sits between an Adquirente and a CartaoBandeira. Its Planos hang
            // off it in the next block, so deleting a brand link is blocked while plans remain.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("Bandeiras")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("AdquirenteBandeiras")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                        .WithMany("Planos")
                        .HasForeignKey("AdquirenteBandeiraId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // A self-reference with no OnDelete, so the optional default applies. Deleting a
            // parent group through EF nulls ContaGrupoPaiId on tracked children, making them roots
            // instead of deleting them.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Financeiros")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Financeiros")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // FinanceiroValor references both ContaGrupo and Financeiro with Restrict. Its
            // collections and single references below (cards, cheques, changes, flows, history,
            // interest) all point back at it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("FinanceiroId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Lancamento exposes a FinanceiroValorAlteracoes collection. Because LancamentoId is
            // the key, each entry in it belongs to a different Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // A card row must reference an existing AdquirenteMeio, CartaoBandeira and
            // FinanceiroValor. Each of those parents is protected by Restrict while card rows
            // point at it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", "AdquirenteMeio")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("AdquirenteMeioId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The same CPFCNPJ value type as on Pessoa, owned here under the navigation
                    // Cpf and mapped into the FinanceiroValorCheque row. HasColumnName again sets
                    // the column to Documento, so both tables have a Documento column of up to 14
                    // characters.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FinanceiroValorChequeId");

                            b1.Property<string>("Documento")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("FinanceiroValorChequeId");

                            b1.ToTable("FinanceiroValorCheque");

                            b1.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque")
                                .WithOne("Cpf")
                                .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FinanceiroValorChequeId")
                                .OnDelete(DeleteBehavior.Restrict);
                        });
                });

            // Matches the three foreign keys Up creates: each is required and uses Restrict. The
            // collection names on ContaGrupo, FinanceiroValor and Lancamento let code navigate
            // from a parent to its flow rows.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // A one-to-one relationship in which FinanceiroValor exposes a single
            // FinanceiroValorHistorico reference rather than a collection. This matches the key Up
            // puts on FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Restrict);
                });

            // Same shape as the history link: FinanceiroValorJuro's key is its foreign key, so
            // FinanceiroValor holds at most one interest row.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Restrict);
                });
#pragma warning restore 612, 618
        }
    }
}
