using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20220621173928_EnderecoEntregaDefinicaoAcessoRelatorioVendas")]
    public partial class EnderecoEntregaDefinicaoAcessoRelatorioVendas : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing customers get 0 here, so every row already present starts with the same
            // default address value until it is set.
            migrationBuilder.AddColumn<int>(
                name: "EnderecoEntregaDefault",
                table: "Cliente",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Every existing delivery address starts as not default. Nothing in the schema stops a
            // customer from later having several rows marked true, or none.
            migrationBuilder.AddColumn<bool>(
                name: "IsEnderecoEntregaDefault",
                table: "ClienteEnderecoEntrega",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Gravidade is stored as text of up to 255 characters, so the database does not
            // restrict severity to a fixed set of values.
            migrationBuilder.CreateTable(
                name: "AcessoDefinicao",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    IdentificadorUnico = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    Nome = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    Gravidade = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    DataInclusao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "(now() at time zone 'utc')"),
                    DataAtualizacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UsuarioInclusao = table.Column<string>(type: "character varying(75)", maxLength: 75, nullable: false),
                    UsuarioAtualizacao = table.Column<string>(type: "character varying(75)", maxLength: 75, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AcessoDefinicao", x => x.Id);
                })
                .Annotation("Relational:Collation", "en_US.utf8");

            migrationBuilder.CreateTable(
                name: "AcessoPerfil",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    IdPerfil = table.Column<int>(type: "integer", nullable: false),
                    Nome = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    DataInclusao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "(now() at time zone 'utc')"),
                    DataAtualizacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UsuarioInclusao = table.Column<string>(type: "character varying(75)", maxLength: 75, nullable: false),
                    UsuarioAtualizacao = table.Column<string>(type: "character varying(75)", maxLength: 75, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AcessoPerfil", x => x.Id);
                })
                .Annotation("Relational:Collation", "en_US.utf8");

            migrationBuilder.CreateTable(
                name: "AcessoPerfilAcessoDefinicao",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    IdAcessoDefinicao = table.Column<int>(type: "integer", nullable: false),
                    IdAcessoPerfil = table.Column<int>(type: "integer", nullable: false),
                    IdAcesso = table.Column<int>(type: "integer", nullable: false),
                    DataInclusao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "(now() at time zone 'utc')"),
                    DataAtualizacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UsuarioInclusao = table.Column<string>(type: "character varying(75)", maxLength: 75, nullable: false),
                    UsuarioAtualizacao = table.Column<string>(type: "character varying(75)", maxLength: 75, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AcessoPerfilAcessoDefinicao", x => x.Id);
                })
                .Annotation("Relational:Collation", "en_US.utf8");

            // IdentificadorUnico and Nome must each be unique across all definitions. An insert
            // that repeats either one fails even when the other column differs.
            migrationBuilder.CreateIndex(
                name: "IX_AcessoDefinicao_IdentificadorUnico",
                table: "AcessoDefinicao",
                column: "IdentificadorUnico",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AcessoDefinicao_Nome",
                table: "AcessoDefinicao",
                column: "Nome",
                unique: true);

            // Only one AcessoPerfil row may carry a given IdPerfil, and names must also be
            // distinct, so a second profile for the same IdPerfil is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_AcessoPerfil_IdPerfil",
                table: "AcessoPerfil",
                column: "IdPerfil",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AcessoPerfil_Nome",
                table: "AcessoPerfil",
                column: "Nome",
                unique: true);

            // IdAcesso, IdAcessoDefinicao and IdAcessoPerfil get plain indexes with no foreign
            // keys, so the database never checks that a link row points at an existing definition
            // or profile, and duplicate pairs are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_AcessoPerfilAcessoDefinicao_IdAcesso",
                table: "AcessoPerfilAcessoDefinicao",
                column: "IdAcesso");

            migrationBuilder.CreateIndex(
                name: "IX_AcessoPerfilAcessoDefinicao_IdAcessoDefinicao",
                table: "AcessoPerfilAcessoDefinicao",
                column: "IdAcessoDefinicao");

            migrationBuilder.CreateIndex(
                name: "IX_AcessoPerfilAcessoDefinicao_IdAcessoPerfil",
                table: "AcessoPerfilAcessoDefinicao",
                column: "IdAcessoPerfil");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the two default-address columns loses every customer's default choice, and
            // running Up again restores only the zero and false defaults.
            migrationBuilder.DropColumn(
                name: "EnderecoEntregaDefault",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "IsEnderecoEntregaDefault",
                table: "ClienteEnderecoEntrega");

            // Dropping these tables is the only step here that discards whole tables of data.
            // Since no foreign keys join them, any drop order succeeds.
            migrationBuilder.DropTable(
                name: "AcessoDefinicao");

            migrationBuilder.DropTable(
                name: "AcessoPerfil");

            migrationBuilder.DropTable(
                name: "AcessoPerfilAcessoDefinicao");
        }
    }
}
