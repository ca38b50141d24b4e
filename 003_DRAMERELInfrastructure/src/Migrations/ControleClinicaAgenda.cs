/*
 * This EF Core migration adds a boolean clinic flag to Empresa and creates the tables for patients
 * (with two lookup tables), appointments (with a type table), and attendances with file
 * attachments. It then seeds one appointment type and two Funcao entries. Up creates each table
 * before any table whose foreign keys point to it, and Down drops them in reverse dependency
 * order. The seeded values are read from domain factories when the migration runs, not written as
 * literals here.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ControleClinicaAgenda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so defaultValue false gives every existing Empresa row a
            // value; without a default, adding the column to a populated table would fail.
            migrationBuilder.AddColumn<bool>(
                name: "Clinica",
                table: "Empresa",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Raca and PacienteTipo are created first because Paciente, created next, has foreign
            // keys to both.
            migrationBuilder.CreateTable(
                name: "Raca",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeRaca = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Raca", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "PacienteTipo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeTipo = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PacienteTipo", x => x.Id);
                });

            // Only DataNascimento and Observacao may be null, so a patient always needs a name and
            // both lookup ids.
            migrationBuilder.CreateTable(
                name: "Paciente",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Nome = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                    DataNascimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    PacienteTipoId = table.Column<Guid>(type: "uuid", nullable: false),
                    RacaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Observacao = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Paciente", x => x.Id);
                    // With cascade delete, deleting a PacienteTipo row deletes every patient of
                    // that type, and through the Atendimento and AtendimentoAnexo cascades, their
                    // attendances and attachments too.
                    table.ForeignKey(
                        name: "FK_Paciente_PacienteTipo_PacienteTipoId",
                        column: x => x.PacienteTipoId,
                        principalTable: "PacienteTipo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Same cascade as above: deleting a Raca row removes its patients and
                    // everything below them.
                    table.ForeignKey(
                        name: "FK_Paciente_Raca_RacaId",
                        column: x => x.RacaId,
                        principalTable: "Raca",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Types are flagged with Eliminado rather than deleted outright in this schema, and
            // Cor is stored as a plain integer.
            migrationBuilder.CreateTable(
                name: "CompromissoTipo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeTipo = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                    Cor = table.Column<int>(type: "integer", nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompromissoTipo", x => x.Id);
                });

            // DataInicio and DataFim are both required timestamps without time zone; no check here
            // ties one to the other, so any ordering rule must be enforced by the application.
            migrationBuilder.CreateTable(
                name: "Compromisso",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Assunto = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                    Descricao = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true),
                    Endereco = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true),
                    DataInicio = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataFim = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CompromissoTipoId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Compromisso", x => x.Id);
                    // Deleting an appointment type deletes every appointment of that type,
                    // including appointments that use the seeded default type.
                    table.ForeignKey(
                        name: "FK_Compromisso_CompromissoTipo_CompromissoTipoId",
                        column: x => x.CompromissoTipoId,
                        principalTable: "CompromissoTipo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Cliente and Lancamento are not created by this migration, so those tables must
            // already exist when Up runs, or these foreign keys fail. Atendimento comes after
            // Paciente for the same reason.
            migrationBuilder.CreateTable(
                name: "Atendimento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    PacienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Prontuario = table.Column<string>(type: "text", nullable: true),
                    TemAnexo = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Atendimento", x => x.Id);
                    // Every foreign key on Atendimento cascades, so removing the referenced
                    // Cliente, Lancamento or Paciente row deletes the attendance and, through the
                    // next table, its attachments.
                    table.ForeignKey(
                        name: "FK_Atendimento_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Atendimento_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Atendimento_Paciente_PacienteId",
                        column: x => x.PacienteId,
                        principalTable: "Paciente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Attachment contents are stored inline as bytea in Buffer, one row per file, so a
            // large file makes the row large. The table is created after Atendimento because of
            // its foreign key.
            migrationBuilder.CreateTable(
                name: "AtendimentoAnexo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    AtendimentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Buffer = table.Column<byte[]>(type: "bytea", nullable: false),
                    NomeArquivo = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AtendimentoAnexo", x => x.Id);
                    // Deleting an attendance removes all of its attachment rows.
                    table.ForeignKey(
                        name: "FK_AtendimentoAnexo_Atendimento_AtendimentoId",
                        column: x => x.AtendimentoId,
                        principalTable: "Atendimento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One non-unique index is created per foreign key column, so that lookups and cascade
            // deletes on the referenced key do not need a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_Paciente_PacienteTipoId",
                table: "Paciente",
                column: "PacienteTipoId");

            migrationBuilder.CreateIndex(
                name: "IX_Paciente_RacaId",
                table: "Paciente",
                column: "RacaId");

            migrationBuilder.CreateIndex(
                name: "IX_Compromisso_CompromissoTipoId",
                table: "Compromisso",
                column: "CompromissoTipoId");

            migrationBuilder.CreateIndex(
                name: "IX_Atendimento_ClienteId",
                table: "Atendimento",
                column: "ClienteId");

            migrationBuilder.CreateIndex(
                name: "IX_Atendimento_LancamentoId",
                table: "Atendimento",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_Atendimento_PacienteId",
                table: "Atendimento",
                column: "PacienteId");

            migrationBuilder.CreateIndex(
                name: "IX_AtendimentoAnexo_AtendimentoId",
                table: "AtendimentoAnexo",
                column: "AtendimentoId");

            // The default appointment type comes from the domain factory, with its fixed Id.
            CompromissoTipo compromissoTipo = CompromissoTipo.Factory.Padrao;
            // The row is inserted only after the CompromissoTipo table exists. columnTypes is
            // given explicitly so that the values are written with the same store types as the
            // columns. Eliminado is a literal false rather than a value read from the factory
            // object.
            migrationBuilder.InsertData(
                table: "CompromissoTipo",
                columns: new[] { "Id", "NomeTipo", "Cor", "Eliminado" },
                columnTypes: new[] { "uuid", "character varying(200)", "integer", "boolean" },
                values: new object[] { compromissoTipo.Id, compromissoTipo.NomeTipo, compromissoTipo.Cor, false });

            // Each call passes one Funcao factory value to the shared helper; the builder is
            // passed by ref, so the helper adds its operations to this same migration.
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.MovimentacaoAgenda);
            DefinicaoAcessoMigration.InserirFuncao(ref migrationBuilder, Funcao.Factory.MovimentacaoClinica);
        }

        /// <summary>
        /// Tables are dropped dependents-first: AtendimentoAnexo before Atendimento, Compromisso
        /// before CompromissoTipo, Atendimento before Paciente, and Paciente before its two
        /// lookups. Dropping in any other order would violate a foreign key. Dropping
        /// CompromissoTipo also removes the seeded default type.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AtendimentoAnexo");

            migrationBuilder.DropTable(
                name: "Compromisso");

            // Atendimento can go only after AtendimentoAnexo is gone, and it must go before
            // Paciente, which it references.
            migrationBuilder.DropTable(
                name: "Atendimento");

            migrationBuilder.DropTable(
                name: "CompromissoTipo");

            // Paciente is dropped before PacienteTipo and Raca because its foreign keys point to
            // both.
            migrationBuilder.DropTable(
                name: "Paciente");

            migrationBuilder.DropTable(
                name: "PacienteTipo");

            migrationBuilder.DropTable(
                name: "Raca");

            // The column is dropped last, after all the tables are gone, and the flag values
            // stored in it are lost.
            migrationBuilder.DropColumn(
                name: "Clinica",
                table: "Empresa");
        }
    }
}
