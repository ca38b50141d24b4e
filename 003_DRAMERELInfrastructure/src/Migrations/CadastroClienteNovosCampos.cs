/*
 * Adds nullable columns in groups prefixed Cobranca, Conjuge, Filiacao and Trabalho to the
 * existing Cliente table, plus three non-nullable columns that start at zero. It then creates two
 * child tables keyed by uuid that each point back to Cliente. Up runs its steps in order: first
 * the column additions, then each CREATE TABLE with its primary and foreign keys, then an index on
 * each child's ClienteId, which can only be built once that table exists. The DbContext attribute
 * ties the migration to DRAMERELContext. EF Core records the Migration attribute's id in its
 * history table to decide whether Up still has to run.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20240111125044_CadastroClienteNovosCampos")]
    public partial class CadastroClienteNovosCampos : Migration
    {
        /// <summary>
        /// EF Core instantiates migrations through a parameterless constructor; Down lives in the
        /// other partial file.
        /// </summary>
        public CadastroClienteNovosCampos()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every string column here is nullable, so adding it to a Cliente table that already
            // holds rows needs no default: existing rows simply get NULL. The maxLength restates
            // the varchar limit, 300 in this case, and PostgreSQL rejects an insert or update
            // whose value is longer than that.
            migrationBuilder.AddColumn<string>(
                name: "AvisoCobranca",
                table: "Cliente",
                type: "character varying(300)",
                maxLength: 300,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "AvisoVenda",
                table: "Cliente",
                type: "character varying(300)",
                maxLength: 300,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CobrancaBairro",
                table: "Cliente",
                type: "character varying(100)",
                maxLength: 100,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CobrancaCep",
                table: "Cliente",
                type: "character varying(9)",
                maxLength: 9,
                nullable: true);

            // CobrancaCidade uses unbounded text while most of its Cobranca siblings use character
            // varying(n), so the database puts no length limit on it. Every column in the Filiacao
            // group below is text in the same way.
            migrationBuilder.AddColumn<string>(
                name: "CobrancaCidade",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CobrancaComplemento",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CobrancaLogradouro",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CobrancaNumero",
                table: "Cliente",
                type: "character varying(10)",
                maxLength: 10,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CobrancaUF",
                table: "Cliente",
                type: "character varying(2)",
                maxLength: 2,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeCpf",
                table: "Cliente",
                type: "character varying(14)",
                maxLength: 14,
                nullable: true);

            // With timestamp without time zone, PostgreSQL stores the date and time with no
            // offset. It keeps whatever clock value is written and applies no time-zone conversion
            // when reading it back. Being nullable, rows with no value stay NULL.
            migrationBuilder.AddColumn<DateTime>(
                name: "ConjugeDataNascimento",
                table: "Cliente",
                type: "timestamp without time zone",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeNome",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeRg",
                table: "Cliente",
                type: "character varying(15)",
                maxLength: 15,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalho",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoBairro",
                table: "Cliente",
                type: "character varying(100)",
                maxLength: 100,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoCargo",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoCep",
                table: "Cliente",
                type: "character varying(9)",
                maxLength: 9,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoCidade",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoComplemento",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "ConjugeTrabalhoDataAdmissao",
                table: "Cliente",
                type: "timestamp without time zone",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoLogradouro",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoNumero",
                table: "Cliente",
                type: "character varying(10)",
                maxLength: 10,
                nullable: true);

            // Unlike the string columns, this numeric column is non-nullable, so PostgreSQL needs
            // a value for every row already in Cliente. defaultValue 0m fills those rows with 0
            // when the column is added. It also stays as the column default for later inserts that
            // omit it. Plain numeric with no precision or scale keeps values at the precision they
            // are written with.
            migrationBuilder.AddColumn<decimal>(
                name: "ConjugeTrabalhoSalario",
                table: "Cliente",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoTelefone",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ConjugeTrabalhoUF",
                table: "Cliente",
                type: "character varying(2)",
                maxLength: 2,
                nullable: true);

            // Same non-nullable pattern with an integer. Every client that existed before this
            // migration ends up with EstadoCivil = 0, whatever 0 corresponds to in the model.
            migrationBuilder.AddColumn<int>(
                name: "EstadoCivil",
                table: "Cliente",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoBairro",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoCep",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoCidade",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoComplemento",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoLogradouro",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoMae",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoNumero",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoPai",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoTelefone",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "FiliacaoUF",
                table: "Cliente",
                type: "text",
                nullable: true);

            // The Trabalho group repeats the ConjugeTrabalho columns with the same types, with one
            // exception. TrabalhoLogradouro is character varying(150) here, while
            // ConjugeTrabalhoLogradouro is text, so only the first rejects values over 150
            // characters.
            migrationBuilder.AddColumn<string>(
                name: "Trabalho",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoBairro",
                table: "Cliente",
                type: "character varying(100)",
                maxLength: 100,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoCargo",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoCep",
                table: "Cliente",
                type: "character varying(9)",
                maxLength: 9,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoCidade",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoComplemento",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "TrabalhoDataAdmissao",
                table: "Cliente",
                type: "timestamp without time zone",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoLogradouro",
                table: "Cliente",
                type: "character varying(150)",
                maxLength: 150,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoNumero",
                table: "Cliente",
                type: "character varying(10)",
                maxLength: 10,
                nullable: true);

            // TrabalhoSalario follows the same rule as ConjugeTrabalhoSalario. Existing rows start
            // at 0 rather than NULL, and 0 is also what an insert gets when it does not set the
            // column.
            migrationBuilder.AddColumn<decimal>(
                name: "TrabalhoSalario",
                table: "Cliente",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoTelefone",
                table: "Cliente",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TrabalhoUF",
                table: "Cliente",
                type: "character varying(2)",
                maxLength: 2,
                nullable: true);

            // No default value SQL is given for Id, so the database generates nothing and each
            // insert must supply the uuid itself. NomeAutorizado is non-nullable, so a row cannot
            // be saved without a name, and PostgreSQL rejects names longer than 150 characters.
            migrationBuilder.CreateTable(
                name: "ClienteAutorizado",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeAutorizado = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    // The primary key covers only Id. Nothing makes the pair ClienteId and
                    // NomeAutorizado unique, so the same name can be stored more than once for one
                    // client.
                    table.PrimaryKey("PK_ClienteAutorizado", x => x.Id);
                    // Cascade means deleting a Cliente row also deletes all of its
                    // ClienteAutorizado rows. An insert or update whose ClienteId matches no
                    // Cliente.Id is rejected. The Cliente table must already exist at this point,
                    // since the constraint is created with the table.
                    table.ForeignKey(
                        name: "FK_ClienteAutorizado_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ReferenciaComercial has the same shape as ClienteAutorizado: a uuid Id, a required
            // ClienteId, a required name of at most 150 characters and the same cascade rule.
            // Deleting one client therefore removes its rows from both child tables.
            migrationBuilder.CreateTable(
                name: "ReferenciaComercial",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeReferencia = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ReferenciaComercial", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ReferenciaComercial_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign-key columns on its own. This index lets lookups of
            // a client's ClienteAutorizado rows use it instead of scanning the whole table,
            // including the search the cascade delete performs. It has to come after CreateTable
            // because the table must exist first.
            migrationBuilder.CreateIndex(
                name: "IX_ClienteAutorizado_ClienteId",
                table: "ClienteAutorizado",
                column: "ClienteId");

            // The same reasoning applies to ReferenciaComercial. The index is not unique, so one
            // client can have any number of rows in this table.
            migrationBuilder.CreateIndex(
                name: "IX_ReferenciaComercial_ClienteId",
                table: "ReferenciaComercial",
                column: "ClienteId");
        }
    }
}
