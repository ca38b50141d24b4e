/*
 * Seeds one consumer as a Pessoa row and a matching Cliente row, using the same Guid both as the
 * Cliente Id and as its PessoaId. Down deletes both rows by that Guid, in the reverse order of Up.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ClienteConsumidor : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.InsertData(
                "Pessoa",
                new[] { "Id", "Nome", "Apelido", "CidadeId" },
                new[] { "uuid", "character varying(100)", "character varying(100)", "uuid" },
                new object[] { Guid.Parse("15ad070d-6cb5-4861-bb69-a2ffaf83ff1d"), "CONSUMIDOR", "CONSUMIDOR", Guid.Parse("6cb31926-02d0-4651-9ad0-f28982968563") });

            // Inserted after the Pessoa because PessoaId holds that Pessoa's Id. Credit limit,
            // closing mode and closing day are all zero, and the client is not blocked.
            migrationBuilder.InsertData(
                "Cliente",
                new[] { "Id", "PessoaId", "LimiteCredito", "Bloqueado", "FormaFechamento", "DiaFechamento" },
                new[] { "uuid", "uuid", "numeric", "boolean", "integer", "smallint" },
                new object[] { Guid.Parse("15ad070d-6cb5-4861-bb69-a2ffaf83ff1d"), Guid.Parse("15ad070d-6cb5-4861-bb69-a2ffaf83ff1d"), 0, false, 0, 0 });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Cliente goes first so that no Cliente row is left holding the PessoaId of a deleted
            // Pessoa.
            migrationBuilder.DeleteData("Cliente", "Id", "uuid", Guid.Parse("15ad070d-6cb5-4861-bb69-a2ffaf83ff1d"));

            migrationBuilder.DeleteData("Pessoa", "Id", "uuid", Guid.Parse("15ad070d-6cb5-4861-bb69-a2ffaf83ff1d"));
        }
    }
}
