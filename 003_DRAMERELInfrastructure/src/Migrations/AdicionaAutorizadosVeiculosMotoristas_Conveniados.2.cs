/*
 * Entity Framework Core schema and seed-data migration. Up adds a required Autorizado flag to the
 * Motoristas and Veiculos tables, rewrites the code and name of two Forms rows and the Artigo text
 * of Ofensas rows 5 through 12, then seeds four ModeloRelatorios rows tied to forms 1 and 5. Down
 * undoes those steps in roughly reverse order and puts back the earlier Forms and Ofensas text.
 * The DbContext and Migration attributes bind it to DRAMERELContext and give the id by which the
 * tooling orders the migration and records it as applied.
 */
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
        /// Runs when the database is migrated forward. Each call only queues an operation, and the
        /// whole list is turned into SQL in the order written here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new column is non-nullable, so rows already in Motoristas need a value; the
            // default makes every existing driver start as false until updated.
            migrationBuilder.AddColumn<bool>(
                name: "Autorizado",
                table: "Motoristas",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Vehicles get the same rule: existing rows in Veiculos are filled with false.
            migrationBuilder.AddColumn<bool>(
                name: "Autorizado",
                table: "Veiculos",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Seed rows are matched by primary key, so the update only affects a row whose FormId
            // is 1. The new FormCode drops the earlier prefix, so 'FRM 008' becomes '008'.
            migrationBuilder.UpdateData(
                table: "Forms",
                keyColumn: "FormId",
                keyValue: 1,
                columns: new[] { "FormCode", "FormName" },
                values: new object[] { "008", "008 MOTORISTAS CONVENIADOS" });

            // FormId 5 follows the same pattern, with 'FRM 010' becoming '010'.
            migrationBuilder.UpdateData(
                table: "Forms",
                keyColumn: "FormId",
                keyValue: 5,
                columns: new[] { "FormCode", "FormName" },
                values: new object[] { "010", "010 VEÍCULOS CONVENIADOS" });

            // Offences 5 through 12 each change only the closing word of Artigo, from
            // 'Reincidencia' to 'Reincidente'; the numbers 137 to 144 stay the same.
            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 5,
                column: "Artigo",
                value: "Padrao Inmetro 137 - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 6,
                column: "Artigo",
                value: "Padrao Inmetro 138 - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 7,
                column: "Artigo",
                value: "Padrao Inmetro 139 - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 8,
                column: "Artigo",
                value: "Padrao Inmetro 140 - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 9,
                column: "Artigo",
                value: "Padrao Inmetro 141 - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 10,
                column: "Artigo",
                value: "Padrao Inmetro 142 - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 11,
                column: "Artigo",
                value: "Padrao Inmetro 143 - Condutor Proibido - Reincidente");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 12,
                column: "Artigo",
                value: "Padrao Inmetro 144 - Veiculo Proibido - Reincidente");

            // These inserts run after the Forms updates. Rows 21 and 22 point to FormId 1 and rows
            // 23 and 24 to FormId 5, giving each form one Autorizado and one Proibido model with
            // explicitly given ids.
            migrationBuilder.InsertData(
                table: "ModeloRelatorios",
                columns: new[] { "ModeloRelatorioId", "FormId", "Modelo", "NomeModelo", "RegulamentoModelo" },
                values: new object[,]
                {
                    { 21, 1, "MC_Aut", "Autorizado", "Portaria 03/2019 Art. 5 IV" },
                    { 22, 1, "MC_Proi", "Proibido", "Portaria 03/2019 Art. 5 IV\r\n" },
                    { 23, 5, "VC_Aut", "Autorizado", "Portaria 03/2019 Art. 5 VIII" },
                    { 24, 5, "VC_Proi", "Proibido", "Portaria 03/2019 Art. 5 VIII" }
                });
        }

        /// <summary>
        /// Rolls the database back to its state before this migration. Data written into the new
        /// columns after Up is lost when they are dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The four seeded models are deleted by id before anything else, so the last step of
            // Up is undone first.
            migrationBuilder.DeleteData(
                table: "ModeloRelatorios",
                keyColumn: "ModeloRelatorioId",
                keyValue: 21);

            migrationBuilder.DeleteData(
                table: "ModeloRelatorios",
                keyColumn: "ModeloRelatorioId",
                keyValue: 22);

            migrationBuilder.DeleteData(
                table: "ModeloRelatorios",
                keyColumn: "ModeloRelatorioId",
                keyValue: 23);

            migrationBuilder.DeleteData(
                table: "ModeloRelatorios",
                keyColumn: "ModeloRelatorioId",
                keyValue: 24);

            // Dropping the column discards every stored Autorizado value; running Up again brings
            // it back as false for all rows.
            migrationBuilder.DropColumn(
                name: "Autorizado",
                table: "Motoristas");

            migrationBuilder.DropColumn(
                name: "Autorizado",
                table: "Veiculos");

            // Restores the earlier 'FRM'-prefixed code and the longer form name for FormId 1;
            // FormId 5 below gets the same treatment.
            migrationBuilder.UpdateData(
                table: "Forms",
                keyColumn: "FormId",
                keyValue: 1,
                columns: new[] { "FormCode", "FormName" },
                values: new object[] { "FRM 008", "008 Formulario de Motorista Conveniado" });

            migrationBuilder.UpdateData(
                table: "Forms",
                keyColumn: "FormId",
                keyValue: 5,
                columns: new[] { "FormCode", "FormName" },
                values: new object[] { "FRM 010", "010 Formulario de Veiculo Conveniado" });

            // Puts 'Reincidencia' back at the end of Artigo for offences 5 to 12, mirroring the Up
            // updates one to one.
            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 5,
                column: "Artigo",
                value: "Padrao Inmetro 137 - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 6,
                column: "Artigo",
                value: "Padrao Inmetro 138 - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 7,
                column: "Artigo",
                value: "Padrao Inmetro 139 - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 8,
                column: "Artigo",
                value: "Padrao Inmetro 140 - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 9,
                column: "Artigo",
                value: "Padrao Inmetro 141 - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 10,
                column: "Artigo",
                value: "Padrao Inmetro 142 - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 11,
                column: "Artigo",
                value: "Padrao Inmetro 143 - Condutor Proibido - Reincidencia");

            migrationBuilder.UpdateData(
                table: "Ofensas",
                keyColumn: "OfensaId",
                keyValue: 12,
                column: "Artigo",
                value: "Padrao Inmetro 144 - Veiculo Proibido - Reincidencia");
        }
    }
}
