using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ControleClinicaAgenda : Migration
    {
        /// <summary>
        /// Undoes this migration's schema change, so every row in these tables and in the
        /// Empresa.Clinica column is lost on revert.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Keep the drop order. Any table referenced by a foreign key has to be dropped after
            // the tables that reference it.
            migrationBuilder.DropTable(
                name: "AtendimentoAnexo");

            migrationBuilder.DropTable(
                name: "Compromisso");

            migrationBuilder.DropTable(
                name: "Atendimento");

            migrationBuilder.DropTable(
                name: "CompromissoTipo");

            migrationBuilder.DropTable(
                name: "Paciente");

            migrationBuilder.DropTable(
                name: "PacienteTipo");

            migrationBuilder.DropTable(
                name: "Raca");

            migrationBuilder.DropColumn(
                name: "Clinica",
                table: "Empresa");
        }
    }
}
