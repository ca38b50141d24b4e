/*
 * Builds the relational schema for fiscal documents on PostgreSQL through Entity Framework Core,
 * using uuid, character varying, numeric and timestamp column types. Tables without foreign keys
 * are created first and columns are then added to or dropped from existing stock and fuel tables.
 * Each remaining table is created only after every table it references, so its constraints can be
 * declared inline. The per-column indexes come next, and the one foreign key that closes a cycle
 * between Fiscal and FiscalPedido is added last. EF Core runs Up once per database and records the
 * migration so it is not applied again.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191001204457_Controle_Fiscal")]
    public partial class Controle_Fiscal : Migration
    {
        /// <summary>
        /// Creates the fiscal documents (NF-e, NFC-e, CF-e) with their items, payments, events,
        /// references and natures of operation, the rate table between states, the SEFAZ URLs, the
        /// stock movements and their groups, and the daily tank readings; ProdutosEstoques gets
        /// Tributo in place of CstIcms. Down is in Controle_Fiscal.Designer.cs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The rate table has no foreign keys, so it can be created first without depending on
            // any other table. Aliquota and ReducaoRevendedor are unbounded numeric, so PostgreSQL
            // stores the decimal as given without rounding it to a fixed scale.
            migrationBuilder.CreateTable(
                name: "FiscalAliquota",
                columns: table => new
                {
                    UfOrigem = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    UfDestino = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    Aliquota = table.Column<decimal>(type: "numeric", nullable: false),
                    Conveniado = table.Column<bool>(type: "boolean", nullable: false),
                    GNRE = table.Column<bool>(type: "boolean", nullable: false),
                    ReducaoRevendedor = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows one row per ordered pair of states. ("SP","RJ") and
                    // ("RJ","SP") are two separate rows, but inserting ("SP","RJ") a second time
                    // breaks the key. Both parts are required and hold at most two characters.
                    table.PrimaryKey("PK_FiscalAliquota", x => new { x.UfOrigem, x.UfDestino });
                });

            // Dropping the column removes its stored values. Nothing in this method copies them
            // into the new Tributo column, and reverting the schema cannot bring them back.
            migrationBuilder.DropColumn(
                name: "CstIcms",
                table: "ProdutosEstoques");

            // Every existing ProdutosEstoques row gets Tributo = 0, because a non-null column
            // added to a filled table needs a default. The database default also applies to later
            // inserts that leave the column out.
            migrationBuilder.AddColumn<int>(
                name: "Tributo",
                table: "ProdutosEstoques",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Every existing tank row starts with Ativo = false. Code that selects only tanks
            // where Ativo is true finds none until those rows are updated.
            migrationBuilder.AddColumn<bool>(
                name: "Ativo",
                table: "CombustivelTanque",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Existing nozzle rows get TipoPreco = 0 and UltimaLeitura = 0m from the defaults,
            // which satisfies the non-null rule for rows that were already there.
            migrationBuilder.AddColumn<int>(
                name: "TipoPreco",
                table: "CombustivelBombaBico",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<decimal>(
                name: "UltimaLeitura",
                table: "CombustivelBombaBico",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            // The Lancamento table must already exist when Up runs, since the foreign key below is
            // declared inline. Modelo, Motivo, the number range, Serie and Xml are all required.
            // Xml is capped at 20000 characters, so a longer document fails on insert rather than
            // being cut.
            migrationBuilder.CreateTable(
                name: "FiscalInutilizacao",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Modelo = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    Motivo = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: false),
                    NumeroFinal = table.Column<int>(type: "integer", nullable: false),
                    NumeroInicial = table.Column<int>(type: "integer", nullable: false),
                    Serie = table.Column<int>(type: "integer", nullable: false),
                    Xml = table.Column<string>(type: "character varying(20000)", maxLength: 20000, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalInutilizacao", x => x.Id);
                    // Deleting a Lancamento row also deletes every FiscalInutilizacao row that
                    // points to it.
                    table.ForeignKey(
                        name: "FK_FiscalInutilizacao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // FiscalUrl references no other table, so it can be created early. Six Url columns are
            // required, and only UrlDanfe and UrlQrcode may be null. Each one is capped at 600
            // characters.
            migrationBuilder.CreateTable(
                name: "FiscalUrl",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Ambiente = table.Column<int>(type: "integer", nullable: false),
                    FormaEnvio = table.Column<int>(type: "integer", nullable: false),
                    Modelo = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    Uf = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    UrlDanfe = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: true),
                    UrlNfeAutorizacao = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: false),
                    UrlNfeConsulta = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: false),
                    UrlNfeInutilizacao = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: false),
                    UrlNfeRecepcaoEvento = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: false),
                    UrlNfeRetAutorizacao = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: false),
                    UrlNfeStatusServico = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: false),
                    UrlQrcode = table.Column<string>(type: "character varying(600)", maxLength: 600, nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is unique. Nothing here stops two rows from sharing the same Uf,
                    // Modelo, Ambiente and FormaEnvio, so a lookup on those columns may return
                    // more than one row.
                    table.PrimaryKey("PK_FiscalUrl", x => x.Id);
                });

            // The group table has to exist before FiscalNatureza and MovimentacaoEstoque, because
            // both declare a foreign key to it inline.
            migrationBuilder.CreateTable(
                name: "MovimentacaoEstoqueGrupo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeGrupo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MovimentacaoEstoqueGrupo", x => x.Id);
                });

            // This table depends on CombustivelTanque, which must already exist. DataLeitura is a
            // timestamp without time zone, so the DateTime is stored without any offset and its
            // Kind is not kept.
            migrationBuilder.CreateTable(
                name: "TanqueLeituraDiaria",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TanqueId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataLeitura = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Leitura = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique. Nothing here makes TanqueId together with DataLeitura
                    // unique, so the database accepts more than one reading for a tank on the same
                    // date.
                    table.PrimaryKey("PK_TanqueLeituraDiaria", x => x.Id);
                    // Deleting a tank deletes all of its daily readings.
                    table.ForeignKey(
                        name: "FK_TanqueLeituraDiaria_CombustivelTanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "CombustivelTanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created after MovimentacaoEstoqueGrupo, which it references. All thirteen Cfop
            // columns are required and limited to four characters, the length of a CFOP code, so
            // an insert has to supply every one.
            migrationBuilder.CreateTable(
                name: "FiscalNatureza",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MovimentacaoEstoqueGrupoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CalculaIcms = table.Column<bool>(type: "boolean", nullable: false),
                    CalculaIpi = table.Column<bool>(type: "boolean", nullable: false),
                    CalculaPisCofins = table.Column<bool>(type: "boolean", nullable: false),
                    CalculaSt = table.Column<bool>(type: "boolean", nullable: false),
                    CfopEcfDE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopEcfFE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopIsentoDE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopIsentoFE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopNaoTributadoDE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopNaoTributadoFE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopServicoDE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopServicoFE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopStDE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopStFE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopTribPFDE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopTribPFFE = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CfopTribPFFEComInsc = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    Finalidade = table.Column<int>(type: "integer", nullable: false),
                    Natureza = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    Operacao = table.Column<int>(type: "integer", nullable: false),
                    RelacionaNotaEcf = table.Column<bool>(type: "boolean", nullable: false),
                    Tributo = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalNatureza", x => x.Id);
                    // The constraint name is exactly 63 characters with a trailing ~, which marks
                    // where it was cut to fit PostgreSQL's identifier limit. Any later drop or
                    // rename of this key must use the name as written. Deleting a group deletes
                    // its natures, and through the cascade below deletes every Fiscal row that
                    // uses those natures.
                    table.ForeignKey(
                        name: "FK_FiscalNatureza_MovimentacaoEstoqueGrupo_MovimentacaoEstoque~",
                        column: x => x.MovimentacaoEstoqueGrupoId,
                        principalTable: "MovimentacaoEstoqueGrupo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The column holding the group key is called MovimentacaoGrupoId, unlike the GrupoId
            // naming used in FiscalNatureza. Mapping or raw SQL for this table must use this name.
            // Observacao is unbounded text and may be null.
            migrationBuilder.CreateTable(
                name: "MovimentacaoEstoque",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    MovimentacaoGrupoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Observacao = table.Column<string>(type: "text", nullable: true),
                    Operacao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MovimentacaoEstoque", x => x.Id);
                    // Deleting a Lancamento row deletes its stock movements.
                    table.ForeignKey(
                        name: "FK_MovimentacaoEstoque_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a group also deletes its movements. That is a second route, next to
                    // FiscalNatureza, by which one group delete removes rows in several tables.
                    table.ForeignKey(
                        name: "FK_MovimentacaoEstoque_MovimentacaoEstoqueGrupo_MovimentacaoGr~",
                        column: x => x.MovimentacaoGrupoId,
                        principalTable: "MovimentacaoEstoqueGrupo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The header table needs Empresa, FiscalNatureza, Lancamento and Pessoa to exist
            // already. EmpresaId is a C# byte stored as smallint, because PostgreSQL has no
            // one-byte integer. That limits values to 0 through 255 and requires a compatible
            // Empresa.Id. DocumentoFiscalPedidoId is nullable, and its foreign key is not declared
            // here because FiscalPedido does not exist yet. It is added at the end of Up.
            migrationBuilder.CreateTable(
                name: "Fiscal",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    DocumentoFiscalPedidoId = table.Column<Guid>(type: "uuid", nullable: true),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    FiscalNaturezaId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    AliquotaUf = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    CodigoChave = table.Column<int>(type: "integer", nullable: false),
                    DataNota = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataSaida = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    ModalidadeFrete = table.Column<int>(type: "integer", nullable: false),
                    Modelo = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    NumeroNota = table.Column<int>(type: "integer", nullable: false),
                    Operacao = table.Column<int>(type: "integer", nullable: false),
                    Serie = table.Column<int>(type: "integer", nullable: false),
                    Situacao = table.Column<int>(type: "integer", nullable: false),
                    TipoEmissao = table.Column<int>(type: "integer", nullable: false),
                    TotalCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalFCP = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalFrete = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIpi = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalNota = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalOutros = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalPis = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalProduto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalServico = table.Column<decimal>(type: "numeric", nullable: false),
                    Documento = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true)
                },
                constraints: table =>
                {
                    // The totals are stored on the header as separate columns. The database does
                    // not compute them from FiscalProduto or FiscalPagamento, so the application
                    // has to keep them consistent.
                    table.PrimaryKey("PK_Fiscal", x => x.Id);
                    // Deleting an Empresa deletes its fiscal documents, and the cascades on the
                    // child tables then remove their events, payments, items and references too.
                    table.ForeignKey(
                        name: "FK_Fiscal_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a nature deletes every document that uses it. Removing a nature
                    // that is in use therefore wipes documents instead of failing.
                    table.ForeignKey(
                        name: "FK_Fiscal_FiscalNatureza_FiscalNaturezaId",
                        column: x => x.FiscalNaturezaId,
                        principalTable: "FiscalNatureza",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Lancamento row deletes its fiscal documents and, by cascade,
                    // their children.
                    table.ForeignKey(
                        name: "FK_Fiscal_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Pessoa deletes every document issued for that person, along with
                    // all the dependent rows.
                    table.ForeignKey(
                        name: "FK_Fiscal_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Events belong to both a document and a Lancamento row, so both must exist first.
            // ConteudoXml may be null and is capped at 20000 characters. Nothing here makes
            // FiscalId, CodigoEvento and Sequencial unique together.
            migrationBuilder.CreateTable(
                name: "FiscalEvento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    CodigoEvento = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: false),
                    ConteudoXml = table.Column<string>(type: "character varying(20000)", maxLength: 20000, nullable: true),
                    Data = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Sequencial = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalEvento", x => x.Id);
                    // Deleting a document deletes its events.
                    table.ForeignKey(
                        name: "FK_FiscalEvento_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Together with the key above, this gives two cascade paths from a Lancamento
                    // row: one direct and one through Fiscal. PostgreSQL accepts this. Whichever
                    // path runs first removes the event, and the other finds nothing left to
                    // delete.
                    table.ForeignKey(
                        name: "FK_FiscalEvento_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Payment lines belong to a document. Sequencia is a byte stored as smallint, so the
            // application side can only number payments from 0 to 255. Recebido and Valor are
            // separate unbounded numerics.
            migrationBuilder.CreateTable(
                name: "FiscalPagamento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    FormaPagamento = table.Column<int>(type: "integer", nullable: false),
                    Recebido = table.Column<decimal>(type: "numeric", nullable: false),
                    Sequencia = table.Column<byte>(type: "smallint", nullable: false),
                    Valor = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalPagamento", x => x.Id);
                    // Deleting a document deletes its payment lines, and the key on
                    // FiscalPagamentoCartao carries that on to their card details.
                    table.ForeignKey(
                        name: "FK_FiscalPagamento_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table links a document to a Venda through its own Id. Nothing makes the
            // FiscalId and VendaId pair unique, so the same link can be stored twice.
            // Fiscal.DocumentoFiscalPedidoId points back into this table, which forms a cycle
            // between the two tables.
            migrationBuilder.CreateTable(
                name: "FiscalPedido",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalPedido", x => x.Id);
                    // Deleting a document deletes its FiscalPedido rows.
                    table.ForeignKey(
                        name: "FK_FiscalPedido_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Venda deletes its FiscalPedido rows. If another Fiscal still
                    // points at one of them through DocumentoFiscalPedidoId, the delete is stopped
                    // by the foreign key added at the end of Up.
                    table.ForeignKey(
                        name: "FK_FiscalPedido_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row is one line item on a document and is tied to a Produto. Ncm, Cfop,
            // CstIcms, CstPisCofins and Cest are required and checked only for maximum length, at
            // 8, 4, 3, 2 and 7 characters. CstIcms is kept per item here, while the same-named
            // column is dropped from ProdutosEstoques above. Sequencia is an int, so line
            // numbering is not limited the way payment numbering is.
            migrationBuilder.CreateTable(
                name: "FiscalProduto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    AliquotaCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaFCP = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaII = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIcmsAproveitado = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIcmsIss = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaIpi = table.Column<string>(type: "text", nullable: false),
                    AliquotaPis = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseCalculoIpi = table.Column<string>(type: "text", nullable: false),
                    BaseII = table.Column<decimal>(type: "numeric", nullable: false),
                    BaseIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    BasePisCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    Cest = table.Column<string>(type: "character varying(7)", maxLength: 7, nullable: false),
                    Cfop = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    CodigoBarra = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true),
                    CreditoIcmsAproveitado = table.Column<decimal>(type: "numeric", nullable: false),
                    CstIcms = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false),
                    CstPisCofins = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    DataFabricacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    DataValidade = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Desconto = table.Column<decimal>(type: "numeric", nullable: false),
                    Descricao = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    Frete = table.Column<decimal>(type: "numeric", nullable: false),
                    IvaSt = table.Column<decimal>(type: "numeric", nullable: false),
                    Lote = table.Column<string>(type: "character varying(60)", maxLength: 60, nullable: true),
                    Ncm = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: false),
                    OrigemMercadoria = table.Column<int>(type: "integer", nullable: false),
                    Outros = table.Column<decimal>(type: "numeric", nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    Sequencia = table.Column<int>(type: "integer", nullable: false),
                    TotalBruto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalFCP = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalII = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcmsIss = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIcmsSt = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalIpi = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalPis = table.Column<decimal>(type: "numeric", nullable: false),
                    TributosEstadual = table.Column<decimal>(type: "numeric", nullable: false),
                    TributosFederal = table.Column<decimal>(type: "numeric", nullable: false),
                    TributosMunicipal = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalProduto", x => x.Id);
                    // Deleting a document deletes its line items.
                    table.ForeignKey(
                        name: "FK_FiscalProduto_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a Produto deletes every line item that refers to it, on any
                    // document. The header totals in Fiscal are separate columns and are not
                    // recalculated by this cascade.
                    table.ForeignKey(
                        name: "FK_FiscalProduto_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row holds one referenced receipt, given by its Coo and NumeroEcf integers. A
            // document can have any number of these, since only Id is unique.
            migrationBuilder.CreateTable(
                name: "FiscalReferenciaCupom",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    Coo = table.Column<int>(type: "integer", nullable: false),
                    NumeroEcf = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalReferenciaCupom", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FiscalReferenciaCupom_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ChaveAcesso is required and capped at 44 characters, the length of an NF-e access
            // key. The database checks only the length, not the format.
            migrationBuilder.CreateTable(
                name: "FiscalReferenciaNFe",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FiscalId = table.Column<Guid>(type: "uuid", nullable: false),
                    ChaveAcesso = table.Column<string>(type: "character varying(44)", maxLength: 44, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalReferenciaNFe", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FiscalReferenciaNFe_Fiscal_FiscalId",
                        column: x => x.FiscalId,
                        principalTable: "Fiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created last among the tables, because it depends on FiscalPagamento, which was
            // created above, and on Adquirente, which must already exist.
            migrationBuilder.CreateTable(
                name: "FiscalPagamentoCartao",
                columns: table => new
                {
                    FiscalPagamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    AdquirenteId = table.Column<Guid>(type: "uuid", nullable: false),
                    NSU = table.Column<string>(type: "text", nullable: true),
                    NumeroAutorizacao = table.Column<string>(type: "text", nullable: true),
                    TipoIntegracao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is also the foreign key to FiscalPagamento. That means a
                    // payment has at most one card row, and the card row cannot exist without its
                    // payment.
                    table.PrimaryKey("PK_FiscalPagamentoCartao", x => x.FiscalPagamentoId);
                    // Deleting an Adquirente deletes every card record that names it, while the
                    // payment lines themselves stay.
                    table.ForeignKey(
                        name: "FK_FiscalPagamentoCartao_Adquirente_AdquirenteId",
                        column: x => x.AdquirenteId,
                        principalTable: "Adquirente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a payment line deletes its card details.
                    table.ForeignKey(
                        name: "FK_FiscalPagamentoCartao_FiscalPagamento_FiscalPagamentoId",
                        column: x => x.FiscalPagamentoId,
                        principalTable: "FiscalPagamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns on its own, so each key column here
            // gets an index. This speeds up joins and the lookups that cascades perform. This
            // index on the nullable column is built before the foreign key that uses it is added
            // at the end.
            migrationBuilder.CreateIndex(
                name: "IX_Fiscal_DocumentoFiscalPedidoId",
                table: "Fiscal",
                column: "DocumentoFiscalPedidoId");

            // None of the indexes in this method is unique, so they only speed up lookups and
            // never reject duplicates.
            migrationBuilder.CreateIndex(
                name: "IX_Fiscal_EmpresaId",
                table: "Fiscal",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Fiscal_FiscalNaturezaId",
                table: "Fiscal",
                column: "FiscalNaturezaId");

            migrationBuilder.CreateIndex(
                name: "IX_Fiscal_LancamentoId",
                table: "Fiscal",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_Fiscal_PessoaId",
                table: "Fiscal",
                column: "PessoaId");

            // The event table has two foreign key columns, so it gets an index on each. A cascade
            // from either Fiscal or Lancamento can then find the event rows without a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_FiscalEvento_FiscalId",
                table: "FiscalEvento",
                column: "FiscalId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalEvento_LancamentoId",
                table: "FiscalEvento",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalInutilizacao_LancamentoId",
                table: "FiscalInutilizacao",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalNatureza_MovimentacaoEstoqueGrupoId",
                table: "FiscalNatureza",
                column: "MovimentacaoEstoqueGrupoId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalPagamento_FiscalId",
                table: "FiscalPagamento",
                column: "FiscalId");

            // Only AdquirenteId needs an index on the card table. FiscalPagamentoId is the primary
            // key and is already indexed through it.
            migrationBuilder.CreateIndex(
                name: "IX_FiscalPagamentoCartao_AdquirenteId",
                table: "FiscalPagamentoCartao",
                column: "AdquirenteId");

            // The FiscalPedido indexes also serve the cascade from Venda and the check made by the
            // cyclic foreign key added below.
            migrationBuilder.CreateIndex(
                name: "IX_FiscalPedido_FiscalId",
                table: "FiscalPedido",
                column: "FiscalId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalPedido_VendaId",
                table: "FiscalPedido",
                column: "VendaId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalProduto_FiscalId",
                table: "FiscalProduto",
                column: "FiscalId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalProduto_ProdutoId",
                table: "FiscalProduto",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalReferenciaCupom_FiscalId",
                table: "FiscalReferenciaCupom",
                column: "FiscalId");

            migrationBuilder.CreateIndex(
                name: "IX_FiscalReferenciaNFe_FiscalId",
                table: "FiscalReferenciaNFe",
                column: "FiscalId");

            migrationBuilder.CreateIndex(
                name: "IX_MovimentacaoEstoque_LancamentoId",
                table: "MovimentacaoEstoque",
                column: "LancamentoId");

            // The index is on MovimentacaoGrupoId, matching the column name used when
            // MovimentacaoEstoque was created.
            migrationBuilder.CreateIndex(
                name: "IX_MovimentacaoEstoque_MovimentacaoGrupoId",
                table: "MovimentacaoEstoque",
                column: "MovimentacaoGrupoId");

            // The last index covers the tank readings, which makes both the per-tank lookup and
            // the cascade from CombustivelTanque faster.
            migrationBuilder.CreateIndex(
                name: "IX_TanqueLeituraDiaria_TanqueId",
                table: "TanqueLeituraDiaria",
                column: "TanqueId");

            // The key can only be added now, because Fiscal and FiscalPedido reference each other
            // and neither could declare the key to the other before both existed. No onDelete is
            // given, so EF Core uses NoAction. A FiscalPedido row still named by some
            // Fiscal.DocumentoFiscalPedidoId cannot be deleted unless that value is set to null or
            // the referencing row goes in the same statement. A null value means the document has
            // no such link.
            migrationBuilder.AddForeignKey(
                name: "FK_Fiscal_FiscalPedido_DocumentoFiscalPedidoId",
                table: "Fiscal",
                column: "DocumentoFiscalPedidoId",
                principalTable: "FiscalPedido",
                principalColumn: "Id");
        }
    }
}
