/*
 * Moves the tank link from the nozzle table CombustivelBombaBico to the pump table
 * CombustivelBomba on PostgreSQL, adds a pump number to CombustivelBomba and a card number to
 * Funcionario. EF Core runs Up when the migration is applied and Down when it is reverted, and
 * each undoes the other. Both take the link apart in foreign key, index, column order and rebuild
 * it in column, index, foreign key order, because each later object depends on the earlier one.
 * BuildTargetModel records the whole entity model as it stands after Up: first each entity's
 * columns, key, indexes and table, then, in a second pass, every relationship and owned type.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
  using System;

  using Microsoft.EntityFrameworkCore;
  using Microsoft.EntityFrameworkCore.Infrastructure;
  using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

  /// <summary>
  /// Binds this migration to DRAMERELContext, so the EF Core tools pick it up only for that context. The
  /// id in the Migration attribute below is what __EFMigrationsHistory stores, and migrations are
  /// applied in the order of their ids. If the id changes, a database that already ran this
  /// migration sees it as pending and runs Up again, which fails because both columns already
  /// exist.
  /// </summary>
  [DbContext(typeof(DRAMERELContext))]
  [Migration("20191209190229_AdicionadoNumeroBombaNaEntidadeBomba")]
  public class AdicionadoNumeroBombaNaEntidadeBomba : Migration
  {
    /// <summary>
    /// Applies the change. The two AddColumn calls are independent of the tank rework and could run
    /// in either order. NumeroCartao is nullable, so existing Funcionario rows simply hold null.
    /// NumeroBomba is not, so it needs a default for PostgreSQL to fill rows that already exist. EF
    /// Core runs a migration's operations in one transaction on PostgreSQL, so a step that fails
    /// rolls back the steps before it.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
      // maxLength 40 makes Npgsql create a varchar(40). PostgreSQL rejects an insert or update
      // whose value is longer than 40 characters; it does not cut the value short.
      migrationBuilder.AddColumn<string>(
          name: "NumeroCartao",
          table: "Funcionario",
          maxLength: 40,
          nullable: true);

      // Every CombustivelBomba row that exists when Up runs gets NumeroBomba 0 from this default.
      // The target model below declares no unique index on the column, so several pumps can share
      // a number, and every pre-existing pump shares 0 until it is edited.
      migrationBuilder.AddColumn<int>(
          name: "NumeroBomba",
          table: "CombustivelBomba",
          nullable: false,
          defaultValue: 0);

      // The tank link moves from the nozzle to the pump.
      migrationBuilder.DropForeignKey(
          name: "FK_CombustivelBombaBico_CombustivelTanque_TanqueId",
          table: "CombustivelBombaBico");

      // The index covers TanqueId, so it goes after the constraint that uses the column and before
      // the column itself.
      migrationBuilder.DropIndex(
          name: "IX_CombustivelBombaBico_TanqueId",
          table: "CombustivelBombaBico");

      // Dropping the column discards each nozzle's stored tank id. Up copies none of those values
      // into the new column on CombustivelBomba, so the pump-to-tank links there start from the
      // default given below, not from the old nozzle data.
      migrationBuilder.DropColumn(
          name: "TanqueId",
          table: "CombustivelBombaBico");

      // The column is non-nullable, so pumps that already exist need a default to be filled in
      // when it is added. It is created before its index and foreign key because both refer to it
      // by name.
      migrationBuilder.AddColumn<Guid>(
          name: "TanqueId",
          table: "CombustivelBomba",
          type: "uuid",
          nullable: false,
          defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

      // PostgreSQL does not index the referencing side of a foreign key on its own. This index
      // serves lookups of pumps by tank and lets the cascade from a deleted tank find its pumps
      // without scanning the whole table.
      migrationBuilder.CreateIndex(
          name: "IX_CombustivelBomba_TanqueId",
          table: "CombustivelBomba",
          column: "TanqueId");

      // Ties each pump to a CombustivelTanque row. With Cascade, deleting a tank deletes its
      // pumps. Through the Bico-to-Bomba cascade in the model below, their nozzles go too.
      // PostgreSQL validates the constraint against every row present when it is added, so at that
      // moment each pump's TanqueId must match an existing tank Id or Up fails.
      migrationBuilder.AddForeignKey(
          name: "FK_CombustivelBomba_CombustivelTanque_TanqueId",
          table: "CombustivelBomba",
          column: "TanqueId",
          principalTable: "CombustivelTanque",
          principalColumn: "Id",
          onDelete: ReferentialAction.Cascade);
    }

    /// <summary>
    /// Reverts Up. The two added columns are dropped with their data. The tank link then comes off
    /// CombustivelBomba and goes back on CombustivelBombaBico. The restored nozzle column is
    /// non-nullable with a default, so existing nozzles receive that default rather than the tank
    /// of their pump, because nothing copies values across.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
      // Card numbers stored since Up ran are lost here. Applying Up again recreates the column
      // with null in every row.
      migrationBuilder.DropColumn(
          name: "NumeroCartao",
          table: "Funcionario");

      // Pump numbers go with the column. A later Up gives every pump 0 again.
      migrationBuilder.DropColumn(
          name: "NumeroBomba",
          table: "CombustivelBomba");

      // The constraint is removed first because it depends on the TanqueId column, which is
      // dropped two steps later.
      migrationBuilder.DropForeignKey(
          name: "FK_CombustivelBomba_CombustivelTanque_TanqueId",
          table: "CombustivelBomba");

      // Removed between its foreign key and its column, the mirror of the order Up used to create
      // them.
      migrationBuilder.DropIndex(
          name: "IX_CombustivelBomba_TanqueId",
          table: "CombustivelBomba");

      // Until the nozzle column below is added, the schema holds no link between pumps, nozzles
      // and tanks at all.
      migrationBuilder.DropColumn(
          name: "TanqueId",
          table: "CombustivelBomba");

      // Recreated with the name, type and nullability it had before Up. That way the index and
      // constraint names below match the ones Up dropped, and applying Up once more finds them.
      migrationBuilder.AddColumn<Guid>(
          name: "TanqueId",
          table: "CombustivelBombaBico",
          type: "uuid",
          nullable: false,
          defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

      // Same index name Up dropped, so a repeated Up can remove it again by name.
      migrationBuilder.CreateIndex(
          name: "IX_CombustivelBombaBico_TanqueId",
          table: "CombustivelBombaBico",
          column: "TanqueId");

      // Restores the cascade from CombustivelTanque straight to nozzles. Like Up's constraint, it
      // is validated against the nozzle rows present when it is added.
      migrationBuilder.AddForeignKey(
          name: "FK_CombustivelBombaBico_CombustivelTanque_TanqueId",
          table: "CombustivelBombaBico",
          column: "TanqueId",
          principalTable: "CombustivelTanque",
          principalColumn: "Id",
          onDelete: ReferentialAction.Cascade);
    }

    /// <summary>
    /// Describes the model as it should stand once Up has run, and EF Core exposes it as this
    /// migration's target model. Entities and relationships are named by string rather than by CLR
    /// type, so this description stays as written when the domain classes change later. The first
    /// pass below runs through BackupArquivoXml up to FinanceiroValorObservacao; the second pass
    /// starts again at BackupArquivoXml.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
      // Model-wide settings. Any integer key marked value-generated would use a PostgreSQL serial
      // column, though neither byte-keyed entity here is marked that way. Identifiers are capped
      // at 63 characters, the PostgreSQL limit, so EF Core shortens longer default names. For
      // example,
      // FK_FinanceiroValorChequeTransferencia_FinanceiroValorCheque_FinanceiroValorChequeId has 83
      // characters and is cut to fit.
      modelBuilder
          .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
          .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
          .HasAnnotation("Relational:MaxIdentifierLength", 63);

      // Keyed by the string ChaveAcesso of at most 44 characters instead of a Guid, so a second
      // row with the same ChaveAcesso fails on the primary key. Each row belongs to one Empresa
      // through EmpresaId, which is indexed for lookups by company.
      modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
          {
            b.Property<string>("ChaveAcesso")
                      .ValueGeneratedOnAdd()
                      .HasMaxLength(44);

            // The only required string on this entity with no length cap, so it maps to PostgreSQL
            // text, and the NOT NULL column rejects a null value.
            b.Property<string>("ConteudoXml")
                      .IsRequired();

            b.Property<DateTime>("DataArquivo");

            b.Property<int>("EmissaoXml");

            // byte matches the type of Empresa.Id. EmpresaId is byte in every entity that
            // references Empresa. Npgsql stores byte as smallint because PostgreSQL has no
            // one-byte integer.
            b.Property<byte>("EmpresaId");

            b.HasKey("ChaveAcesso");

            b.HasIndex("EmpresaId");

            b.ToTable("BackupArquivoXml");
          });

      // Cidade has no foreign keys of its own. It heads a cascade chain: deleting a city deletes
      // its Pessoa rows, and from there the Cliente, Empresa, Fornecedor, Funcionario, Compra,
      // Fiscal and Financeiro rows of those people.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
          {
            b.Property<Guid>("Id");

            // IsFixedLength makes this a character(7) column. PostgreSQL pads a shorter value with
            // spaces, so a five-character value is stored and read back as seven characters.
            b.Property<string>("CodigoIbge")
                      .IsRequired()
                      .HasMaxLength(7)
                      .IsFixedLength(true);

            b.Property<string>("NomeCidade")
                      .IsRequired()
                      .HasMaxLength(100);

            // Also fixed-width, so a one-character value is stored with one trailing space.
            b.Property<string>("UF")
                      .IsRequired()
                      .HasMaxLength(2)
                      .IsFixedLength(true);

            b.HasKey("Id");

            b.ToTable("Cidade");
          });

      // A role attached to a Pessoa. PessoaId is indexed but not unique, so one person can hold
      // several Cliente rows, and all of them are deleted with the person.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
          {
            b.Property<Guid>("Id");

            b.Property<bool>("Bloqueado");

            // The C# byte limits DiaFechamento to 0 through 255, stored in a smallint column.
            b.Property<byte>("DiaFechamento");

            b.Property<int>("FormaFechamento");

            // decimal without a declared precision maps to PostgreSQL numeric with no fixed scale,
            // so a value keeps the scale it was written with; 1500.50 comes back as 1500.50.
            b.Property<decimal>("LimiteCredito");

            b.Property<string>("Observacao")
                      .HasMaxLength(1000);

            b.Property<Guid>("PessoaId");

            b.HasKey("Id");

            b.HasIndex("PessoaId");

            b.ToTable("Cliente");
          });

      // Empresa's byte key has no value generation, so the application must assign it, and only
      // 256 ids, 0 through 255, are possible. Many entities point at it through EmpresaId. Its
      // mail settings live in this same table through the owned ServidorEmail type set up in the
      // second pass.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
          {
            b.Property<byte>("Id");

            b.Property<decimal>("AliquotaCofins");

            b.Property<decimal>("AliquotaPis");

            // With ValueGeneratedOnAdd and a database default of 1, EF Core leaves AmbienteNFe out
            // of the INSERT while the property still holds the CLR default 0. A new Empresa saved
            // with 0 is therefore stored as 1, while 2 is stored as 2.
            b.Property<int>("AmbienteNFe")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(1);

            b.Property<string>("Identificacao")
                      .IsRequired()
                      .HasMaxLength(200);

            b.Property<string>("InscricaoMunicipal")
                      .HasMaxLength(15);

            // The same rule with a decimal: a new row saved with JurosDemora 0 gets 2.00 from the
            // database, while 1.5 is stored as 1.5.
            b.Property<decimal>("JurosDemora")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(2.00m);

            // The cap is in characters, so this becomes varchar(5000), the same width as
            // SATCodigoAssociacao below.
            b.Property<string>("Licenca")
                      .IsRequired()
                      .HasMaxLength(5000);

            b.Property<string>("NFCeCsc")
                      .HasMaxLength(100);

            // This and the NFCe and NFe number and series columns are plain ints with no default
            // and no value generation, so the database never increments them; each value is
            // whatever the entity carries when saved.
            b.Property<int>("NFCeCscNumeroOrdem");

            b.Property<int>("NFCeNumero");

            b.Property<int>("NFCeSerie");

            b.Property<int>("NFeNumero");

            b.Property<int>("NFeSerie");

            b.Property<Guid>("PessoaId");

            b.Property<int>("RegimeTributario");

            b.Property<string>("SATCodigoAssociacao")
                      .HasMaxLength(5000);

            // Another defaulted int: a new Empresa inserted with TipoEmpresa 0 is stored with 1.
            b.Property<int>("TipoEmpresa")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(1);

            b.HasKey("Id");

            b.HasIndex("PessoaId");

            b.ToTable("Empresa");
          });

      // Supplier role for a Pessoa, shaped like Cliente. Produto, Adquirente and
      // CompraProdutoFornecedorCodigo rows point at it and are deleted with it.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
          {
            b.Property<Guid>("Id");

            // Unlike Cliente.Observacao, this note is fixed-length, so a stored note is padded
            // with spaces to 1000 characters.
            b.Property<string>("Observacao")
                      .HasMaxLength(1000)
                      .IsFixedLength(true);

            b.Property<Guid>("PessoaId");

            b.HasKey("Id");

            b.HasIndex("PessoaId");

            b.ToTable("Fornecedor");
          });

      // Employee role for a Pessoa. Usuario, CaixaAbertura and Venda rows depend on it with
      // cascade. FilaAbastecimento and VendaItem reference it only through nullable keys.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
          {
            b.Property<Guid>("Id");

            // Nullable, so an employee can be saved without an admission date. Npgsql maps
            // DateTime to a timestamp column.
            b.Property<DateTime?>("DataAdmissao");

            // Matches the column Up adds: optional, with at most 40 characters.
            b.Property<string>("NumeroCartao")
                      .HasMaxLength(40);

            b.Property<string>("NumeroPis")
                      .HasMaxLength(12);

            // Fixed-length like Fornecedor.Observacao, so short notes are space-padded to 1000
            // characters.
            b.Property<string>("Observacao")
                      .HasMaxLength(1000)
                      .IsFixedLength(true);

            b.Property<Guid>("PessoaId");

            b.Property<decimal>("Salario");

            b.HasKey("Id");

            b.HasIndex("PessoaId");

            b.ToTable("Funcionario");
          });

      // Central person record. Cliente, Empresa, Fornecedor, Funcionario, Compra, Fiscal and
      // Financeiro all reference it with cascade. Its CPFCNPJ value object is stored in this same
      // table through the owned CpfCnpj navigation.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
          {
            b.Property<Guid>("Id");

            // Apelido and Nome are the only required strings on Pessoa; every other text column
            // here may be null.
            b.Property<string>("Apelido")
                      .IsRequired()
                      .HasMaxLength(100);

            b.Property<string>("Bairro")
                      .HasMaxLength(100);

            b.Property<string>("Celular")
                      .HasMaxLength(15);

            b.Property<string>("Cep")
                      .HasMaxLength(9);

            // Non-nullable, so every person must have a city, and deleting that Cidade deletes the
            // person.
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

      // Product master data pointing at four required lookups: Fornecedor, ProdutoGrupo,
      // ProdutoMarca and Unidade, each with cascade. Deleting one ProdutoMarca, for example,
      // deletes its products and, through them, their ProdutoEstoque, VendaItem, FiscalProduto and
      // CompraProduto rows.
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

            // A string foreign key to Unidade, whose key is also a string of at most four
            // characters, so both sides share the same cap.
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

      // Per-company stock and price row for a product. Its Guid key is value-generated, so EF Core
      // supplies it on add. Most Guid keys in this model are not, and the application sets those
      // itself. It maps to the table ProdutosEstoques and is deleted when either its Empresa or
      // its Produto is deleted.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
          {
            b.Property<Guid>("Id")
                      .ValueGeneratedOnAdd();

            b.Property<decimal>("AliquotaIcms");

            b.Property<bool>("Ativo");

            b.Property<byte>("EmpresaId");

            // Estoque is an unconstrained numeric, so the database accepts negative stock; any
            // floor is left to the code that writes it.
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

            b.ToTable("ProdutosEstoques");
          });

      // Lookup with an application-assigned Guid key. Its products are deleted with it through the
      // cascade on Produto.ProdutoGrupoId.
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

      // Same shape as ProdutoGrupo without the flag: a required name of up to 150 characters, with
      // products cascading from it.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
          {
            b.Property<Guid>("Id");

            b.Property<string>("NomeMarca")
                      .IsRequired()
                      .HasMaxLength(150);

            b.HasKey("Id");

            b.ToTable("ProdutoMarca");
          });

      // Keyed by a string of at most four characters rather than a Guid. Two rows whose keys
      // differ only in letter case are distinct, because PostgreSQL compares varchar values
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

      // Login record tied to one Funcionario. FuncionarioId is not unique, so one employee can
      // have several users. Lancamento rows reference Usuario with cascade, so deleting a user
      // deletes every Lancamento it made and the many rows that hang off those.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
          {
            b.Property<Guid>("Id");

            // Both this and Senha are required with a 1024-character cap.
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

      // Opening of a cash register for one Empresa, Funcionario and Lancamento. CaixaFechamento
      // shares this key, so each opening has at most one closing. CaixaFinanceiro and
      // FinanceiroValorCheque can attach many rows to one opening.
      modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
          {
            b.Property<Guid>("Id");

            b.Property<DateTime>("DataAbertura");

            b.Property<byte>("EmpresaId");

            b.Property<Guid>("FuncionarioId");

            b.Property<Guid>("LancamentoId");

            b.Property<int>("TipoCaixa");

            // Defaulted like AmbienteNFe: Turno 0 on insert is stored as 1.
            b.Property<int>("Turno")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(1);

            b.HasKey("Id");

            b.HasIndex("EmpresaId");

            b.HasIndex("FuncionarioId");

            b.HasIndex("LancamentoId");

            b.ToTable("CaixaAbertura");
          });

      // CaixaAberturaId is both key and foreign key, which makes the closing one-to-one with its
      // opening. A second closing for the same opening fails on the primary key.
      modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
          {
            b.Property<Guid>("CaixaAberturaId");

            b.Property<DateTime>("DataFechamento");

            // A closing has its own Lancamento, separate from the one on its CaixaAbertura.
            b.Property<Guid>("LancamentoId");

            b.Property<string>("Observacao")
                      .HasMaxLength(1000);

            b.Property<decimal>("TrocoProximoCaixa");

            b.HasKey("CaixaAberturaId");

            b.HasIndex("LancamentoId");

            b.ToTable("CaixaFechamento");
          });

      // Nozzle readings taken at a closing. Both foreign keys are indexed but the pair is not
      // unique, so two readings for the same nozzle in the same closing can both be stored.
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

      // Keyed by FinanceiroId, so a Financeiro belongs to at most one cash-register opening.
      // CaixaAberturaId is not unique, so one opening can collect many Financeiro rows.
      modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
          {
            b.Property<Guid>("FinanceiroId");

            b.Property<Guid>("CaixaAberturaId");

            b.HasKey("FinanceiroId");

            b.HasIndex("CaixaAberturaId");

            b.ToTable("CaixaFinanceiro");
          });

      // Keyed by LancamentoId, so each Lancamento can have at most one row here, even though
      // Lancamento exposes an Afericoes collection. FilaAbastecimentoId is not unique, so one
      // fueling can be referenced by several rows.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
          {
            b.Property<Guid>("LancamentoId");

            b.Property<bool>("Eliminado");

            b.Property<Guid>("FilaAbastecimentoId");

            b.HasKey("LancamentoId");

            b.HasIndex("FilaAbastecimentoId");

            b.ToTable("CombustivelAbastecimentoAfericao");
          });

      // Nozzle of a pump. After Up it has no TanqueId, so its tank is reached through
      // Bomba.TanqueId. Deleting a nozzle deletes its FilaAbastecimento and CaixaFechamentoLeitura
      // rows.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
          {
            b.Property<Guid>("Id");

            b.Property<bool>("Ativo");

            b.Property<Guid>("BombaId");

            b.Property<string>("Descricao")
                      .IsRequired()
                      .HasMaxLength(50);

            // Fits 0 through 255. No index makes it unique within a pump, so two nozzles on one
            // pump can carry the same number.
            b.Property<byte>("NumeroBico");

            // Required, at most three characters, so an empty string is accepted but null is not.
            b.Property<string>("NumeroLogico")
                      .IsRequired()
                      .HasMaxLength(3);

            b.Property<int>("TipoPreco");

            b.Property<decimal>("UltimaLeitura");

            b.HasKey("Id");

            b.HasIndex("BombaId");

            b.ToTable("CombustivelBombaBico");
          });

      // Pump as it stands after Up, with NumeroBomba and TanqueId as the new members. Each pump
      // belongs to exactly one tank, while a tank can feed many pumps through its Bombas
      // collection.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
          {
            b.Property<Guid>("Id");

            b.Property<string>("Modelo")
                      .IsRequired()
                      .HasMaxLength(100);

            b.Property<string>("NomeFabricante")
                      .IsRequired()
                      .HasMaxLength(100);

            // No value generation is declared, so EF Core sends NumeroBomba on every insert. The
            // database default of 0 left by Up's AddColumn only fills rows inserted outside EF
            // Core.
            b.Property<int>("NumeroBomba");

            b.Property<string>("NumeroSerie")
                      .IsRequired()
                      .HasMaxLength(100);

            // Required and indexed, matching the column, index and constraint Up creates.
            b.Property<Guid>("TanqueId");

            b.Property<int>("TipoMedicao");

            b.HasKey("Id");

            b.HasIndex("TanqueId");

            b.ToTable("CombustivelBomba");
          });

      // A fueling on one nozzle for one Empresa. FuncionarioId is the only nullable key on this
      // entity, so a fueling can be stored without an employee. VendaItemAbastecimento and
      // Afericao rows point at it.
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

            // The table name CombustivelAbastecimento differs from the entity name, so raw SQL has
            // to use the table name.
            b.ToTable("CombustivelAbastecimento");
          });

      // Tank of an Empresa holding one Produto. Neither principal has a collection for it. After
      // Up it is the principal for Bomba.TanqueId, besides TanqueLeituraDiaria and
      // CompraProdutoTanque.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
          {
            b.Property<Guid>("Id");

            b.Property<bool>("Ativo");

            b.Property<decimal>("Capacidade");

            b.Property<byte>("EmpresaId");

            b.Property<decimal>("Estoque");

            // byte, so 0 through 255, with no uniqueness within a company declared.
            b.Property<byte>("NumeroTanqueLmc");

            b.Property<Guid>("ProdutoId");

            b.HasKey("Id");

            b.HasIndex("EmpresaId");

            b.HasIndex("ProdutoId");

            b.ToTable("CombustivelTanque");
          });

      // Daily tank reading. TanqueId and DataLeitura are not unique together, so two readings for
      // the same tank and date can both be stored.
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

      // Workstation settings for an Empresa. Apart from NomeEstacao every string here may be null,
      // while SatNumeroCaixa and TipoDocumentoFiscal are non-nullable ints.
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

      // Purchase header for an Empresa, a supplier Pessoa and a Lancamento. Its decimal totals are
      // stored columns. The database neither computes them nor checks them against the
      // CompraProduto lines.
      modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
          {
            b.Property<Guid>("Id");

            // Boolean default true with ValueGeneratedOnAdd. EF Core omits the column on insert
            // while the value equals the CLR default false. A new Compra saved with
            // AtualizaEstoque false is therefore stored as true, and only true is written as
            // given.
            b.Property<bool>("AtualizaEstoque")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(true);

            // Optional here, unlike on BackupArquivoXml, where a value of the same length is the
            // key.
            b.Property<string>("ChaveAcesso")
                      .HasMaxLength(44);

            b.Property<DateTime>("DataEntrega");

            b.Property<DateTime>("DataNota");

            b.Property<decimal>("Desconto");

            b.Property<byte>("EmpresaId");

            b.Property<bool>("FreteIncluso");

            b.Property<Guid>("LancamentoId");

            // NumeroNota and Serie are required strings on Compra, whereas Fiscal stores its note
            // number and series as ints.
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

      // Line of a purchase for one Produto under one FiscalNatureza, carrying its own tax bases,
      // rates and totals. Deleting the Compra, the product or the fiscal nature deletes the line
      // and, through CompraProdutoTanque, its tank allocations.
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

            // Required but uncapped, so it maps to text, unlike CstIcms and CstPisCofins, which
            // have caps.
            b.Property<string>("CstIpi")
                      .IsRequired();

            b.Property<string>("CstPisCofins")
                      .IsRequired()
                      .HasMaxLength(2);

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

            b.Property<string>("Unidade")
                      .HasMaxLength(4);

            b.HasKey("Id");

            b.HasIndex("CompraId");

            b.HasIndex("FiscalNaturezaId");

            b.HasIndex("ProdutoId");

            b.ToTable("CompraProduto");
          });

      // Maps a supplier's own product code to a Produto, with the per-unit FracaoVenda to apply.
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

            // Unique over the pair. Supplier A can use code X once, and supplier B can also use X,
            // but a second row for A with X fails. ProdutoId is not part of the index, so A can
            // map two different codes to the same product.
            b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                      .IsUnique();

            b.ToTable("CompraProdutoFornecedorCodigo");
          });

      // Splits a purchase line across tanks. Both keys are indexed but not unique together, so one
      // line can have several rows, including more than one for the same tank.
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

      // Shares its key with Compra through CompraId, so a purchase has at most one transport
      // record, and it is deleted with the purchase.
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

      // Fiscal document header depending on Empresa, FiscalNatureza, Lancamento and Pessoa with
      // cascade. It optionally points at a FiscalPedido, while FiscalPedido in turn points back at
      // Fiscal. The nullable DocumentoFiscalPedidoId is the side of that cycle that lets a Fiscal
      // row be saved before any FiscalPedido for it exists.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
          {
            b.Property<Guid>("Id");

            b.Property<decimal>("AliquotaUf");

            b.Property<decimal>("BaseIcms");

            b.Property<decimal>("BaseIcmsSt");

            b.Property<int>("CodigoChave");

            b.Property<DateTime>("DataNota");

            b.Property<DateTime?>("DataSaida");

            // Nullable, so a document without this link stores null; it is indexed like the
            // required keys.
            b.Property<Guid?>("DocumentoFiscalPedidoId");

            b.Property<byte>("EmpresaId");

            b.Property<Guid>("FiscalNaturezaId");

            b.Property<Guid>("LancamentoId");

            b.Property<int>("ModalidadeFrete");

            // Modelo is a required two-character string, while Serie and NumeroNota are ints.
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

      // Keyed by the ordered pair UfOrigem, UfDestino, so there is one row per origin and
      // destination. The row for A to B and the row for B to A are distinct and may both exist.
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

            // In the composite key UfOrigem comes first, so a lookup by UfOrigem alone can use the
            // key's index, while a lookup by UfDestino alone cannot use it as a prefix.
            b.HasKey("UfOrigem", "UfDestino");

            b.ToTable("FiscalAliquota");
          });

      // Rows for a Fiscal. FiscalId is indexed but not unique, so one document can accumulate
      // several of these rows.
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

      // Event on a Fiscal, also tied to the Lancamento that recorded it. No uniqueness is declared
      // for Sequencial within a document.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
          {
            b.Property<Guid>("Id");

            b.Property<string>("CodigoEvento")
                      .IsRequired()
                      .HasMaxLength(8);

            // Capped at 20000 characters here, whereas BackupArquivoXml.ConteudoXml has no cap.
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

      // Tied only to a Lancamento, not to any Fiscal row. Its XML is required text of up to 20000
      // characters, and the range bounds are plain ints.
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

      // The thirteen Cfop columns without Combustivel in their name are required with a
      // four-character cap. The four CfopCombustivel columns and Cop are optional and uncapped, so
      // they map to text.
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

            // Nullable link to MovimentacaoEstoqueGrupo with no delete behavior listed; the second
            // pass shows the relationship.
            b.Property<Guid?>("MovimentacaoEstoqueGrupoId");

            b.Property<string>("Natureza")
                      .IsRequired()
                      .HasMaxLength(100);

            b.Property<int>("Operacao");

            // A bool here, unlike the decimal PrecoCusto on ProdutoEstoque.
            b.Property<bool>("PrecoCusto");

            b.Property<bool>("RelacionaNotaEcf");

            b.Property<int>("Tributo");

            b.HasKey("Id");

            b.HasIndex("MovimentacaoEstoqueGrupoId");

            b.ToTable("FiscalNatureza");
          });

      // Payment lines of a Fiscal. Sequencia is a byte, 0 through 255. A card payment adds a
      // FiscalPagamentoCartao row that shares this key.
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

      // Keyed by FiscalPagamentoId, so each payment has at most one card detail row. NSU and
      // NumeroAutorizacao are optional, uncapped text.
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

      // Join between Fiscal and Venda with its own Guid key. Neither foreign key is unique, so one
      // sale can appear on several documents and one document can cover several sales. The same
      // pair can even be stored twice.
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

      // Item of a Fiscal document. It keeps its own Ncm, Cest, CodigoBarra and price columns
      // beside ProdutoId, so those stored values do not follow later edits to the Produto row.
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

            // An int here, but a byte on FiscalPagamento.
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

      // Reference from a Fiscal to a coupon by Coo and NumeroEcf; a document can hold several of
      // these rows.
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

      // Reference from a Fiscal to another document by a required ChaveAcesso of up to 44
      // characters; several per document are allowed.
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

      // Stand-alone table with no relationships. No unique index spans Uf, Modelo, Ambiente and
      // FormaEnvio, so rows are told apart only by their Guid key.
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

      // Header with required strings and a DataValidade; its IBPTaxNcm rows point at it and are
      // deleted with it.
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

      // Per-NCM rates under an IBPTax header, with a value-generated Guid key. NCM allows 10
      // characters, while Produto.Ncm and FiscalProduto.Ncm allow 8.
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

      // Shared entry record that many tables reference through LancamentoId, among them Compra,
      // Fiscal, Venda, Financeiro, Comanda and CaixaAbertura. Deleting the Empresa or Usuario of a
      // Lancamento cascades into it and on into those rows.
      modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
          {
            b.Property<Guid>("Id");

            b.Property<DateTime>("DataLancamento");

            b.Property<byte>("EmpresaId");

            b.Property<Guid>("UsuarioId");

            b.HasKey("Id");

            // The only index on a date column in this model, so queries that filter Lancamento by
            // a DataLancamento range can use it.
            b.HasIndex("DataLancamento");

            b.HasIndex("EmpresaId");

            b.HasIndex("UsuarioId");

            b.ToTable("Lancamento");
          });

      // Stock movement under a group and a Lancamento, with a value-generated key. Observacao is
      // optional, uncapped text.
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

      // Group referenced by MovimentacaoEstoque with cascade, and optionally by FiscalNatureza
      // without it.
      modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
          {
            b.Property<Guid>("Id");

            b.Property<string>("NomeGrupo")
                      .IsRequired()
                      .HasMaxLength(150);

            b.HasKey("Id");

            b.ToTable("MovimentacaoEstoqueGrupo");
          });

      // Tab created under a Lancamento, with a required identification of up to 100 characters.
      // Its items and operations are deleted with it.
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

      // Item on a Comanda. Nothing makes ProdutoId unique per tab, so the same product can appear
      // on several rows.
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

      // Operation on a Comanda, recorded under its own Lancamento, with its items in
      // ComandaOperacaoItem.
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

      // Item of a ComandaOperacao, mapped to the table named below.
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

      // Sale header for one Cliente, one Funcionario and one Lancamento, with an optional
      // Financeiro. Its items, vehicle record and FiscalPedido links are deleted with it.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
          {
            b.Property<Guid>("Id");

            b.Property<Guid>("ClienteId");

            b.Property<string>("Cupom")
                      .HasMaxLength(10);

            // Nullable, so a sale can be saved without a Financeiro and linked later.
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

      // Sale line. Its optional FuncionarioId is separate from the sale's required one. A fuel
      // link, if any, sits in VendaItemAbastecimento.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
          {
            b.Property<Guid>("Id");

            // The database default 0.0 equals the CLR default, so inserting 0 and leaving the
            // value out store the same result.
            b.Property<decimal>("AliquotaIcms")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(0.0m);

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

            // Defaulted int: Tributo 0 on insert is stored as 1.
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

      // Keyed by VendaItemId, so an item links to at most one fueling. FilaAbastecimentoId is not
      // unique, so several items can point at the same fueling.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
          {
            b.Property<Guid>("VendaItemId");

            b.Property<Guid>("FilaAbastecimentoId");

            b.HasKey("VendaItemId");

            b.HasIndex("FilaAbastecimentoId");

            b.ToTable("VendaItemAbastecimento");
          });

      // Shares its key with Venda, so there is at most one vehicle record per sale. Km is a long,
      // stored as bigint.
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

      // Card acquirer of an Empresa tied to a Fornecedor. AdquirenteBandeira, AdquirenteMeio and
      // FiscalPagamentoCartao rows depend on it with cascade.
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

      // Links an Adquirente to a CartaoBandeira under a value-generated key. No unique index spans
      // the pair, so the same link can be stored more than once.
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

      // Plan under an AdquirenteBandeira. Parcelas is a byte, so 0 through 255.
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

      // Terminal of an Adquirente, with a required serial number and a short required description.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
          {
            b.Property<Guid>("Id");

            b.Property<Guid>("AdquirenteId");

            // Boolean default true, as on Compra.AtualizaEstoque: a new AdquirenteMeio saved with
            // Ativo false is stored as true.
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

      // The second byte-keyed entity beside Empresa. Its ids are assigned by the application, 0
      // through 255, and the CartaoBandeiraId columns that reference it are byte to match.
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

      // Self-referencing tree. A null ContaGrupoPaiId marks a root; otherwise it holds the
      // parent's Id, and the parent lists its children in ContaGrupoFilhos. Nivel and Ordem are
      // plain ints that the database does not derive from the tree.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
          {
            b.Property<Guid>("Id");

            // Default true, so a group inserted with Ativo false is stored as true.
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

      // Financial entry of an Empresa, a Pessoa and a Lancamento. Its FinanceiroValor rows and its
      // CaixaFinanceiro link are deleted with it.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
          {
            b.Property<Guid>("Id");

            b.Property<int>("Conta");

            b.Property<DateTime>("DataLancamento");

            b.Property<string>("Documento")
                      .IsRequired()
                      .HasMaxLength(10);

            // Default false equals the CLR default, so the omission rule changes nothing here:
            // false inserted is false stored.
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

      // Value line of a Financeiro, classified by a ContaGrupo. ContaId is a byte that no
      // relationship in this model uses. Most detail entities below hang off this one, and Cheque,
      // Duplicata, Historico, Juro and Observacao share its key.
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

            // Default 1: ValorEspecie 0 on insert is stored as 1.
            b.Property<int>("ValorEspecie")
                      .ValueGeneratedOnAdd()
                      .HasDefaultValue(1);

            b.HasKey("Id");

            b.HasIndex("ContaGrupoId");

            b.HasIndex("FinanceiroId");

            b.ToTable("FinanceiroValor");
          });

      // Keyed by LancamentoId, so each Lancamento records at most one row here, while one
      // FinanceiroValor can have many.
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

      // Card details of a value line, many per FinanceiroValor, with a value-generated key.
      // CodigoAutorizacao, IdFila, Nsu and Parcela are all required.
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

      // Cheque data sharing its key with FinanceiroValor, so there is at most one cheque per value
      // line. It also belongs to a CaixaAbertura, and it owns a CPFCNPJ stored in its own table.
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

      // Each row ties a cheque to the Lancamento of one transfer; a cheque can have many.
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

      // Holds nothing but its key, so a value line has at most one such row, and the row's
      // existence is its only content.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
          {
            b.Property<Guid>("FinanceiroValorId");

            b.HasKey("FinanceiroValorId");

            b.ToTable("FinanceiroValorDuplicata");
          });

      // Flow entry of a value line under a ContaGrupo and a Lancamento; a value line can have
      // many.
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

      // Shares its key with FinanceiroValor, so only one history row can exist per value line, and
      // a second insert fails on the primary key.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
          {
            b.Property<Guid>("FinanceiroValorId");

            b.Property<DateTime>("DataOperacao");

            b.Property<decimal>("Valor");

            b.HasKey("FinanceiroValorId");

            b.ToTable("FinanceiroValorHistorico");
          });

      // One-to-one with FinanceiroValor through the shared key, holding a single DataJuro.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
          {
            b.Property<Guid>("FinanceiroValorId");

            b.Property<DateTime>("DataJuro");

            b.HasKey("FinanceiroValorId");

            b.ToTable("FinanceiroValorJuro");
          });

      // One-to-one note of up to 500 characters for a value line; it is required whenever the row
      // exists.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
          {
            b.Property<Guid>("FinanceiroValorId");

            b.Property<string>("Observacao")
                      .IsRequired()
                      .HasMaxLength(500);

            b.HasKey("FinanceiroValorId");

            b.ToTable("FinanceiroValorObservacao");
          });

      // Relationships start here. Each HasOne names the principal and the dependent's navigation,
      // and WithMany or WithOne names the inverse; an empty WithMany means the principal has no
      // collection for it. Cascade means deleting the principal deletes dependents. PostgreSQL
      // accepts several cascade paths reaching the same row.
      modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                      .WithMany("BackupArquivoXmls")
                      .HasForeignKey("EmpresaId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Deleting a Pessoa deletes its Cliente rows.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                      .WithMany("Clientes")
                      .HasForeignKey("PessoaId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Deleting a Pessoa deletes its Empresa rows and, by cascade, every table keyed to those
      // companies.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                      .WithMany("Empresas")
                      .HasForeignKey("PessoaId")
                      .OnDelete(DeleteBehavior.Cascade);

            // Table splitting: the mail settings live in the Empresa table, keyed by EmpresaId,
            // which is Empresa's own key. No column names are set, so EF Core names the columns
            // after navigation and property, such as ServidorEmail_Email.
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

                  // Link from the owned settings back to their Empresa row; the owner's key is the
                  // settings' key.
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

      // Every person needs a city, and deleting the city deletes the person.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                      .WithMany("Pessoas")
                      .HasForeignKey("CidadeId")
                      .OnDelete(DeleteBehavior.Cascade);

            // CPFCNPJ stored inside the Pessoa table. HasColumnName pins the column to Documento
            // instead of the navigation-prefixed default. Fiscal and FinanceiroValorCheque own the
            // same type again, with the same column name in their own tables.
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

      // Four required lookups, all with cascade. Deleting any one of them, for example a Unidade,
      // deletes every product that uses it.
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

      // A stock row disappears when either its company or its product does.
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

      // Deleting an employee deletes its users and, through Lancamento, their records.
      modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                      .WithMany("Usuarios")
                      .HasForeignKey("FuncionarioId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Three required parents; deleting any one of them deletes the opening and its closing.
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

      // WithOne with the foreign key on CaixaFechamento makes it the dependent side. Its
      // Lancamento link has no inverse collection.
      modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
          {
            b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                      .WithOne("CaixaFechamento")
                      .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                      .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                      .WithMany()
                      .HasForeignKey("LancamentoId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Readings are deleted with either their nozzle or their closing.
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

      // Many rows per opening, but WithOne on the Financeiro side, matching the key on
      // FinanceiroId.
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

      // Neither link is optional; the fueling side has no inverse collection.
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

      // Deleting a pump deletes its nozzles. With Bomba's link to Tanque, deleting a tank now
      // reaches the nozzles through their pumps.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
          {
            b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                      .WithMany("Bicos")
                      .HasForeignKey("BombaId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Model side of the constraint Up creates: required, with cascade, and Tanque exposes its
      // pumps as Bombas.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
          {
            b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                      .WithMany("Bombas")
                      .HasForeignKey("TanqueId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Fuelings cascade from their nozzle and their company.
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

            // No OnDelete on this optional link, so the EF Core default for optional relationships
            // applies. When a tracked employee is deleted, EF sets FuncionarioId to null on loaded
            // fuelings. The database does not cascade and rejects the delete while rows EF did not
            // load still reference the employee.
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                      .WithMany("FilaAbastecimentos")
                      .HasForeignKey("FuncionarioId");
          });

      // Both links are required with cascade, and neither principal has a collection for tanks.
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

      // Readings are deleted with their tank.
      modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
          {
            b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                      .WithMany("TanqueLeituraDiarias")
                      .HasForeignKey("TanqueId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Workstations are deleted with their company.
      modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                      .WithMany("Estacoes")
                      .HasForeignKey("EmpresaId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // A purchase goes when its Empresa, Lancamento or supplier Pessoa is deleted.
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

      // A purchase line is deleted with its purchase, its fiscal nature or its product.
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

      // A supplier code row goes when either its supplier or its product is deleted.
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

      // Tank allocations are deleted with the purchase line or the tank.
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

      // One-to-one, with the foreign key on CompraTransporte.
      modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
          {
            b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                      .WithOne("CompraTransporte")
                      .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // The document's required parents cascade, while its link to a FiscalPedido is optional.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
          {
            // Optional and without OnDelete. The database refuses to delete a FiscalPedido that a
            // Fiscal still points to unless EF has first set that tracked Fiscal's key to null.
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

            // A second CPFCNPJ column named Documento, this time in the Fiscal table, keyed by the
            // document's Id.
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

      // Rows cascade from their document.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
          {
            b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                      .WithMany("FiscalChavesAcesso")
                      .HasForeignKey("FiscalId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // An event goes with either its document or its Lancamento.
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

      // Deleting the Lancamento deletes the record.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
          {
            b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                      .WithMany("FiscalInutilizacoes")
                      .HasForeignKey("LancamentoId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Optional and without OnDelete, so deleting a referenced MovimentacaoEstoqueGrupo is
      // refused by the database unless EF has nulled the tracked natures' key first.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
          {
            b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                      .WithMany()
                      .HasForeignKey("MovimentacaoEstoqueGrupoId");
          });

      // Payments cascade from their document.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
          {
            b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                      .WithMany("Pagamentos")
                      .HasForeignKey("FiscalId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // A card detail goes with its acquirer or its payment.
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

      // Deleting either the document or the sale removes the link row; through Fiscal's optional
      // key this forms the cycle noted above.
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

      // Items cascade from their document and from their product.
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

      // References cascade from their document.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
          {
            b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                      .WithMany("ReferenciasCupom")
                      .HasForeignKey("FiscalId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // References cascade from their document.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
          {
            b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                      .WithMany("ReferenciasNFe")
                      .HasForeignKey("FiscalId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Rate rows cascade from their header.
      modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
          {
            b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                      .WithMany("IBPTaxNcms")
                      .HasForeignKey("IBPTaxId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Two required cascades, so a Lancamento goes when either its Empresa or its Usuario is
      // deleted; Empresa has no collection for it.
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

      // Movements go with their Lancamento or their group; Lancamento has no collection for them.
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

      // Tabs cascade from their Lancamento.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
          {
            b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                      .WithMany("Comandas")
                      .HasForeignKey("LancamentoId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Items go with their tab or their product.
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

      // Operations go with their tab or their Lancamento.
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

      // Operation items go with their operation or their product.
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

      // Cliente has no Vendas collection here, while Funcionario and Lancamento do.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
          {
            b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                      .WithMany()
                      .HasForeignKey("ClienteId")
                      .OnDelete(DeleteBehavior.Cascade);

            // Optional link without OnDelete, handled by EF's client-side null setting rather than
            // by a database cascade.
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

      // Product and sale links cascade, while the employee link is optional.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
          {
            // Optional without OnDelete: deleting a tracked employee sets this to null on loaded
            // items.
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

      // The fueling side is a collection, while the sale-item side below is one-to-one.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
          {
            b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                      .WithMany("VendaItemAbastecimentos")
                      .HasForeignKey("FilaAbastecimentoId")
                      .OnDelete(DeleteBehavior.Cascade);

            // One-to-one with the foreign key on VendaItemAbastecimento, matching its key.
            b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                      .WithOne("VendaItemAbastecimento")
                      .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // One-to-one; the vehicle record is deleted with its sale.
      modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
          {
            b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                      .WithOne("Veiculo")
                      .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // An acquirer goes with its company or its supplier.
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

      // Links go with their acquirer or their card brand.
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

      // Plans cascade from their AdquirenteBandeira.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
          {
            b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                      .WithMany("Planos")
                      .HasForeignKey("AdquirenteBandeiraId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Terminals cascade from their acquirer and are exposed as MeiosPagamento.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
          {
            b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                      .WithMany("MeiosPagamento")
                      .HasForeignKey("AdquirenteId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // Self-reference without OnDelete. Deleting a parent whose children EF has not loaded is
      // refused by the database, while loaded children get ContaGrupoPaiId set to null and become
      // roots.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
          {
            b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                      .WithMany("ContaGrupoFilhos")
                      .HasForeignKey("ContaGrupoPaiId");
          });

      // Financeiro rows go with their Empresa, Lancamento or Pessoa; Empresa has no collection for
      // them.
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

      // A value line goes with its ContaGrupo or its Financeiro.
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

      // A change record goes with its value line or its Lancamento.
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

      // Card details go with their terminal, card brand or value line.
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

      // A cheque goes with its opening or its value line, the latter one-to-one.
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

            // CPFCNPJ stored in the cheque's table. Its key name joins the owner's type name and
            // key name and refers to the row's own FinanceiroValorId.
            b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                {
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

      // Transfers go with their cheque or their Lancamento.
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

      // One-to-one, with the foreign key on the duplicata row.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
          {
            b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                      .WithOne("FinanceiroValorDuplicata")
                      .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", "FinanceiroValorId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // A flow entry goes with its ContaGrupo, its value line or its Lancamento.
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

      // One-to-one through the shared key.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
          {
            b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                      .WithOne("FinanceiroValorHistorico")
                      .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // One-to-one through the shared key.
      modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
          {
            b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                      .WithOne("FinanceiroValorJuro")
                      .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                      .OnDelete(DeleteBehavior.Cascade);
          });

      // The last relationship: one-to-one, exposed on FinanceiroValor as Observacao.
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
