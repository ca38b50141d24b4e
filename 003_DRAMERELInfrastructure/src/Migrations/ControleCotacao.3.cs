/*
 * Extends a PostgreSQL schema through Entity Framework Core. Up creates four tables
 * (controle_cotacao_finan, controle_cotacao_finan_item, controle_numeracao and item), adds a
 * nullable cotacao_finan_codigo column to produto_orcamento_itens with an index and a foreign key
 * to cotacao, seeds four parametro_globals rows, and builds seven indexes. Down removes the same
 * objects, the foreign key first and the added column last. The DbContext and Migration attributes
 * bind the class to DRAMERELContext and give the identifier EF Core uses to order migrations and
 * record which ones were applied. The order of steps matters: a column must exist before an index
 * or key can use it, and a key must go before its column.
 */
#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20250411135310_ControleCotacao")]
    public partial class ControleCotacao : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The id uses IdentityByDefaultColumn, so PostgreSQL generates it when an insert
            // leaves it out but still accepts an explicit value. The comment argument sets a
            // PostgreSQL table comment. Columns typed smallint, such as emp_codigo, ceg_codigo and
            // usu_codigo, hold only -32768 to 32767. Strings longer than their varchar limit are
            // rejected, so a 101-character nome fails on insert.
            migrationBuilder.CreateTable(
                name: "controle_cotacao_finan",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    nome = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    codigo = table.Column<int>(type: "integer", nullable: false),
                    path_arquivo = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: true),
                    tipo_cotacao = table.Column<int>(type: "integer", nullable: false),
                    emp_codigo = table.Column<short>(type: "smallint", nullable: false),
                    ceg_codigo = table.Column<short>(type: "smallint", nullable: false),
                    pes_rz_social = table.Column<int>(type: "integer", nullable: false),
                    pes_dt = table.Column<int>(type: "integer", nullable: false),
                    pes_id = table.Column<int>(type: "integer", nullable: false),
                    usu_codigo = table.Column<short>(type: "smallint", nullable: false),
                    status = table.Column<int>(type: "integer", nullable: false),
                    data_inclusao = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    data_alteracao = table.Column<DateTime>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is only the generated id. Uniqueness across other columns is
                    // not enforced, because the index built later on nome, codigo, emp_codigo and
                    // ceg_codigo is not unique.
                    table.PrimaryKey("PK_controle_cotacao_finan", x => x.id);
                },
                comment: "Controle de Cotações Financeiras");

            // Here "int4" and "integer" are the same PostgreSQL type.
            // controle_cotacao_finan_codigo is a plain int column, and no foreign key to
            // controle_cotacao_finan is declared, so the database does not check that the value
            // exists. Because status is nullable, item rows may leave it empty, unlike the header
            // table where status is required.
            migrationBuilder.CreateTable(
                name: "controle_cotacao_finan_item",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    controle_cotacao_finan_codigo = table.Column<int>(type: "int4", nullable: false),
                    item = table.Column<int>(type: "integer", nullable: false),
                    sit_codigo = table.Column<short>(type: "smallint", nullable: false),
                    cotacao_finan_codigo = table.Column<int>(type: "integer", nullable: false),
                    cotacao_finan_item = table.Column<int>(type: "integer", nullable: false),
                    produto_codigo = table.Column<int>(type: "integer", nullable: false),
                    produto_complemento = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    baixa_financeiro = table.Column<bool>(type: "boolean", nullable: false),
                    status = table.Column<int>(type: "integer", nullable: true),
                    observacao = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: true),
                    data_inclusao = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    data_alteracao = table.Column<DateTime>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // Items are keyed only by their own generated id. Their link to a header row
                    // comes from controle_cotacao_finan_codigo, and the composite indexes created
                    // later serve lookups by that column.
                    table.PrimaryKey("PK_controle_cotacao_finan_item", x => x.id);
                });

            // The uuid id has no value-generation annotation, so this migration declares no
            // database-side default. Each insert must supply the id unless the model generates it.
            // ano, mes and dia are smallint, which is wide enough for a four-digit year.
            migrationBuilder.CreateTable(
                name: "controle_numeracao",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    ano = table.Column<short>(type: "smallint", nullable: false),
                    mes = table.Column<short>(type: "smallint", nullable: false),
                    dia = table.Column<short>(type: "smallint", nullable: false),
                    codigo = table.Column<int>(type: "integer", nullable: false),
                    modulo = table.Column<int>(type: "integer", nullable: false),
                    data_inclusao = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    data_alteracao = table.Column<DateTime>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // Only the uuid is a key. Repeated ano, mes, dia, codigo and modulo
                    // combinations are not blocked by any constraint in this migration.
                    table.PrimaryKey("PK_controle_numeracao", x => x.id);
                },
                comment: "Numeração para importação de arquivos com marcação de ano, mês, dia");

            // The column is nullable, so existing produto_orcamento_itens rows simply get NULL and
            // no default value is needed. It must be added before the index and the foreign key
            // that reference it further down.
            migrationBuilder.AddColumn<int>(
                name: "cotacao_finan_codigo",
                table: "produto_orcamento_itens",
                type: "integer",
                nullable: true);

            // The seed rows use fixed ids 19 to 22 so that Down can remove exactly these rows by
            // key. Each row stores its setting as the string "0" in strvalue, with acao set to 0
            // and the nome column as the lookup name.
            migrationBuilder.InsertData(
                table: "parametro_globals",
                columns: new[] { "id", "acao", "data_alteracao", "data_inclusao", "descricao", "nome", "strvalue" },
                values: new object[] { 19, (short)0, new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1042), new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1038), "RECALCULAR CASCATA AO REIMPLANTAR REFERÊNCIA COTAÇÃO", "recalcularCascataAoReimplantarRefCotacao", "0" });

            // Same shape as the previous seed row, with id 20. Its inclusion and alteration
            // timestamps are equal, whereas row 19 was seeded with slightly different tick values.
            migrationBuilder.InsertData(
                table: "parametro_globals",
                columns: new[] { "id", "acao", "data_alteracao", "data_inclusao", "descricao", "nome", "strvalue" },
                values: new object[] { 20, (short)0, new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1045), new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1045), "ATUALIZAR COTAÇÃO SE EXISTIR COMPRA WEB (CASO NÃO ELE DUPLICA O ITEM NA COTAÇÃO)", "atualizarCotacaoExistComprWeb_Cotacao", "0" });

            // The seeded id 21 must not already exist in parametro_globals, or the insert fails on
            // the primary key and the migration stops.
            migrationBuilder.InsertData(
                table: "parametro_globals",
                columns: new[] { "id", "acao", "data_alteracao", "data_inclusao", "descricao", "nome", "strvalue" },
                values: new object[] { 21, (short)0, new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1046), new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1046), "ATIVIDADE CASO NÃO PAREÇA NA COTAÇÃO E TENHA COTACAO_FINAN_CODIGO", "atividadeSeNaoExiNaCotaFinanConRelac", "0" });

            // This is the last seeded parameter, with id 22. The DeleteData call for id 22 in Down
            // must stay in step with it.
            migrationBuilder.InsertData(
                table: "parametro_globals",
                columns: new[] { "id", "acao", "data_alteracao", "data_inclusao", "descricao", "nome", "strvalue" },
                values: new object[] { 22, (short)0, new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1047), new DateTime(2025, 4, 11, 10, 53, 9, 15, DateTimeKind.Local).AddTicks(1047), "MARCA COMO SOBREPOSTO REGISTROS IGUAIS PARA UMA MESMA COTAÇÃO PARA UMA MESMA NUMERAÇÃO", "marcaAtividadeComoSobCotaIgualeMesmaNumera", "0" });

            // Type names here use PostgreSQL aliases: int4 is integer, varchar(n) is character
            // varying(n), and timestamptz is timestamp with time zone. Decimal columns round to
            // their scale and reject larger values. For example, decimal(8,2) holds up to
            // 999999.99, and decimal(14,4) stores 1.23456 as 1.2346.
            migrationBuilder.CreateTable(
                name: "item",
                columns: table => new
                {
                    id = table.Column<int>(type: "int4", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    versao_arquivo = table.Column<int>(type: "int4", nullable: false),
                    codigo = table.Column<int>(type: "int4", nullable: false),
                    referencia = table.Column<string>(type: "varchar(60)", maxLength: 60, nullable: true),
                    ncm_codigo = table.Column<int>(type: "int4", nullable: true),
                    ncm_sub_codigo = table.Column<int>(type: "int4", nullable: true),
                    fab_codigo = table.Column<int>(type: "int4", nullable: true),
                    fab_sub_codigo = table.Column<int>(type: "int4", nullable: true),
                    ref_estrutura_familia = table.Column<int>(type: "int4", nullable: false),
                    ref_estrutura_estagio = table.Column<int>(type: "int4", nullable: false),
                    ref_estrutura_versao = table.Column<int>(type: "int4", nullable: false),
                    ref_estrutura_complemento = table.Column<int>(type: "int4", nullable: false),
                    ref_estrutura_embalagem = table.Column<int>(type: "int4", nullable: false),
                    status_omie = table.Column<int>(type: "int4", nullable: true),
                    atualizado = table.Column<int>(type: "int4", nullable: true),
                    descricao = table.Column<string>(type: "varchar(120)", maxLength: 120, nullable: true),
                    codigo_fornecedor = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: true),
                    produto_fornecedor = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    codigo_fabricante = table.Column<string>(type: "varchar(20)", maxLength: 20, nullable: true),
                    produto_fabricante = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    importado_api = table.Column<string>(type: "varchar(25)", maxLength: 25, nullable: true),
                    caracteristicas_tecnica = table.Column<string>(type: "varchar(500)", maxLength: 500, nullable: true),
                    ali_ipi = table.Column<decimal>(type: "decimal(8,2)", nullable: false),
                    ind_depreciacao = table.Column<decimal>(type: "decimal(10,2)", nullable: false),
                    qtd_minima_producao = table.Column<long>(type: "bigint", nullable: false),
                    qtd_multiplo_producao = table.Column<long>(type: "bigint", nullable: false),
                    qtd_minima_venda = table.Column<long>(type: "bigint", nullable: false),
                    qtd_multiplo_venda = table.Column<long>(type: "bigint", nullable: false),
                    cei_numero_decimal = table.Column<decimal>(type: "decimal(14,4)", nullable: false),
                    tempo_producao = table.Column<int>(type: "int4", nullable: false),
                    possui_foto = table.Column<int>(type: "int4", nullable: false),
                    tipoitem = table.Column<int>(type: "int4", nullable: false),
                    possui_desenho_eplan = table.Column<int>(type: "int4", nullable: false),
                    origem_referencia = table.Column<int>(type: "int4", nullable: false),
                    prioridade_aaplicacao = table.Column<int>(type: "int4", nullable: false),
                    tipo_material = table.Column<int>(type: "int4", nullable: false),
                    aplicacao = table.Column<string>(type: "varchar(15)", maxLength: 15, nullable: true),
                    aplicacao_sub = table.Column<string>(type: "varchar(200)", maxLength: 200, nullable: true),
                    peso_bruto = table.Column<decimal>(type: "decimal(10,4)", nullable: false),
                    peso_liquido = table.Column<decimal>(type: "decimal(10,4)", nullable: false),
                    perc_desenvolvimento = table.Column<decimal>(type: "decimal(8,2)", nullable: true),
                    bloquear_producao = table.Column<int>(type: "int4", nullable: false),
                    frete_transferencia = table.Column<int>(type: "int4", nullable: false),
                    sequencia_item = table.Column<int>(type: "int4", nullable: false),
                    produto_codigo_peai = table.Column<int>(type: "int4", nullable: true),
                    produto_sub_codigo_peai = table.Column<int>(type: "int4", nullable: true),
                    caracteristica_tec_sub = table.Column<string>(type: "varchar(500)", maxLength: 500, nullable: true),
                    produto_primario = table.Column<int>(type: "int4", nullable: true),
                    reimp_referencia = table.Column<int>(type: "int4", nullable: false),
                    finaliza_onda = table.Column<int>(type: "int4", nullable: false),
                    status = table.Column<int>(type: "int4", nullable: false),
                    data_inclusao = table.Column<DateTime>(type: "timestamptz", nullable: false),
                    data_alteracao = table.Column<DateTime>(type: "timestamptz", nullable: false)
                },
                constraints: table =>
                {
                    // The generated id is the key. Business uniqueness of codigo and referencia is
                    // enforced separately by the unique index created below.
                    table.PrimaryKey("PK_item", x => x.id);
                });

            // This is a B-tree index on four columns in the listed order. It speeds up searches
            // that filter on nome, or on nome then codigo and so on. A query on codigo alone
            // cannot use its leading column.
            migrationBuilder.CreateIndex(
                name: "controle_cotacao_finan_login",
                table: "controle_cotacao_finan",
                columns: new[] { "nome", "codigo", "emp_codigo", "ceg_codigo" });

            // The name is used exactly as given here, and Down does not drop it by name; it
            // disappears with its table. Lookups by header code alone, or by header code plus
            // item, can use this index.
            migrationBuilder.CreateIndex(
                name: "controle_pedito_finan_item_login",
                table: "controle_cotacao_finan_item",
                columns: new[] { "controle_cotacao_finan_codigo", "item" });

            // A second composite index on the item table that starts with the same header code. It
            // serves queries that filter on header code and produto_codigo together.
            migrationBuilder.CreateIndex(
                name: "controle_cotacao_finan_item_codigo_idx",
                table: "controle_cotacao_finan_item",
                columns: new[] { "controle_cotacao_finan_codigo", "produto_codigo" });

            // The column order is codigo, modulo, dia. A search on codigo, or on codigo and
            // modulo, can use the index. A search on dia alone gets no help from it.
            migrationBuilder.CreateIndex(
                name: "controle_numeracao_idx",
                table: "controle_numeracao",
                columns: new[] { "codigo", "modulo", "dia" });

            // This indexes the new nullable column, so lookups of budget items by cotacao code,
            // and the checks the new foreign key causes, do not need a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_produto_orcamento_itens_cotacao_finan_codigo",
                table: "produto_orcamento_itens",
                column: "cotacao_finan_codigo");

            // This plain index on item.codigo allows duplicate codes. Uniqueness is applied only
            // to the codigo and referencia pair below.
            migrationBuilder.CreateIndex(
                name: "IX_item_codigo",
                table: "item",
                column: "codigo");

            // In PostgreSQL, NULLs are distinct by default in unique indexes. So codigo 5 with
            // referencia "A" can appear only once, yet two rows with codigo 5 and a NULL
            // referencia are both accepted.
            migrationBuilder.CreateIndex(
                name: "IX_item_codigo_referencia",
                table: "item",
                columns: new[] { "codigo", "referencia" },
                unique: true);

            // The key is added last, after the column and its index exist. No delete action is
            // passed, so the database refuses to delete a cotacao row that produto_orcamento_itens
            // still references. A NULL cotacao_finan_codigo is allowed and references nothing.
            migrationBuilder.AddForeignKey(
                name: "FK_produto_orcamento_itens_cotacao_cotacao_finan_codigo",
                table: "produto_orcamento_itens",
                column: "cotacao_finan_codigo",
                principalTable: "cotacao",
                principalColumn: "id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is removed first, so nothing depends on cotacao_finan_codigo when
            // its index and column are dropped further down.
            migrationBuilder.DropForeignKey(
                name: "FK_produto_orcamento_itens_cotacao_cotacao_finan_codigo",
                table: "produto_orcamento_itens");

            // Dropping a table also drops its primary key and indexes, which is why the indexes Up
            // created on these four tables get no DropIndex calls here.
            migrationBuilder.DropTable(
                name: "controle_cotacao_finan");

            // No foreign key joins the item table to controle_cotacao_finan, so these two tables
            // can be dropped in either order.
            migrationBuilder.DropTable(
                name: "controle_cotacao_finan_item");

            // Removes controle_numeracao together with controle_numeracao_idx.
            migrationBuilder.DropTable(
                name: "controle_numeracao");

            // Removes the item table together with IX_item_codigo and the unique
            // IX_item_codigo_referencia.
            migrationBuilder.DropTable(
                name: "item");

            // The only index Up created outside its own new tables. It has to be dropped by name
            // because its table stays in place.
            migrationBuilder.DropIndex(
                name: "IX_produto_orcamento_itens_cotacao_finan_codigo",
                table: "produto_orcamento_itens");

            // Removes the seed row by the same fixed id that Up inserted. It matches on id only,
            // not on nome or strvalue.
            migrationBuilder.DeleteData(
                table: "parametro_globals",
                keyColumn: "id",
                keyValue: 19);

            // Deletes the seeded row with id 20.
            migrationBuilder.DeleteData(
                table: "parametro_globals",
                keyColumn: "id",
                keyValue: 20);

            // Deletes the seeded row with id 21.
            migrationBuilder.DeleteData(
                table: "parametro_globals",
                keyColumn: "id",
                keyValue: 21);

            // Deletes the seeded row with id 22, the last of the four parameter rows.
            migrationBuilder.DeleteData(
                table: "parametro_globals",
                keyColumn: "id",
                keyValue: 22);

            // The column goes last, after its foreign key and index are gone, which returns
            // produto_orcamento_itens to its shape before Up. Any values stored in it are lost.
            migrationBuilder.DropColumn(
                name: "cotacao_finan_codigo",
                table: "produto_orcamento_itens");
        }
    }
}
