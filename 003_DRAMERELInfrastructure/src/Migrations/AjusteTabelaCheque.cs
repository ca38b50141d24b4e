/*
 * Reworks the PostgreSQL schema behind DRAMERELContext and seeds four fiscal natures of operation.
 * Up builds a transfer table for cheques and re-keys FinanceiroValorCheque on FinanceiroValorId,
 * linking it to CaixaAbertura. It also converts several PIS/COFINS and IPI text columns to
 * numbers, adds fiscal, certificate and NF-e environment columns plus an access-key table, and
 * finally inserts the natures through InserirNatureza from the domain factory. Down removes the
 * seeded rows first and takes the remaining steps back in reverse order, rebuilding a cheque Id
 * from FinanceiroValorId. BuildTargetModel records, as plain strings, the entity model that Up
 * leaves behind.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// Migration that rekeys FinanceiroValorCheque on FinanceiroValorId and turns the old
    /// CodigoAbertura column into a foreign key to CaixaAbertura. The attributes bind it to
    /// DRAMERELContext and give its identifier. The timestamp at the front of the identifier sets the
    /// order in which migrations are applied, so changing it moves this step in the history.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191016140453_AjusteTabelaCheque")]
    public class AjusteTabelaCheque : Migration
    {
        /// <summary>
        /// Steps run strictly in the order written, and each one assumes the schema left by the
        /// step before it. Moving a call can make a later one fail. The cheque re-keying is the
        /// clearest case: a constraint has to come off before the column or key it uses, and the
        /// seed inserts need columns that are only added further down.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The transfers of a cheque, which the steps below point at the cheque's new key.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorChequeTransferencia",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FinanceiroValorChequeId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The new table has its own Guid key with no default or generation set here.
                    // Every insert into it must therefore supply Id.
                    table.PrimaryKey("PK_FinanceiroValorChequeTransferencia", x => x.Id);
                    // At creation the transfer points at the cheque's current Id, which is still
                    // its primary key at this moment. The table has just been created and is
                    // empty, so no existing row has to match. The name ends in ~ because it was
                    // cut to fit the 63-character identifier limit recorded in the model. Every
                    // later drop or add of this key must use this exact string.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorChequeTransferencia_FinanceiroValorCheque_Fi~",
                        column: x => x.FinanceiroValorChequeId,
                        principalTable: "FinanceiroValorCheque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With cascade, deleting a Lancamento also deletes the cheque transfers that
                    // were recorded under it.
                    table.ForeignKey(
                        name: "FK_FinanceiroValorChequeTransferencia_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index the referencing column of a foreign key by itself. Each
            // key column of the new table therefore gets its own index here. The index speeds up
            // joins and the checks the database runs when a cheque or a Lancamento is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorChequeTransferencia_FinanceiroValorChequeId",
                table: "FinanceiroValorChequeTransferencia",
                column: "FinanceiroValorChequeId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorChequeTransferencia_LancamentoId",
                table: "FinanceiroValorChequeTransferencia",
                column: "LancamentoId");

            // The key added a moment ago depends on PK_FinanceiroValorCheque. PostgreSQL refuses
            // to drop a primary key while another table's foreign key still relies on it. So this
            // key comes off here and is re-created further down against the new key column.
            migrationBuilder.DropForeignKey(
                name: "FK_FinanceiroValorChequeTransferencia_FinanceiroValorCheque_Fi~",
                table: "FinanceiroValorChequeTransferencia");

            // From here until the new key is added, the cheque table has no primary key at all.
            migrationBuilder.DropPrimaryKey(
                name: "PK_FinanceiroValorCheque",
                table: "FinanceiroValorCheque");

            // Once FinanceiroValorId becomes the primary key, the unique index that PostgreSQL
            // builds for that key also serves lookups on the column. This separate non-unique
            // index would then only duplicate it.
            migrationBuilder.DropIndex(
                name: "IX_FinanceiroValorCheque_FinanceiroValorId",
                table: "FinanceiroValorCheque");

            // Dropping Id discards the old cheque identifiers for good. Down cannot recover them;
            // instead it creates a new Id and copies FinanceiroValorId into it.
            migrationBuilder.DropColumn(
                name: "Id",
                table: "FinanceiroValorCheque");

            // The rename keeps every stored value. What was held in CodigoAbertura is read from
            // here on as a CaixaAbertura id, and the foreign key added below checks each row
            // against that table.
            migrationBuilder.RenameColumn(
                name: "CodigoAbertura",
                table: "FinanceiroValorCheque",
                newName: "CaixaAberturaId");

            // Adding this key fails if existing rows hold a null FinanceiroValorId or the same
            // value twice. From now on each FinanceiroValor can have at most one cheque, which is
            // the one-to-one relation recorded in the model below.
            migrationBuilder.AddPrimaryKey(
                name: "PK_FinanceiroValorCheque",
                table: "FinanceiroValorCheque",
                column: "FinanceiroValorId");

            // The index backs the new foreign key and the lookup of all cheques taken in one cash
            // opening.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorCheque_CaixaAberturaId",
                table: "FinanceiroValorCheque",
                column: "CaixaAberturaId");

            // Adding the key fails if any renamed value matches no CaixaAbertura.Id. Because of
            // cascade, deleting a cash opening deletes its cheques, and through the key re-added
            // next, their transfers as well.
            migrationBuilder.AddForeignKey(
                name: "FK_FinanceiroValorCheque_CaixaAbertura_CaixaAberturaId",
                table: "FinanceiroValorCheque",
                column: "CaixaAberturaId",
                principalTable: "CaixaAbertura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Re-creates the transfer key under the same truncated name, now aimed at
            // FinanceiroValorId. The transfer table is still empty, so nothing needs remapping.
            // From here on, FinanceiroValorChequeId holds a FinanceiroValorId value.
            migrationBuilder.AddForeignKey(
                name: "FK_FinanceiroValorChequeTransferencia_FinanceiroValorCheque_Fi~",
                table: "FinanceiroValorChequeTransferencia",
                column: "FinanceiroValorChequeId",
                principalTable: "FinanceiroValorCheque",
                principalColumn: "FinanceiroValorId",
                onDelete: ReferentialAction.Cascade);

            // PIS/COFINS situations become numbers, IPI values become decimals (PostgreSQL converts text
            // to those types only with a USING clause); the fiscal nature gets its own PIS/COFINS
            // situation and cost price flag, the station its certificate, the company its NF-e
            // environment, and each fiscal document its access keys.
            migrationBuilder.Sql("ALTER TABLE \"Produto\" ALTER COLUMN \"PisCofinsCstVenda\" TYPE integer USING \"PisCofinsCstVenda\"::integer;");

            // Uses the same USING cast as the sale column. A stored '06' becomes 6. Any value that
            // cannot be read as a whole number makes the statement fail and stops the migration.
            migrationBuilder.Sql("ALTER TABLE \"Produto\" ALTER COLUMN \"PisCofinsCstCompra\" TYPE integer USING \"PisCofinsCstCompra\"::integer;");

            // FiscalProduto keeps its own PIS/COFINS situation per item, so it gets the same
            // conversion. Down turns the number back into at most two characters, so 6 returns as
            // '6' rather than '06'.
            migrationBuilder.Sql("ALTER TABLE \"FiscalProduto\" ALTER COLUMN \"CstPisCofins\" TYPE integer USING \"CstPisCofins\"::integer;");

            // PostgreSQL reads numeric text with a dot as the decimal separator. For example,
            // '12.50' becomes 12.50, while '12,50' cannot be cast and stops the migration at this
            // statement.
            migrationBuilder.Sql("ALTER TABLE \"FiscalProduto\" ALTER COLUMN \"BaseCalculoIpi\" TYPE numeric USING \"BaseCalculoIpi\"::numeric;");

            // The IPI rate gets the same conversion as the base. Any row that does not parse as a
            // number halts Up here.
            migrationBuilder.Sql("ALTER TABLE \"FiscalProduto\" ALTER COLUMN \"AliquotaIpi\" TYPE numeric USING \"AliquotaIpi\"::numeric;");

            // The column is non-nullable with a database default of 0. Every existing item row
            // gets 0, and later inserts that leave the column out also get 0.
            migrationBuilder.AddColumn<decimal>(
                name: "ReducaoBaseCalculoIcms",
                table: "FiscalProduto",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // Made optional so that a nature can exist without a stock movement group; the model
            // below maps it as Guid? with an optional relation. This runs before the natures are
            // seeded at the end of Up, so the seed rows are inserted against the nullable column.
            migrationBuilder.AlterColumn<Guid>(
                name: "MovimentacaoEstoqueGrupoId",
                table: "FiscalNatureza",
                type: "uuid",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uuid");

            // Cop is unbounded nullable text, so natures already in the table keep null here.
            migrationBuilder.AddColumn<string>(
                name: "Cop",
                table: "FiscalNatureza",
                type: "text",
                nullable: true);

            // Every existing nature gets 0 as its PIS/COFINS situation. The seed rows below write
            // the factory's value, cast to int.
            migrationBuilder.AddColumn<int>(
                name: "CstPisCofins",
                table: "FiscalNatureza",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Existing natures get false here. The seed rows take the value from the factory.
            migrationBuilder.AddColumn<bool>(
                name: "PrecoCusto",
                table: "FiscalNatureza",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Certificate data is stored per station. Both columns are nullable, so stations
            // without a certificate keep null. The lengths here, 20 and 300, must agree with the
            // HasMaxLength values on Estacao in the model.
            migrationBuilder.AddColumn<string>(
                name: "CertificadoSenha",
                table: "Estacao",
                type: "character varying(20)",
                maxLength: 20,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CertificadoSerialNumber",
                table: "Estacao",
                type: "character varying(300)",
                maxLength: 300,
                nullable: true);

            // Every existing company gets environment 1. The model gives the property the same
            // default together with ValueGeneratedOnAdd, so EF Core leaves it out of an insert
            // while it holds 0. A new company saved with AmbienteNFe 0 is therefore stored with 1.
            migrationBuilder.AddColumn<int>(
                name: "AmbienteNFe",
                table: "Empresa",
                type: "integer",
                nullable: false,
                defaultValue: 1);

            // Each fiscal document can hold several access-key rows, linked one-to-many through
            // FiscalId.
            migrationBuilder.CreateTable(
                name: "FiscalChaveAcesso",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    ChaveAcesso = table.Column<string>(type: "character varying(44)", maxLength: 44, nullable: false),
                    DataAutorizacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    DigestValue = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Lote = table.Column<int>(type: "integer", nullable: false),
                    LoteProtocolo = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                    Protocolo = table.Column<string>(type: "character varying(400)", maxLength: 400, nullable: true),
                    Xml = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The table has its own Guid key rather than being keyed by the access key. No
                    // unique index is created on ChaveAcesso, so the same 44-character key may
                    // appear in more than one row.
                    table.PrimaryKey("PK_FiscalChaveAcesso", x => x.Id);
                    // Deleting a Fiscal deletes its access-key rows, together with their protocols
                    // and XML.
                    table.ForeignKey(
                        name: "FK_FiscalChaveAcesso_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is non-unique because one document may have many key rows.
            migrationBuilder.CreateIndex(
                name: "IX_FiscalChaveAcesso_FiscalId",
                table: "FiscalChaveAcesso",
                column: "FiscalId");

            // The four natures of operation the code looks up by their fixed ids (sale, sales return,
            // purchase, supplier return).
            InserirNatureza(ref migrationBuilder, FiscalNatureza.Factory.Venda());
            // Rows are inserted one at a time, in this order. The Id of each row comes from the
            // factory and must equal what VendaId(), DevolucaoVendaId(), CompraId() and
            // DevolucaoCompraId() return, because Down deletes by those values. If a database
            // already holds one of these ids, the insert fails on the primary key and Up stops.
            InserirNatureza(ref migrationBuilder, FiscalNatureza.Factory.DevolucaoVenda());
            InserirNatureza(ref migrationBuilder, FiscalNatureza.Factory.Compra());
            InserirNatureza(ref migrationBuilder, FiscalNatureza.Factory.DevolucaoCompra());
        }

        /// <summary>
        /// Down mirrors Up in reverse. Both foreign keys come off first, because the transfer key
        /// depends on the primary key about to be dropped.
        /// </summary>
        /// <summary>
        /// Inserts a nature of operation with the columns the table has at this point; the fuel
        /// CFOPs come with CodigoAnpProduto.
        /// </summary>
        private static void InserirNatureza(ref MigrationBuilder migrationBuilder, FiscalNatureza natureza)
        {
            // InsertData pairs the column array and the value array by position. Both hold 27
            // entries, so adding a column means adding its value at the same index. Enums are cast
            // to int because their columns are integers. The values are read from the domain
            // factory when the migration runs, so a changed factory changes what a fresh database
            // receives. The model requires each CFOP column and limits it to four characters.
            migrationBuilder.InsertData(
                table: "FiscalNatureza",
                columns: new[] { "Id", "Natureza", "Cop", "Operacao", "Finalidade", "Tributo", "CstPisCofins",
                    "CfopTribPFDE", "CfopTribPFFE", "CfopTribPFFEComInsc", "CfopStDE", "CfopStFE", "CfopIsentoDE", "CfopIsentoFE",
                    "CfopNaoTributadoDE", "CfopNaoTributadoFE", "CfopServicoDE", "CfopServicoFE", "CfopEcfDE", "CfopEcfFE",
                    "PrecoCusto", "CalculaIcms", "CalculaIpi", "CalculaSt", "CalculaPisCofins", "RelacionaNotaEcf", "MovimentacaoEstoqueGrupoId" },
                values: new object[] { natureza.Id, natureza.Natureza, natureza.Cop, (int)natureza.Operacao, (int)natureza.Finalidade, (int)natureza.Tributo, (int)natureza.CstPisCofins,
                    natureza.CfopTribPFDE, natureza.CfopTribPFFE, natureza.CfopTribPJFEComInsc, natureza.CfopStDE, natureza.CfopStFE, natureza.CfopIsentoDE, natureza.CfopIsentoFE,
                    natureza.CfopNaoTributadoDE, natureza.CfopNaoTributadoFE, natureza.CfopServicoDE, natureza.CfopServicoFE, natureza.CfopEcfDE, natureza.CfopEcfFE,
                    natureza.PrecoCusto, natureza.CalculaIcms, natureza.CalculaIpi, natureza.CalculaSt, natureza.CalculaPisCofins, natureza.RelacionaNotaEcf, natureza.MovimentacaoEstoqueGrupoId });
        }

        /// <summary>
        /// The seed rows are removed first, while the columns they were inserted with still exist.
        /// The fiscal and certificate additions and the type changes follow. The cheque re-keying
        /// is undone last, and the transfer table is dropped at the very end.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deletes by the factory's fixed ids, and an id with no row simply deletes nothing.
            // Removing these rows before MovimentacaoEstoqueGrupoId becomes NOT NULL again keeps
            // them out of that check.
            foreach (var id in new[] { FiscalNatureza.Factory.VendaId(), FiscalNatureza.Factory.DevolucaoVendaId(), FiscalNatureza.Factory.CompraId(), FiscalNatureza.Factory.DevolucaoCompraId() })
                migrationBuilder.DeleteData(table: "FiscalNatureza", keyColumn: "Id", keyValue: id);

            // Dropping the table discards every stored access key, protocol, digest and XML.
            migrationBuilder.DropTable(
                name: "FiscalChaveAcesso");

            // Each company's chosen environment is lost. Running Up again gives every company 1.
            migrationBuilder.DropColumn(
                name: "AmbienteNFe",
                table: "Empresa");

            // The serial number and password stored per station are discarded. Up would add both
            // columns back as null.
            migrationBuilder.DropColumn(
                name: "CertificadoSerialNumber",
                table: "Estacao");

            migrationBuilder.DropColumn(
                name: "CertificadoSenha",
                table: "Estacao");

            // The three nature columns are dropped only after the seed rows that filled them have
            // been deleted. Values held by other natures are lost.
            migrationBuilder.DropColumn(
                name: "PrecoCusto",
                table: "FiscalNatureza");

            migrationBuilder.DropColumn(
                name: "CstPisCofins",
                table: "FiscalNatureza");

            migrationBuilder.DropColumn(
                name: "Cop",
                table: "FiscalNatureza");

            // Setting the column back to NOT NULL fails if any remaining nature has no stock
            // movement group.
            migrationBuilder.AlterColumn<Guid>(
                name: "MovimentacaoEstoqueGrupoId",
                table: "FiscalNatureza",
                type: "uuid",
                nullable: false,
                oldClrType: typeof(Guid),
                oldType: "uuid",
                oldNullable: true);

            // Reduction values per item are discarded, and Up would recreate the column filled
            // with 0.
            migrationBuilder.DropColumn(
                name: "ReducaoBaseCalculoIcms",
                table: "FiscalProduto");

            // Converts back to non-nullable text. A stored 12.50 comes back as the text '12.50'.
            migrationBuilder.AlterColumn<string>(
                name: "AliquotaIpi",
                table: "FiscalProduto",
                type: "text",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "numeric");

            migrationBuilder.AlterColumn<string>(
                name: "BaseCalculoIpi",
                table: "FiscalProduto",
                type: "text",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "numeric");

            // The column is limited to two characters again, so 6 returns as '6' rather than '06'.
            // A value whose text takes three or more characters does not fit, and the migration
            // stops.
            migrationBuilder.AlterColumn<string>(
                name: "CstPisCofins",
                table: "FiscalProduto",
                type: "character varying(2)",
                maxLength: 2,
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldMaxLength: 2);

            // The purchase situation on Produto is reversed the same way, with the same
            // two-character limit.
            migrationBuilder.AlterColumn<string>(
                name: "PisCofinsCstCompra",
                table: "Produto",
                type: "character varying(2)",
                maxLength: 2,
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldMaxLength: 2);

            migrationBuilder.AlterColumn<string>(
                name: "PisCofinsCstVenda",
                table: "Produto",
                type: "character varying(2)",
                maxLength: 2,
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldMaxLength: 2);

            // Dropping the CaixaAbertura key frees CaixaAberturaId to go back to a plain
            // CodigoAbertura column that no longer checks against cash openings.
            migrationBuilder.DropForeignKey(
                name: "FK_FinanceiroValorCheque_CaixaAbertura_CaixaAberturaId",
                table: "FinanceiroValorCheque");

            migrationBuilder.DropForeignKey(
                name: "FK_FinanceiroValorChequeTransferencia_FinanceiroValorCheque_Fi~",
                table: "FinanceiroValorChequeTransferencia");

            // The table stays without a primary key until the new Id key is added below.
            migrationBuilder.DropPrimaryKey(
                name: "PK_FinanceiroValorCheque",
                table: "FinanceiroValorCheque");

            // This index belonged to the foreign key dropped above and carries the column's new
            // name, so it goes before the rename.
            migrationBuilder.DropIndex(
                name: "IX_FinanceiroValorCheque_CaixaAberturaId",
                table: "FinanceiroValorCheque");

            // Values are kept, so CodigoAbertura ends up holding the CaixaAbertura ids the rows
            // already had.
            migrationBuilder.RenameColumn(
                name: "CaixaAberturaId",
                table: "FinanceiroValorCheque",
                newName: "CodigoAbertura");

            // Id is non-nullable, so rows already in the table need a value for the column to be
            // added at all. This default only lets the column be added. The next step gives each
            // row a distinct value, though not the values dropped in Up.
            migrationBuilder.AddColumn<Guid>(
                name: "Id",
                table: "FinanceiroValorCheque",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // FinanceiroValorId is unique while it is the key, so copying it gives every row a
            // distinct Id. Transfers already hold these values, so their key can point at Id.
            migrationBuilder.Sql(
                "UPDATE \"FinanceiroValorCheque\" SET \"Id\" = \"FinanceiroValorId\";");

            // Succeeds because the copy above left Id unique and non-null in every row.
            migrationBuilder.AddPrimaryKey(
                name: "PK_FinanceiroValorCheque",
                table: "FinanceiroValorCheque",
                column: "Id");

            // Restores the plain index on FinanceiroValorId that Up removed when the column became
            // the key.
            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorCheque_FinanceiroValorId",
                table: "FinanceiroValorCheque",
                column: "FinanceiroValorId");

            // Points the transfer key back at Id. Every existing FinanceiroValorChequeId holds a
            // FinanceiroValorId, which the copy made equal to Id, so each transfer still finds its
            // cheque and the key can be added.
            migrationBuilder.AddForeignKey(
                name: "FK_FinanceiroValorChequeTransferencia_FinanceiroValorCheque_Fi~",
                table: "FinanceiroValorChequeTransferencia",
                column: "FinanceiroValorChequeId",
                principalTable: "FinanceiroValorCheque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Dropping the table removes every stored cheque transfer along with its keys and
            // indexes.
            migrationBuilder.DropTable(
                name: "FinanceiroValorChequeTransferencia");
        }

        /// <summary>
        /// Describes the model as it stands after Up, naming entities and properties only by
        /// strings, so it does not change when the domain classes change. It has to agree with what
        /// Up produces; for example, FinanceiroValorCheque here is keyed on FinanceiroValorId and
        /// has no Id.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // SerialColumn is the Npgsql generation strategy for integer keys the model marks as
            // generated on add. The value 63 is PostgreSQL's identifier length limit, which is why
            // long constraint names in Up end cut short with ~.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Cities keyed by Guid, referenced from Pessoa.CidadeId.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<Guid>("Id");

                    // IsFixedLength with length 7 maps to character(7) in PostgreSQL, so a shorter
                    // value is padded with spaces up to seven characters.
                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasMaxLength(100);

                    // The state code is fixed at two characters, in the same way as the IBGE code.
                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasMaxLength(2);

                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // A customer is a role of a Pessoa. PessoaId is indexed, and in the relations below,
            // deleting the Pessoa deletes the Cliente. The index is not unique and the relation is
            // one-to-many, so one Pessoa may back several Cliente rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Bloqueado");

                    // Stored as a byte, so the closing day can hold 0 to 255; the model sets no
                    // narrower range.
                    b.Property<byte>("DiaFechamento");

                    b.Property<int>("FormaFechamento");

                    // A decimal with no precision given maps to numeric, which stores the value at
                    // the scale it is passed.
                    b.Property<decimal>("LimiteCredito");

                    b.Property<string>("Observacao")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // Keyed by byte, which allows at most 256 companies, ids 0 to 255. Every EmpresaId
            // elsewhere in this model is a byte to match.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id");

                    b.Property<decimal>("AliquotaCofins");

                    b.Property<decimal>("AliquotaPis");

                    // The same default of 1 that Up gives the column.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasMaxLength(200);

                    // Default 2m together with ValueGeneratedOnAdd means EF Core leaves the
                    // property out of an insert while it holds its CLR default. A new company
                    // saved with JurosDemora 0 is therefore stored with 2.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(2m);

                    // The licence text may run up to 5000 characters, the same bound as the SAT
                    // association code below.
                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasMaxLength(5000);

                    b.Property<string>("NFCeCsc")
                        .HasMaxLength(100);

                    b.Property<int>("NFCeCscNumeroOrdem");

                    // The NF-e and NFC-e series, numbers and CSC order are plain integers with no
                    // default or generation, so the application sets and advances them.
                    b.Property<int>("NFCeNumero");

                    b.Property<int>("NFCeSerie");

                    b.Property<int>("NFeNumero");

                    b.Property<int>("NFeSerie");

                    b.Property<Guid>("PessoaId");

                    b.Property<int>("RegimeTributario");

                    b.Property<string>("SATCodigoAssociacao")
                        .HasMaxLength(5000);

                    // The same default rule applies: a company saved with TipoEmpresa 0 is stored
                    // with 1.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // Unlike Cliente's note, Observacao here is fixed-length. A 10-character note is
            // stored padded with spaces to 1000 characters.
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

                    // The admission date is nullable; the salary and PessoaId are not.
                    b.Property<DateTime?>("DataAdmissao");

                    b.Property<string>("NumeroPis")
                        .HasMaxLength(12);

                    // Fixed-length like Fornecedor's note, so every stored note is padded to 1000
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

            // The item record. Supplier, group, brand and unit are required references, each with
            // its own index, and deleting any of them deletes the product.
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

                    b.Property<int>("PisCofinsCstCompra")
                        .HasMaxLength(2);

                    b.Property<int>("PisCofinsCstVenda")
                        .HasMaxLength(2);

                    b.Property<string>("PisCofinsNaturezaReceita")
                        .HasMaxLength(3);

                    b.Property<Guid>("ProdutoGrupoId");

                    b.Property<Guid>("ProdutoMarcaId");

                    // A string of up to four characters, because Unidade is keyed by its code
                    // rather than by a Guid.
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

            // Stock and prices per company and product. Id is generated on add, so EF Core creates
            // the Guid when the entity is saved without one. This differs from keys such as
            // Cidade.Id, which carry no generation and are set by the application. The table name
            // is ProdutosEstoques, not the entity name.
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

                    b.ToTable("ProdutosEstoques");
                });

            // Product groups keyed by Guid; deleting a group deletes its products.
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

            // Keyed by the unit code itself, up to four characters, with no generation, so the
            // application sets it.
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

            // Each user belongs to a Funcionario, and deleting the employee deletes the user.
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

            // A cash opening for one company, employee and Lancamento. Since Up, the cheques
            // received in it point here through FinanceiroValorCheque.CaixaAberturaId.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataAbertura");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FuncionarioId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("TipoCaixa");

                    // The same database default pattern as Empresa: Turno 0 on insert is stored as
                    // 1.
                    b.Property<int>("Turno")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            // Keyed by CaixaAberturaId, so each opening has at most one closing, and deleting the
            // opening deletes it.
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

            // Meter readings per nozzle at closing. Deleting either the nozzle or the closing
            // deletes the reading.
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

            // Keyed by FinanceiroId, so a Financeiro sits in at most one cash opening, while one
            // opening may hold many.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<Guid>("FinanceiroId");

                    b.Property<Guid>("CaixaAberturaId");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // Keyed by LancamentoId, so each Lancamento yields at most one row. The table is named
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

            // A nozzle belongs to one pump and draws from one tank. Deleting either the pump or
            // the tank deletes the nozzle, and through its relations, its fueling queue entries
            // and closing readings.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Ativo");

                    b.Property<Guid>("BombaId");

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasMaxLength(50);

                    // NumeroBico is a byte, from 0 to 255. NumeroLogico is text of at most three
                    // characters.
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

            // Pumps are keyed by Guid; their nozzles cascade from them.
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

            // One fueling entry per nozzle dispense, tied to a company and, optionally, an
            // employee.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("BicoId");

                    b.Property<DateTime>("DataAbastecimento");

                    b.Property<byte>("EmpresaId");

                    // Nullable, and the relation below is optional with no cascade, so a fueling
                    // can exist with no employee.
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

            // A tank per company and product. Its Empresa and Produto relations below have no
            // navigation back from those entities.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("Ativo");

                    b.Property<decimal>("Capacidade");

                    b.Property<byte>("EmpresaId");

                    b.Property<decimal>("Estoque");

                    // A byte, so the tank number runs from 0 to 255.
                    b.Property<byte>("NumeroTanqueLmc");

                    b.Property<Guid>("ProdutoId");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CombustivelTanque");
                });

            // Daily readings keyed by Guid. No unique index covers TanqueId together with
            // DataLeitura.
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

                    // The two certificate columns that Up adds, both optional, with the same
                    // lengths as in Up.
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

                    b.Property<int>("TipoDocumentoFiscal");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            // The fiscal document header. It is required to link to a company, a nature, a
            // Lancamento and a Pessoa, and each of those links cascades on delete. The CPF or CNPJ
            // printed on the document is an owned value stored in this table's Documento column.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<decimal>("AliquotaUf");

                    b.Property<decimal>("BaseIcms");

                    b.Property<decimal>("BaseIcmsSt");

                    b.Property<int>("CodigoChave");

                    b.Property<DateTime>("DataNota");

                    b.Property<DateTime?>("DataSaida");

                    // An optional link to a FiscalPedido, while FiscalPedido also points back here
                    // through a required FiscalId. Because this side is nullable, a Fiscal can be
                    // saved before the FiscalPedido that refers to it.
                    b.Property<Guid?>("DocumentoFiscalPedidoId");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("FiscalNaturezaId");

                    b.Property<Guid>("LancamentoId");

                    b.Property<int>("ModalidadeFrete");

                    // A two-character document model code. FiscalInutilizacao and FiscalUrl carry
                    // the same field.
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

            // A composite key on origin and destination state gives exactly one rate row per
            // ordered pair. For example, SP to RJ and RJ to SP are two separate rows.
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

            // Matches the table Up creates. ChaveAcesso and LoteProtocolo are required, while the
            // authorization date, digest, protocol and XML may be null.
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

                    // No length given, so this maps to unbounded text.
                    b.Property<string>("Xml");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalChaveAcesso");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("CodigoEvento")
                        .IsRequired()
                        .HasMaxLength(8);

                    // Unlike FiscalChaveAcesso.Xml, this XML is capped at 20000 characters.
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

            // Records a range from NumeroInicial to NumeroFinal for one series and model, tied to
            // the Lancamento that made it.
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

            // The state after Up: Cop, CstPisCofins and PrecoCusto are present, and
            // MovimentacaoEstoqueGrupoId is nullable. Each of the thirteen CFOP columns is
            // required and at most four characters long, so a seeded nature must supply all of
            // them.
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

                    // No length limit, matching the text column that Up adds.
                    b.Property<string>("Cop");

                    b.Property<int>("CstPisCofins");

                    b.Property<int>("Finalidade");

                    // Nullable since Up. The relation to MovimentacaoEstoqueGrupo below is
                    // optional.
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

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<Guid>("FiscalId");

                    b.Property<int>("FormaPagamento");

                    b.Property<decimal>("Recebido");

                    // A byte, so the sequence ranges from 0 to 255.
                    b.Property<byte>("Sequencia");

                    b.Property<decimal>("Valor");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalPagamento");
                });

            // Keyed by FiscalPagamentoId, so a payment has at most one card detail row, and
            // deleting the payment deletes it.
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

            // Links a Fiscal to a Venda. Neither index is unique, so one sale can appear on
            // several documents and one document can cover several sales.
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

            // An item line of a fiscal document. BaseCalculoIpi and AliquotaIpi are decimal here,
            // following the casts in Up, and ReducaoBaseCalculoIcms is the column that Up adds.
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

                    // Required on the fiscal item, although Produto.Cest is optional.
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

                    // An integer since Up, like the two PIS/COFINS situation columns on Produto.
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

            // Receipt references by COO and printer number; deleting the Fiscal deletes them.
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

                    // A referenced NF-e access key, the same 44-character length as
                    // FiscalChaveAcesso.ChaveAcesso.
                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasMaxLength(44);

                    b.Property<Guid>("FiscalId");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaNFe");
                });

            // Service addresses per state, model, environment and send mode. The model defines no
            // unique index over those four fields.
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

            // The common entry record of company, user and date. Many tables hold a required
            // LancamentoId that cascades, so deleting a Lancamento deletes their rows, including
            // the cheque transfers added in Up.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime>("DataLancamento");

                    b.Property<byte>("EmpresaId");

                    b.Property<Guid>("UsuarioId");

                    b.HasKey("Id");

                    // The only index on this entity that does not back a foreign key; it serves
                    // lookups by entry date.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    // Generated on add, like ProdutoEstoque.Id.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("LancamentoId");

                    b.Property<Guid>("MovimentacaoGrupoId");

                    // No length limit, so this maps to text.
                    b.Property<string>("Observacao");

                    b.Property<int>("Operacao");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("MovimentacaoGrupoId");

                    b.ToTable("MovimentacaoEstoque");
                });

            // Natures may now point here optionally, and deleting a group does not cascade to
            // them.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("MovimentacaoEstoqueGrupo");
                });

            // A tab tied to a Lancamento. Its items and operations cascade from it.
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

            // A sale. Customer, employee and Lancamento are required; FinanceiroId is optional, so
            // a sale can be saved without a Financeiro.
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
                    b.Property<Guid>("Id");

                    b.Property<Guid?>("FuncionarioId");

                    b.Property<string>("IcmsCst")
                        .IsRequired()
                        .HasMaxLength(3);

                    // Unlike Produto and FiscalProduto, this PIS/COFINS situation stays a required
                    // two-character string; Up does not convert it.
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

            // Keyed by VendaItemId, so each sale item has at most one fueling link, while one
            // fueling may be linked from several items.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    b.Property<Guid>("VendaItemId");

                    b.Property<Guid>("FilaAbastecimentoId");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // Keyed by VendaId, giving one vehicle record per sale. Km is a long, and Inventario
            // has no length limit.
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

            // A card acquirer per company and supplier, owning brands, payment means and card
            // payment records.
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
                    // Generated on add, like ProdutoEstoque.Id. Each row joins an acquirer to a
                    // byte-keyed card brand.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("AdquirenteId");

                    b.Property<byte>("CartaoBandeiraId");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.HasIndex("CartaoBandeiraId");

                    b.ToTable("AdquirenteBandeira");
                });

            // A commission per installment count and card type. Parcelas is a byte, from 0 to 255.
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

                    // Default true with ValueGeneratedOnAdd. Since false is the CLR default, EF
                    // Core leaves it out of the insert, so a new row saved with Ativo false is
                    // stored as true.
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
                    // Keyed by byte with no generation, so the application sets ids 0 to 255.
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

            // A tree of account groups. ContaGrupoPaiId points at the parent row and is null for a
            // root; the self relation below has no cascade. Ativo follows the same default rule as
            // AdquirenteMeio.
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

                    // A single required character.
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

                    // The default false is also the CLR default for bool. A row saved without
                    // setting Eliminado therefore ends up false either way.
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

            // The installments of a Financeiro, each under one ContaGrupo. Since Up, its Id is
            // also the key of the cheque that belongs to it.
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

                    // A value saved with ValorEspecie 0 is stored as 1, by the same rule as
                    // Empresa.TipoEmpresa.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // Keyed by LancamentoId, so each Lancamento records at most one value change, while a
            // FinanceiroValor may have many.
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

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    // Generated on add. A FinanceiroValor may hold several card rows, since the
                    // index on FinanceiroValorId is not unique.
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

            // The state after Up: FinanceiroValorId is both the key and the link to
            // FinanceiroValor, there is no separate Id, and CaixaAberturaId replaces
            // CodigoAbertura.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasMaxLength(3);

                    // A required Guid, so every cheque must belong to a cash opening.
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

            // Many transfers per cheque. FinanceiroValorChequeId holds the cheque's
            // FinanceiroValorId.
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

            // Flow entries per value, account group and Lancamento; deleting any of the three
            // deletes the entry.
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

            // Keyed by FinanceiroValorId, so each value has at most one history row.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataOperacao");

                    b.Property<decimal>("Valor");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            // Keyed by FinanceiroValorId, so each value has at most one interest row.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<DateTime>("DataJuro");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // Keyed by FinanceiroValorId, so each value has at most one note of up to 500
            // characters.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.Property<Guid>("FinanceiroValorId");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasMaxLength(500);

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorObservacao");
                });

            // The relations are declared in a second Entity call per type, on top of the
            // properties above. Cascade on a required key means that deleting the principal row
            // deletes these rows.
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

                    // An owned value stored in the Empresa table itself, sharing its EmpresaId
                    // key. The SMTP settings are optional columns there.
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
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The CPF or CNPJ is kept in the Pessoa table under the column name Documento.
                    // Fourteen characters fit a CNPJ's fourteen digits without punctuation.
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

            // Deleting a supplier, group, brand or unit deletes its products. Through the product
            // relations, their stock rows, fiscal items, tab items and sale items go as well.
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

            // Deleting the company, employee or Lancamento of an opening deletes the opening,
            // along with its closing, its CaixaFinanceiro rows and, since Up, its cheques.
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
                    // WithOne on the shared key gives the one-closing-per-opening relation.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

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

                    // One-to-one on FinanceiroId, which is also this entity's key.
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

                    // The Lancamento key is also the primary key, so although the relation is
                    // declared one-to-many, each Lancamento can have only one row.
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

                    // No OnDelete is given. For an optional relation, EF Core defaults to
                    // ClientSetNull: the database does not cascade, and EF clears FuncionarioId
                    // only on rows it is tracking.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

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
                    // Optional with no cascade, while the paired FiscalPedido.FiscalId below is
                    // required and cascades.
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

                    // The owned CPF or CNPJ lives in the Fiscal table, again under the column
                    // Documento.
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

            // Matches the cascading constraint Up creates for FiscalChaveAcesso.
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
                    // Optional since Up and with no OnDelete, so deleting a group does not delete
                    // natures in the database.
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

                    // One-to-one on FiscalPagamentoId, which is also the card row's key.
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

            // Deleting a user deletes that user's Lancamento rows, and these cascade on into every
            // table shown with a required LancamentoId.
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
                    // Deleting a customer deletes the customer's sales, and through Venda, their
                    // items and vehicle record.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Optional with no OnDelete, so EF Core's ClientSetNull default applies.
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

                    // One-to-one on VendaItemId, which is also this entity's key.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    // One-to-one on VendaId, which is also this entity's key.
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
                    // A self-reference with no OnDelete, so the database key does not cascade. A
                    // parent whose children are still stored cannot be deleted unless their parent
                    // id is cleared first.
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

            // Deleting a Financeiro or a ContaGrupo deletes its values. Through the shared key,
            // each value's cheque, history, interest and note rows go with it.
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
                    // The cheque now hangs from CaixaAbertura, required and cascading; this is the
                    // constraint that Up adds.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithOne on FinanceiroValorId: the key column is also the foreign key, which
                    // the new primary key from Up enforces.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorCheque")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            // The owned key takes its name from the cheque's key,
                            // FinanceiroValorId, and shares that column. This follows the
                            // re-keying done in Up.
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
                    // Matches the transfer key as re-pointed in Up, now referencing
                    // FinanceiroValorId.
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
                    // One-to-one on the shared FinanceiroValorId key.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    // One-to-one on the shared FinanceiroValorId key.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    // One-to-one on the shared FinanceiroValorId key.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("Observacao")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
