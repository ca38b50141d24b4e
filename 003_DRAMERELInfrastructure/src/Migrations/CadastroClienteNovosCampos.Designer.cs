using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CadastroClienteNovosCampos : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ClienteAutorizado");

            migrationBuilder.DropTable(
                name: "ReferenciaComercial");

            migrationBuilder.DropColumn(
                name: "AvisoCobranca",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "AvisoVenda",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaBairro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaCep",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaCidade",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaComplemento",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaLogradouro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaNumero",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "CobrancaUF",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeCpf",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeDataNascimento",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeNome",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeRg",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalho",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoBairro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoCargo",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoCep",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoCidade",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoComplemento",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoDataAdmissao",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoLogradouro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoNumero",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoSalario",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoTelefone",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "ConjugeTrabalhoUF",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "EstadoCivil",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoBairro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoCep",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoCidade",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoComplemento",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoLogradouro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoMae",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoNumero",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoPai",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoTelefone",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "FiliacaoUF",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "Trabalho",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoBairro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoCargo",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoCep",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoCidade",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoComplemento",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoDataAdmissao",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoLogradouro",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoNumero",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoSalario",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoTelefone",
                table: "Cliente");

            migrationBuilder.DropColumn(
                name: "TrabalhoUF",
                table: "Cliente");
        }
    }
}
