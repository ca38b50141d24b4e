/*
 * Schema migration whose Up adds four tables that hang off Cliente and narrows two text columns of
 * VendaVeiculo. Tables are created first with their keys and foreign keys. Indexes are then added
 * on foreign key columns that do not lead a primary key, and the column changes come last. Cliente
 * and Produto must already exist, since every new foreign key points at one of them. Each foreign
 * key cascades on delete, so rows here disappear with their client or product.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200315165715_AdicionaAutorizadosVeiculosMotoristas_Conveniados")]
    public partial class AdicionaAutorizadosVeiculosMotoristas_Conveniados : Migration
    {
        /// <summary>
        /// Creates the agreement link between clients, the drivers and vehicles a client authorizes,
        /// and the client's special prices per product; the sale's plate and inventory get their
        /// sizes. The composite key of ClienteConveniado lets a client hold many agreements but
        /// never the same pair twice; the pair (A, B) and the pair (B, A) are separate rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The table has no surrogate Id: its two columns together are the key, and both point
            // back at Cliente, so it relates clients to other clients.
            migrationBuilder.CreateTable(
                name: "ClienteConveniado",
                columns: table => new
                {
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    ConveniadoClienteId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClienteConveniado", x => new { x.ClienteId, x.ConveniadoClienteId });
                    table.ForeignKey(
                        name: "FK_ClienteConveniado_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Because both foreign keys cascade, deleting a client removes the rows where
                    // it appears on either side, not only the agreements it holds.
                    table.ForeignKey(
                        name: "FK_ClienteConveniado_Cliente_ConveniadoClienteId",
                        column: x => x.ConveniadoClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each driver row gets its own Guid Id rather than a key on (ClienteId, Motorista), so
            // nothing here stops one name being stored twice for the same client. Motorista is
            // required and capped at 100 characters.
            migrationBuilder.CreateTable(
                name: "ClienteMotoristaAutorizado",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    Motorista = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClienteMotoristaAutorizado", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ClienteMotoristaAutorizado_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Placa is required and limited to 8 characters, the same size the sale's Placa gets
            // below, while the vehicle description may be null.
            migrationBuilder.CreateTable(
                name: "ClienteVeiculoAutorizado",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    Placa = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: false),
                    Veiculo = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClienteVeiculoAutorizado", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ClienteVeiculoAutorizado_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The price columns map to numeric with no precision or scale, so PostgreSQL keeps
            // each decimal as given instead of rounding to fixed places. Both prices are required.
            migrationBuilder.CreateTable(
                name: "ClienteProdutoPrecoEspecial",
                columns: table => new
                {
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PrecoVista = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoPrazo = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // The key allows one special price row per client and product, so a second
                    // price for the same pair has to update the existing row rather than insert a
                    // new one.
                    table.PrimaryKey("PK_ClienteProdutoPrecoEspecial", x => new { x.ClienteId, x.ProdutoId });
                    table.ForeignKey(
                        name: "FK_ClienteProdutoPrecoEspecial_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a product also drops every client's special price for it.
                    table.ForeignKey(
                        name: "FK_ClienteProdutoPrecoEspecial_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The primary key's index starts with ClienteId, so lookups and cascades by
            // ConveniadoClienteId need this separate index. ProdutoId gets its own index further
            // down for the same reason.
            migrationBuilder.CreateIndex(
                name: "IX_ClienteConveniado_ConveniadoClienteId",
                table: "ClienteConveniado",
                column: "ConveniadoClienteId");

            // ClienteId is not in this table's primary key, so the driver and vehicle tables each
            // get an index on it for per-client lookups and cascade deletes.
            migrationBuilder.CreateIndex(
                name: "IX_ClienteMotoristaAutorizado_ClienteId",
                table: "ClienteMotoristaAutorizado",
                column: "ClienteId");

            migrationBuilder.CreateIndex(
                name: "IX_ClienteVeiculoAutorizado_ClienteId",
                table: "ClienteVeiculoAutorizado",
                column: "ClienteId");

            migrationBuilder.CreateIndex(
                name: "IX_ClienteProdutoPrecoEspecial_ProdutoId",
                table: "ClienteProdutoPrecoEspecial",
                column: "ProdutoId");

            // Only the type changes, from text to varchar(8), and the column stays nullable.
            // Existing plates longer than 8 characters would make PostgreSQL reject the
            // conversion, so stored data must fit before this runs.
            migrationBuilder.AlterColumn<string>(
                name: "Placa",
                table: "VendaVeiculo",
                type: "character varying(8)",
                maxLength: 8,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // Inventario gets the same change with a limit of 40 characters, so every stored value
            // must already be 40 characters or fewer.
            migrationBuilder.AlterColumn<string>(
                name: "Inventario",
                table: "VendaVeiculo",
                type: "character varying(40)",
                maxLength: 40,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);
        }
    }
}
