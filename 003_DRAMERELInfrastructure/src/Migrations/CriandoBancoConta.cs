/*
 * Builds the bank-account schema for EF Core and then seeds it. Up creates three tables in
 * parent-to-child order: a lookup of banks keyed by a byte, company bank accounts that point to
 * that lookup and to Empresa, and billing portfolios that point to an account. It then adds an
 * index on each foreign key column and finally fills the bank lookup from
 * ContaBancoTabela.Factory.Lista1. An Empresa table with an Id column must already exist when this
 * runs, because ContaBanco references it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DRAMEREL.Domain.Valores.Entities;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriandoBancoConta : Migration
    {
        /// <summary>
        /// The builder queues its operations and runs them in the order they are added, so each
        /// table here is created after any table it references.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is a byte with no value generation set here, so each bank row needs an explicit
            // key from 0 to 255, as the seed step at the end of Up supplies.
            migrationBuilder.CreateTable(
                    name: "ContaBancoTabela",
                    columns: table => new
                    {
                        Id = table.Column<byte>(nullable: false),
                        NomeBanco = table.Column<string>(maxLength: 150, nullable: false),
                        NumeroBanco = table.Column<string>(maxLength: 6, nullable: false)
                    },
                    constraints: table =>
                    {
                        // ContaBanco.ContaBancoTabelaId is also a byte, so its type matches this
                        // key.
                        table.PrimaryKey("PK_ContaBancoTabela", x => x.Id);
                    });

            // Company bank account. Cedente is required while Agencia, NumeroConta and Cnpj may be
            // null, so an account can exist before its bank codes are filled in.
            migrationBuilder.CreateTable(
                name: "ContaBanco",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ContaBancoTabelaId = table.Column<byte>(nullable: false),
                    NumeroConta = table.Column<string>(maxLength: 15, nullable: true),
                    Agencia = table.Column<string>(maxLength: 8, nullable: true),
                    Cedente = table.Column<string>(maxLength: 150, nullable: false),
                    Cnpj = table.Column<string>(maxLength: 14, nullable: true),
                    EmpresaId = table.Column<byte>(nullable: false),
                    Ativo = table.Column<bool>(nullable: false),
                    TipoConta = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContaBanco", x => x.Id);
                    // With cascade, deleting a bank lookup row deletes its accounts, and through
                    // the portfolio foreign key, their portfolios as well.
                    table.ForeignKey(
                        name: "FK_ContaBanco_ContaBancoTabela_ContaBancoTabelaId",
                        column: x => x.ContaBancoTabelaId,
                        principalTable: "ContaBancoTabela",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a company cascades the same way, removing its accounts and then
                    // their portfolios.
                    table.ForeignKey(
                        name: "FK_ContaBanco_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Billing portfolio of an account; one account can hold several, each with its own
            // interest, fine and protest days.
            migrationBuilder.CreateTable(
                    name: "ContaBancoCarteira",
                    columns: table => new
                    {
                      Id = table.Column<Guid>(nullable: false),
                      ContaBancoId = table.Column<Guid>(nullable: false),
                      CaminhoRemessa   = table.Column<string>(maxLength: 200, nullable: true),
                      CaminhoRetorno   = table.Column<string>(maxLength: 200, nullable: true),
                      Carteira         = table.Column<string>(maxLength: 5, nullable: true),
                      CarteiraVariacao = table.Column<string>(maxLength: 10, nullable: true),
                      CodigoConvenio   = table.Column<string>(maxLength: 20, nullable: true),
                      UltimaRemessa    = table.Column<int>(nullable: false),
                      JurosDemora      = table.Column<decimal>(nullable: false),
                      Multa            = table.Column<decimal>(nullable: false),
                      DiasProtesto     = table.Column<byte>(nullable: false),
                      Instrucoes       = table.Column<string>(maxLength: 400, nullable: true),
                      UltimoBoleto     = table.Column<int>(nullable: false)
                    },
                    constraints: table =>
                    {
                        table.PrimaryKey("PK_ContaBancoCarteira", x => x.Id);
                        // ContaBancoId is required, so a portfolio cannot exist without an
                        // account, and it is removed together with that account.
                        table.ForeignKey(
                            name: "FK_ContaBancoCarteira_ContaBanco_ContaBancoId",
                            column: x => x.ContaBancoId,
                            principalTable: "ContaBanco",
                            principalColumn: "Id",
                            onDelete: ReferentialAction.Cascade);
                    });

            // This index and the next two cover each foreign key column, so lookups by parent and
            // the cascade deletes do not need to scan the child table.
            migrationBuilder.CreateIndex(
                name: "IX_ContaBanco_ContaBancoTabelaId",
                table: "ContaBanco",
                column: "ContaBancoTabelaId");

            migrationBuilder.CreateIndex(
                name: "IX_ContaBanco_EmpresaId",
                table: "ContaBanco",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_ContaBancoCarteira_ContaBancoId",
                table: "ContaBancoCarteira",
                column: "ContaBancoId");

            // Each entry of Lista1 is passed, together with the builder, to
            // ContaBancoTabelaMigration.InserirTabela. This runs last so the ContaBancoTabela
            // table is already queued for creation before any rows are inserted into it.
            ContaBancoTabela.Factory.Lista1.ForEach(x => ContaBancoTabelaMigration.InserirTabela(ref migrationBuilder, x));
        }
    }
}
