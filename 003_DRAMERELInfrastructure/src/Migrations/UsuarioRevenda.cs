/*
 * Seeds one system login of the Revenda user type when the migration is applied, as a person, an
 * employee and a user row that share one newly generated Guid as key. The password is encrypted
 * with a random key, and that key is stored in the same user row next to the ciphertext.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Domain.Core.Criptografia;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20231004024045_UsuarioRevenda")]
    public partial class UsuarioRevenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The same Guid is the Id of all three rows and their link, so Funcionario.PessoaId
            // and Usuario.FuncionarioId point at the rows inserted before them.
            var idFuncionario = Guid.NewGuid();
            // A fresh key is made on each run of Up, so it has to be kept with the password to
            // decrypt it.
            var chaveCriptografica = Cryptografia.ChaveCriptografiaRandomica();
            var senhaCriptografada = Cryptografia.EncryptStringAES("SENHA_PADRAO", chaveCriptografica);
            migrationBuilder.InsertData(
                    "Pessoa",
                    new string[] { "Id", "Nome", "Apelido", "CidadeId" },
                    new string[] { "uuid", "character varying(100)", "character varying(100)", "uuid" },
                    new object[] { idFuncionario, "SISTEMA", "SISTEMA", new Guid("6cb31926-02d0-4651-9ad0-f28982968563") }
                );
            // The rows are added person, then employee, then user, the order in which each one
            // refers to the one before.
            migrationBuilder.InsertData(
                "Funcionario",
                new string[] { "Id", "PessoaId", "DataAdmissao", "Salario" },
                new string[] { "uuid", "uuid", "timestamp without time zone", "numeric" },
                new object[] { idFuncionario, idFuncionario, DateTime.Today, 0 }
            );
            migrationBuilder.InsertData(
                "Usuario",
                new string[] { "Id", "FuncionarioId", "Login", "Senha", "ChaveCriptografia", "TipoUsuario" },
                new string[] { "uuid", "uuid", "character varying(100)", "character varying(1024)", "character varying(1024)", "integer" },
                new object[] { idFuncionario, idFuncionario, "REVENDA", senhaCriptografada, chaveCriptografica, (int)TipoUsuarioENUM.Revenda }
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
