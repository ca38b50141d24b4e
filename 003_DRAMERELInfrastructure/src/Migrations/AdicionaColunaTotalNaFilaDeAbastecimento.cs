/*
 * Reshapes a PostgreSQL schema through Entity Framework Core: Up removes the Combustivel prefix
 * from five fuel tables and moves their primary keys, indexes and foreign keys onto the new names.
 * It then adds a non-null decimal Total column to FilaAbastecimento. Down runs the same kinds of
 * steps in reverse, dropping Total first and ending with the old constraint names back in place.
 * BuildTargetModel describes the whole entity model as it stands after Up, declaring columns, keys
 * and indexes in a first pass and relationships in a second. Up must leave the database in the
 * shape that model describes, and Down must return it to the shape the previous migration left.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <summary>
    /// DbContext binds this step to DRAMERELContext. The Migration ID is what the migrations history
    /// table stores once Up has run, and sorting by this ID decides the order in which migrations
    /// apply. Renaming the ID makes a database that already applied this step run it again, and
    /// AddColumn then fails because Total already exists.
    /// </summary>
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20191212183625_AdicionaColunaTotalNaFilaDeAbastecimento")]
    public class AdicionaColunaTotalNaFilaDeAbastecimento : Migration
    {
        /// <summary>
        /// Runs seven phases whose order matters. It drops every foreign key that points from or to
        /// a renamed table, then drops the five primary keys and renames the tables. It then
        /// renames their indexes, adds the primary keys back under new names, adds the foreign keys
        /// back, and finally adds Total. Constraints come off first because PostgreSQL will not
        /// drop a primary key that another table's foreign key still depends on. Total comes last
        /// so it can address the table by its new name.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The fuel tables lose their Combustivel prefix; their keys, indexes and links follow.
            migrationBuilder.DropForeignKey(
                name: "FK_CaixaFechamentoLeitura_CombustivelBombaBico_BicoId",
                table: "CaixaFechamentoLeitura");

            // The link from a fueling row to its nozzle is dropped like the others. Its name
            // embeds CombustivelBombaBico, and it also depends on PK_CombustivelBombaBico, which
            // must come off further down. A drop by name only works if the string matches the
            // database exactly. If it does not, PostgreSQL raises an error and the migration stops
            // at this step.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelAbastecimento_CombustivelBombaBico_BicoId",
                table: "CombustivelAbastecimento");

            // The links from CombustivelAbastecimento to Empresa and Funcionario point at tables
            // that keep their names. They are still dropped because their names carry the old
            // table name. Up recreates them below as FK_FilaAbastecimento_Empresa_EmpresaId and
            // FK_FilaAbastecimento_Funcionario_FuncionarioId, with the same columns and delete
            // behavior.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelAbastecimento_Empresa_EmpresaId",
                table: "CombustivelAbastecimento");

            // While this link is absent, nothing checks FuncionarioId against Funcionario. When
            // AddForeignKey puts it back, PostgreSQL validates the existing rows. A FuncionarioId
            // left pointing at a missing Funcionario would make that later step fail, while a null
            // FuncionarioId passes.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelAbastecimento_Funcionario_FuncionarioId",
                table: "CombustivelAbastecimento");

            // The tilde marks a name that EF Core cut to fit PostgreSQL's 63-character identifier
            // limit, the same limit recorded later as Relational:MaxIdentifierLength. The parts
            // add up to exactly 63: FK_ (3), CombustivelAbastecimentoAfericao (32), an underscore
            // (1), CombustivelAbastecimento (24) and _F~ (3). The drop must use the shortened
            // string exactly as stored, because the full, untruncated name does not exist in the
            // database.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelAbastecimentoAfericao_CombustivelAbastecimento_F~",
                table: "CombustivelAbastecimentoAfericao");

            // This link points from Afericao to Lancamento, a table that is not renamed, so it
            // comes off only because its name embeds the old table name. The replacement added
            // below keeps the same column, target and cascade rule. LancamentoId is also
            // Afericao's primary key column, so the link and the key cover the same column.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelAbastecimentoAfericao_Lancamento_LancamentoId",
                table: "CombustivelAbastecimentoAfericao");

            // Tanque, Bomba and Bico form a chain: Bico.BombaId points to Bomba, and
            // Bomba.TanqueId points to Tanque. All three tables are renamed, so both links in the
            // chain come off before any of those primary keys is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelBomba_CombustivelTanque_TanqueId",
                table: "CombustivelBomba");

            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelBombaBico_CombustivelBomba_BombaId",
                table: "CombustivelBombaBico");

            // Tanque's links to Empresa and Produto point at tables that keep their names. They
            // are removed here only for their names and come back below as
            // FK_Tanque_Empresa_EmpresaId and FK_Tanque_Produto_ProdutoId, both still cascading.
            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelTanque_Empresa_EmpresaId",
                table: "CombustivelTanque");

            migrationBuilder.DropForeignKey(
                name: "FK_CombustivelTanque_Produto_ProdutoId",
                table: "CombustivelTanque");

            // This drop, the next one, and the first drop in Up cover tables that keep their names
            // but reference a renamed table: CompraProdutoTanque, TanqueLeituraDiaria and
            // CaixaFechamentoLeitura. Together with the VendaItemAbastecimento link below, these
            // incoming links are what block dropping PK_CombustivelTanque, PK_CombustivelBombaBico
            // and PK_CombustivelAbastecimento.
            migrationBuilder.DropForeignKey(
                name: "FK_CompraProdutoTanque_CombustivelTanque_TanqueId",
                table: "CompraProdutoTanque");

            migrationBuilder.DropForeignKey(
                name: "FK_TanqueLeituraDiaria_CombustivelTanque_TanqueId",
                table: "TanqueLeituraDiaria");

            // This name is shortened by the same 63-character rule. FK_ (3),
            // VendaItemAbastecimento (22), an underscore (1), CombustivelAbastecimento (24) and
            // another underscore (1) use 51 characters. That leaves 12, so the column name
            // FilaAbastecimentoId was cut to its first 11 characters plus a tilde.
            migrationBuilder.DropForeignKey(
                name: "FK_VendaItemAbastecimento_CombustivelAbastecimento_FilaAbastec~",
                table: "VendaItemAbastecimento");

            // With all thirteen foreign keys gone, the five primary keys can be dropped. A
            // PostgreSQL table rename leaves constraint names as they are, so without this
            // PK_CombustivelTanque would survive on a table called Tanque. Adding a primary key
            // back builds a new unique index over the table, so the re-add step takes time in
            // proportion to the number of rows.
            migrationBuilder.DropPrimaryKey(
                name: "PK_CombustivelTanque",
                table: "CombustivelTanque");

            migrationBuilder.DropPrimaryKey(
                name: "PK_CombustivelBombaBico",
                table: "CombustivelBombaBico");

            migrationBuilder.DropPrimaryKey(
                name: "PK_CombustivelBomba",
                table: "CombustivelBomba");

            // Afericao's primary key is on LancamentoId rather than Id. It is recreated below on
            // that same column, so after the rename a Lancamento still has at most one Afericao.
            migrationBuilder.DropPrimaryKey(
                name: "PK_CombustivelAbastecimentoAfericao",
                table: "CombustivelAbastecimentoAfericao");

            migrationBuilder.DropPrimaryKey(
                name: "PK_CombustivelAbastecimento",
                table: "CombustivelAbastecimento");

            // RenameTable keeps rows, columns and column defaults; only the name changes. Every
            // later step in Up addresses these tables by their new names. Moving a later step
            // above the rename it relies on would make it fail with an unknown table.
            migrationBuilder.RenameTable(
                name: "CombustivelTanque",
                newName: "Tanque");

            migrationBuilder.RenameTable(
                name: "CombustivelBombaBico",
                newName: "Bico");

            migrationBuilder.RenameTable(
                name: "CombustivelBomba",
                newName: "Bomba");

            migrationBuilder.RenameTable(
                name: "CombustivelAbastecimentoAfericao",
                newName: "Afericao");

            // CombustivelAbastecimento becomes FilaAbastecimento, the table that gains Total at
            // the end of Up. The FilaAbastecimento entity in BuildTargetModel maps to this name
            // through ToTable.
            migrationBuilder.RenameTable(
                name: "CombustivelAbastecimento",
                newName: "FilaAbastecimento");

            // Index renames follow the table renames, so each call passes the table's new name.
            // PostgreSQL does not rename indexes together with their table. Index names share one
            // namespace per schema, so each new IX_ name must not already exist there. The new
            // names follow EF Core's IX_Table_Column pattern for the HasIndex entries in the
            // model.
            migrationBuilder.RenameIndex(
                name: "IX_CombustivelTanque_ProdutoId",
                table: "Tanque",
                newName: "IX_Tanque_ProdutoId");

            migrationBuilder.RenameIndex(
                name: "IX_CombustivelTanque_EmpresaId",
                table: "Tanque",
                newName: "IX_Tanque_EmpresaId");

            migrationBuilder.RenameIndex(
                name: "IX_CombustivelBombaBico_BombaId",
                table: "Bico",
                newName: "IX_Bico_BombaId");

            migrationBuilder.RenameIndex(
                name: "IX_CombustivelBomba_TanqueId",
                table: "Bomba",
                newName: "IX_Bomba_TanqueId");

            // The old name is 55 characters long: IX_ (3), CombustivelAbastecimentoAfericao (32),
            // an underscore (1) and FilaAbastecimentoId (19). That is under the 63-character
            // limit, so unlike two of the foreign key names it was never shortened and can be used
            // as written.
            migrationBuilder.RenameIndex(
                name: "IX_CombustivelAbastecimentoAfericao_FilaAbastecimentoId",
                table: "Afericao",
                newName: "IX_Afericao_FilaAbastecimentoId");

            migrationBuilder.RenameIndex(
                name: "IX_CombustivelAbastecimento_FuncionarioId",
                table: "FilaAbastecimento",
                newName: "IX_FilaAbastecimento_FuncionarioId");

            migrationBuilder.RenameIndex(
                name: "IX_CombustivelAbastecimento_EmpresaId",
                table: "FilaAbastecimento",
                newName: "IX_FilaAbastecimento_EmpresaId");

            migrationBuilder.RenameIndex(
                name: "IX_CombustivelAbastecimento_BicoId",
                table: "FilaAbastecimento",
                newName: "IX_FilaAbastecimento_BicoId");

            // Adding the keys back makes PostgreSQL check that Id is unique and non-null in every
            // row. The old keys covered the same columns until a few steps earlier, so the
            // existing data already meets that rule.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Tanque",
                table: "Tanque",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_Bico",
                table: "Bico",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_Bomba",
                table: "Bomba",
                column: "Id");

            // LancamentoId is both Afericao's key and its foreign key to Lancamento. A Lancamento
            // therefore has at most one Afericao, and an Afericao row is identified by the Id of
            // its Lancamento.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Afericao",
                table: "Afericao",
                column: "LancamentoId");

            migrationBuilder.AddPrimaryKey(
                name: "PK_FilaAbastecimento",
                table: "FilaAbastecimento",
                column: "Id");

            // Foreign keys are recreated only after all five primary keys exist, because a foreign
            // key needs a unique constraint on the column it references. Adding this one before
            // PK_FilaAbastecimento would fail. Each re-add also checks the existing rows against
            // the target table.
            migrationBuilder.AddForeignKey(
                name: "FK_Afericao_FilaAbastecimento_FilaAbastecimentoId",
                table: "Afericao",
                column: "FilaAbastecimentoId",
                principalTable: "FilaAbastecimento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Cascade means deleting a Lancamento deletes its Afericao row outright, since that
            // row's key is the Lancamento's Id.
            migrationBuilder.AddForeignKey(
                name: "FK_Afericao_Lancamento_LancamentoId",
                table: "Afericao",
                column: "LancamentoId",
                principalTable: "Lancamento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Both links in the chain cascade. Deleting one Tanque deletes its Bomba rows, then
            // their Bico rows, and from those the FilaAbastecimento and CaixaFechamentoLeitura
            // rows attached to each nozzle. FilaAbastecimento's Afericao and
            // VendaItemAbastecimento rows follow, all as part of one DELETE statement.
            migrationBuilder.AddForeignKey(
                name: "FK_Bico_Bomba_BombaId",
                table: "Bico",
                column: "BombaId",
                principalTable: "Bomba",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Bomba's link to Tanque comes back with the same column and cascade rule as the
            // dropped constraint, so only its name changes.
            migrationBuilder.AddForeignKey(
                name: "FK_Bomba_Tanque_TanqueId",
                table: "Bomba",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // CaixaFechamentoLeitura keeps its own name but points at Bico. Its constraint comes
            // back under a name built from the new target table. Down drops it by that exact
            // string.
            migrationBuilder.AddForeignKey(
                name: "FK_CaixaFechamentoLeitura_Bico_BicoId",
                table: "CaixaFechamentoLeitura",
                column: "BicoId",
                principalTable: "Bico",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // CompraProdutoTanque and TanqueLeituraDiaria rows cascade from Tanque. Deleting a
            // tank also removes its purchase allocations and its daily readings.
            migrationBuilder.AddForeignKey(
                name: "FK_CompraProdutoTanque_Tanque_TanqueId",
                table: "CompraProdutoTanque",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // A FilaAbastecimento row needs a Bico, since BicoId is a non-null Guid in the model
            // below, and cascades from it. It also cascades from Empresa through the next link, so
            // a company delete reaches fueling rows both directly and through Tanque, Bomba and
            // Bico.
            migrationBuilder.AddForeignKey(
                name: "FK_FilaAbastecimento_Bico_BicoId",
                table: "FilaAbastecimento",
                column: "BicoId",
                principalTable: "Bico",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_FilaAbastecimento_Empresa_EmpresaId",
                table: "FilaAbastecimento",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // With no onDelete argument, MigrationBuilder uses ReferentialAction.NoAction, so
            // PostgreSQL rejects deleting a Funcionario that FilaAbastecimento rows still
            // reference. FuncionarioId is nullable, and rows holding null are not checked. For
            // example, deleting a Funcionario would cascade through Usuario to Lancamento, but if
            // any fueling row names that Funcionario, the whole delete is refused.
            migrationBuilder.AddForeignKey(
                name: "FK_FilaAbastecimento_Funcionario_FuncionarioId",
                table: "FilaAbastecimento",
                column: "FuncionarioId",
                principalTable: "Funcionario",
                principalColumn: "Id");

            // Tanque cascades from both Empresa and Produto. Deleting a Produto removes its tanks
            // and, through the chain above, their pumps, nozzles and fueling rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Tanque_Empresa_EmpresaId",
                table: "Tanque",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Tanque_Produto_ProdutoId",
                table: "Tanque",
                column: "ProdutoId",
                principalTable: "Produto",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // TanqueLeituraDiaria, like CompraProdutoTanque, was never renamed. Only its
            // constraint name changes, to point at the new name Tanque.
            migrationBuilder.AddForeignKey(
                name: "FK_TanqueLeituraDiaria_Tanque_TanqueId",
                table: "TanqueLeituraDiaria",
                column: "TanqueId",
                principalTable: "Tanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // This name needs no shortening. FK_ (3), VendaItemAbastecimento (22), an underscore
            // (1), FilaAbastecimento (17), another underscore (1) and FilaAbastecimentoId (19) add
            // up to exactly 63. One more character would make EF Core shorten it and end it in a
            // tilde.
            migrationBuilder.AddForeignKey(
                name: "FK_VendaItemAbastecimento_FilaAbastecimento_FilaAbastecimentoId",
                table: "VendaItemAbastecimento",
                column: "FilaAbastecimentoId",
                principalTable: "FilaAbastecimento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // nullable: false together with defaultValue: 0m makes PostgreSQL fill every existing
            // row with 0 as the column is added. Without a default, adding a NOT NULL column to a
            // table that already has rows fails. The value is not worked out from other columns. A
            // row with Preco 5 and Quantidade 10 has Total 0 after Up until application code
            // writes it.
            migrationBuilder.AddColumn<decimal>(
                name: "Total",
                table: "FilaAbastecimento",
                nullable: false,
                defaultValue: 0m);
        }

        /// <summary>
        /// Mirrors Up step for step. It removes Total while the table still carries the name
        /// FilaAbastecimento, then the new foreign keys and primary keys, restores table and index
        /// names, and finally adds the old keys back. The values in Total are lost. Running Down
        /// and then Up again leaves every row with Total 0.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Total",
                table: "FilaAbastecimento");

            // The thirteen drops match Up's thirteen adds name for name. These constraints
            // reference the new primary keys, so all of them must go before those keys can be
            // dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Afericao_FilaAbastecimento_FilaAbastecimentoId",
                table: "Afericao");

            migrationBuilder.DropForeignKey(
                name: "FK_Afericao_Lancamento_LancamentoId",
                table: "Afericao");

            migrationBuilder.DropForeignKey(
                name: "FK_Bico_Bomba_BombaId",
                table: "Bico");

            migrationBuilder.DropForeignKey(
                name: "FK_Bomba_Tanque_TanqueId",
                table: "Bomba");

            migrationBuilder.DropForeignKey(
                name: "FK_CaixaFechamentoLeitura_Bico_BicoId",
                table: "CaixaFechamentoLeitura");

            migrationBuilder.DropForeignKey(
                name: "FK_CompraProdutoTanque_Tanque_TanqueId",
                table: "CompraProdutoTanque");

            migrationBuilder.DropForeignKey(
                name: "FK_FilaAbastecimento_Bico_BicoId",
                table: "FilaAbastecimento");

            migrationBuilder.DropForeignKey(
                name: "FK_FilaAbastecimento_Empresa_EmpresaId",
                table: "FilaAbastecimento");

            migrationBuilder.DropForeignKey(
                name: "FK_FilaAbastecimento_Funcionario_FuncionarioId",
                table: "FilaAbastecimento");

            migrationBuilder.DropForeignKey(
                name: "FK_Tanque_Empresa_EmpresaId",
                table: "Tanque");

            migrationBuilder.DropForeignKey(
                name: "FK_Tanque_Produto_ProdutoId",
                table: "Tanque");

            migrationBuilder.DropForeignKey(
                name: "FK_TanqueLeituraDiaria_Tanque_TanqueId",
                table: "TanqueLeituraDiaria");

            migrationBuilder.DropForeignKey(
                name: "FK_VendaItemAbastecimento_FilaAbastecimento_FilaAbastecimentoId",
                table: "VendaItemAbastecimento");

            // Only the five renamed tables lose their primary keys here. Every other table keeps
            // its key throughout, and the restored foreign keys below point back at these five
            // once their old keys return.
            migrationBuilder.DropPrimaryKey(
                name: "PK_Tanque",
                table: "Tanque");

            migrationBuilder.DropPrimaryKey(
                name: "PK_FilaAbastecimento",
                table: "FilaAbastecimento");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Bomba",
                table: "Bomba");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Bico",
                table: "Bico");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Afericao",
                table: "Afericao");

            // Tables go back to their Combustivel names before the index and key steps. Those
            // steps therefore address the old names, as the RenameIndex calls below show by
            // passing tables such as CombustivelTanque.
            migrationBuilder.RenameTable(
                name: "Tanque",
                newName: "CombustivelTanque");

            migrationBuilder.RenameTable(
                name: "FilaAbastecimento",
                newName: "CombustivelAbastecimento");

            migrationBuilder.RenameTable(
                name: "Bomba",
                newName: "CombustivelBomba");

            migrationBuilder.RenameTable(
                name: "Bico",
                newName: "CombustivelBombaBico");

            migrationBuilder.RenameTable(
                name: "Afericao",
                newName: "CombustivelAbastecimentoAfericao");

            // Index names return to the IX_Combustivel forms. After Down the names match what Up
            // expects to find, so Up can run again without errors.
            migrationBuilder.RenameIndex(
                name: "IX_Tanque_ProdutoId",
                table: "CombustivelTanque",
                newName: "IX_CombustivelTanque_ProdutoId");

            migrationBuilder.RenameIndex(
                name: "IX_Tanque_EmpresaId",
                table: "CombustivelTanque",
                newName: "IX_CombustivelTanque_EmpresaId");

            migrationBuilder.RenameIndex(
                name: "IX_FilaAbastecimento_FuncionarioId",
                table: "CombustivelAbastecimento",
                newName: "IX_CombustivelAbastecimento_FuncionarioId");

            migrationBuilder.RenameIndex(
                name: "IX_FilaAbastecimento_EmpresaId",
                table: "CombustivelAbastecimento",
                newName: "IX_CombustivelAbastecimento_EmpresaId");

            migrationBuilder.RenameIndex(
                name: "IX_FilaAbastecimento_BicoId",
                table: "CombustivelAbastecimento",
                newName: "IX_CombustivelAbastecimento_BicoId");

            migrationBuilder.RenameIndex(
                name: "IX_Bomba_TanqueId",
                table: "CombustivelBomba",
                newName: "IX_CombustivelBomba_TanqueId");

            migrationBuilder.RenameIndex(
                name: "IX_Bico_BombaId",
                table: "CombustivelBombaBico",
                newName: "IX_CombustivelBombaBico_BombaId");

            migrationBuilder.RenameIndex(
                name: "IX_Afericao_FilaAbastecimentoId",
                table: "CombustivelAbastecimentoAfericao",
                newName: "IX_CombustivelAbastecimentoAfericao_FilaAbastecimentoId");

            // The primary keys return under their PK_Combustivel names and on the same columns.
            // CombustivelAbastecimentoAfericao again keys on LancamentoId.
            migrationBuilder.AddPrimaryKey(
                name: "PK_CombustivelTanque",
                table: "CombustivelTanque",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_CombustivelAbastecimento",
                table: "CombustivelAbastecimento",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_CombustivelBomba",
                table: "CombustivelBomba",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_CombustivelBombaBico",
                table: "CombustivelBombaBico",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_CombustivelAbastecimentoAfericao",
                table: "CombustivelAbastecimentoAfericao",
                column: "LancamentoId");

            // Foreign keys come back last under their old names, including the two shortened ones.
            // Those exact strings are what Up's DropForeignKey calls look for.
            migrationBuilder.AddForeignKey(
                name: "FK_CaixaFechamentoLeitura_CombustivelBombaBico_BicoId",
                table: "CaixaFechamentoLeitura",
                column: "BicoId",
                principalTable: "CombustivelBombaBico",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelAbastecimento_CombustivelBombaBico_BicoId",
                table: "CombustivelAbastecimento",
                column: "BicoId",
                principalTable: "CombustivelBombaBico",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelAbastecimento_Empresa_EmpresaId",
                table: "CombustivelAbastecimento",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Like its counterpart in Up, this link has no onDelete, so it comes back with
            // NoAction. Deleting a Funcionario that a fueling row names stays blocked.
            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelAbastecimento_Funcionario_FuncionarioId",
                table: "CombustivelAbastecimento",
                column: "FuncionarioId",
                principalTable: "Funcionario",
                principalColumn: "Id");

            // Points at CombustivelAbastecimento, so it can only be added after
            // PK_CombustivelAbastecimento exists. The key restoration above makes sure it does.
            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelAbastecimentoAfericao_CombustivelAbastecimento_F~",
                table: "CombustivelAbastecimentoAfericao",
                column: "FilaAbastecimentoId",
                principalTable: "CombustivelAbastecimento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelAbastecimentoAfericao_Lancamento_LancamentoId",
                table: "CombustivelAbastecimentoAfericao",
                column: "LancamentoId",
                principalTable: "Lancamento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelBomba_CombustivelTanque_TanqueId",
                table: "CombustivelBomba",
                column: "TanqueId",
                principalTable: "CombustivelTanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelBombaBico_CombustivelBomba_BombaId",
                table: "CombustivelBombaBico",
                column: "BombaId",
                principalTable: "CombustivelBomba",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelTanque_Empresa_EmpresaId",
                table: "CombustivelTanque",
                column: "EmpresaId",
                principalTable: "Empresa",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CombustivelTanque_Produto_ProdutoId",
                table: "CombustivelTanque",
                column: "ProdutoId",
                principalTable: "Produto",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_CompraProdutoTanque_CombustivelTanque_TanqueId",
                table: "CompraProdutoTanque",
                column: "TanqueId",
                principalTable: "CombustivelTanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_TanqueLeituraDiaria_CombustivelTanque_TanqueId",
                table: "TanqueLeituraDiaria",
                column: "TanqueId",
                principalTable: "CombustivelTanque",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // This is the second shortened name. The string must be identical to the one Up drops,
            // or a later Up fails at its first block.
            migrationBuilder.AddForeignKey(
                name: "FK_VendaItemAbastecimento_CombustivelAbastecimento_FilaAbastec~",
                table: "VendaItemAbastecimento",
                column: "FilaAbastecimentoId",
                principalTable: "CombustivelAbastecimento",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Builds the model EF Core pairs with this migration, describing every entity as it stands
        /// after Up. It works in two passes over the same entity names. The first declares
        /// properties, keys, indexes, table names and owned types. The second starts again at
        /// BackupArquivoXml and adds relationships and delete behavior. Calling Entity with a name
        /// already seen returns the same builder, so both passes merge into one definition per
        /// entity. Entities are named by string, so the model is built from those strings alone.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // SerialColumn selects serial columns as Npgsql's way of generating integer values.
            // MaxIdentifierLength 63 matches PostgreSQL's identifier limit, the limit behind the
            // shortened constraint names that Up and Down drop and add.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.SerialColumn)
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // BackupArquivoXml keys on the ChaveAcesso string itself, at most 44 characters,
            // rather than on a Guid. A second row with the same ChaveAcesso is rejected by the
            // primary key.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
            {
                b.Property<string>("ChaveAcesso")
                    .ValueGeneratedOnAdd()
                    .HasMaxLength(44);

                b.Property<string>("ConteudoXml")
                    .IsRequired();

                b.Property<DateTime>("DataArquivo");

                b.Property<int>("EmissaoXml");

                // EmpresaId is a byte here, as in every other entity that refers to Empresa,
                // matching Empresa's byte Id. A foreign key column of a different type would not
                // line up with the key it references.
                b.Property<byte>("EmpresaId");

                b.HasKey("ChaveAcesso");

                b.HasIndex("EmpresaId");

                b.ToTable("BackupArquivoXml");
            });

            // Cidade keys on a Guid with no generation recorded, so code must set Id before
            // saving. The same holds for most Guid keys in this model. The exceptions mark their
            // key with ValueGeneratedOnAdd, so EF Core supplies a value when none is set.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
            {
                b.Property<Guid>("Id");

                // IsFixedLength with a maximum length maps CodigoIbge and UF to PostgreSQL
                // character columns of 7 and 2. A character column pads shorter values with
                // spaces, so a five-character CodigoIbge is stored as seven characters.
                b.Property<string>("CodigoIbge")
                    .IsRequired()
                    .IsFixedLength()
                    .HasMaxLength(7);

                b.Property<string>("NomeCidade")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("UF")
                    .IsRequired()
                    .IsFixedLength()
                    .HasMaxLength(2);

                b.HasKey("Id");

                b.ToTable("Cidade");
            });

            // Cliente requires a Pessoa, and the relationship pass gives that link cascade delete,
            // so removing a Pessoa removes its Cliente rows. LimiteCredito is a plain decimal, and
            // the model sets no range on it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
            {
                b.Property<Guid>("Id");

                b.Property<bool>("Bloqueado");

                // DiaFechamento is a byte, so it holds 0 to 255. The model sets no narrower range,
                // so any check against a real day of the month must happen in code.
                b.Property<byte>("DiaFechamento");

                b.Property<int>("FormaFechamento");

                b.Property<decimal>("LimiteCredito");

                b.Property<string>("Observacao")
                    .HasMaxLength(1000);

                b.Property<Guid>("PessoaId");

                b.HasKey("Id");

                b.HasIndex("PessoaId");

                b.ToTable("Cliente");
            });

            // Empresa's key is a byte, so at most 256 distinct Empresa rows, Ids 0 to 255, can
            // exist. Its links to FilaAbastecimento, Tanque, Compra, Fiscal, Lancamento and
            // Financeiro all cascade. Deleting an Empresa removes those rows and everything that
            // cascades from them.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
            {
                b.Property<byte>("Id");

                b.Property<decimal>("AliquotaCofins");

                b.Property<decimal>("AliquotaPis");

                // HasDefaultValue together with ValueGeneratedOnAdd makes EF Core leave the column
                // out of an INSERT when the property still holds its CLR default, so the database
                // default applies. An Empresa saved with AmbienteNFe 0 is stored with 1, while one
                // saved with 2 keeps 2.
                b.Property<int>("AmbienteNFe")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(1);

                b.Property<string>("Identificacao")
                    .IsRequired()
                    .HasMaxLength(200);

                b.Property<string>("InscricaoMunicipal")
                    .HasMaxLength(15);

                // JurosDemora follows the same rule with a decimal: leaving it at 0m on insert
                // stores 2. A rate of exactly zero can only be set by a later update, because
                // updates send changed values as written.
                b.Property<decimal>("JurosDemora")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(2m);

                b.Property<string>("Licenca")
                    .IsRequired()
                    .HasMaxLength(5000);

                b.Property<string>("NFCeCsc")
                    .HasMaxLength(100);

                b.Property<int>("NFCeCscNumeroOrdem");

                b.Property<int>("NFCeNumero");

                b.Property<int>("NFCeSerie");

                b.Property<int>("NFeNumero");

                b.Property<int>("NFeSerie");

                b.Property<Guid>("PessoaId");

                b.Property<int>("RegimeTributario");

                b.Property<string>("SATCodigoAssociacao")
                    .HasMaxLength(5000);

                // TipoEmpresa works like AmbienteNFe: a 0 on insert becomes 1 in the database.
                b.Property<int>("TipoEmpresa")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(1);

                b.HasKey("Id");

                b.HasIndex("PessoaId");

                b.ToTable("Empresa");

                // ServidorEmail is an owned type stored in the Empresa table itself. Its key
                // EmpresaId is Empresa's Id, so an Empresa has at most one set of mail settings,
                // kept in the same row. Unlike Documento in the CPFCNPJ owned types, its columns
                // have no HasColumnName, so EF Core derives their names from the navigation and
                // the property.
                b.OwnsOne("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "ServidorEmail", b1 =>
                {
                    b1.Property<byte>("EmpresaId");

                    b1.Property<string>("Email")
                        .HasMaxLength(150);

                    b1.Property<int>("Porta");

                    b1.Property<bool>("RequerConexaoSeguraSslTls");

                    b1.Property<string>("Senha")
                        .HasMaxLength(150);

                    b1.Property<string>("ServidorSmtp")
                        .HasMaxLength(150);

                    b1.Property<string>("Usuario")
                        .HasMaxLength(150);

                    b1.HasKey("EmpresaId");

                    b1.ToTable("Empresa");

                    // The owned part shares the Empresa row, so the cascade here ties its life to
                    // that row. It cannot outlive or move to another Empresa.
                    b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa")
                        .WithOne("ServidorEmail")
                        .HasForeignKey("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
            });

            // Observacao on Fornecedor and on Funcionario is fixed-length, so PostgreSQL pads
            // stored values with spaces up to 1000 characters. Cliente's Observacao of the same
            // maximum length is not fixed-length and keeps values as written.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("Observacao")
                    .IsFixedLength()
                    .HasMaxLength(1000);

                b.Property<Guid>("PessoaId");

                b.HasKey("Id");

                b.HasIndex("PessoaId");

                b.ToTable("Fornecedor");
            });

            // DataAdmissao is nullable, so a Funcionario can exist without one. Funcionario heads
            // a cascade chain: Usuario rows depend on it, and Lancamento rows depend on those
            // Usuario rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
            {
                b.Property<Guid>("Id");

                b.Property<DateTime?>("DataAdmissao");

                b.Property<string>("NumeroCartao")
                    .HasMaxLength(40);

                b.Property<string>("NumeroPis")
                    .HasMaxLength(12);

                b.Property<string>("Observacao")
                    .IsFixedLength()
                    .HasMaxLength(1000);

                b.Property<Guid>("PessoaId");

                b.Property<decimal>("Salario");

                b.HasKey("Id");

                b.HasIndex("PessoaId");

                b.ToTable("Funcionario");
            });

            // Pessoa requires Nome, Apelido and a CidadeId. The link to Cidade cascades, so
            // deleting a Cidade deletes its Pessoa rows and, from them, their Cliente, Fornecedor,
            // Funcionario and Empresa rows.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("Apelido")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("Bairro")
                    .HasMaxLength(100);

                b.Property<string>("Celular")
                    .HasMaxLength(15);

                b.Property<string>("Cep")
                    .HasMaxLength(9);

                b.Property<Guid>("CidadeId");

                b.Property<string>("Complemento")
                    .HasMaxLength(150);

                b.Property<DateTime?>("DataNascimento");

                b.Property<string>("Email")
                    .HasMaxLength(150);

                b.Property<string>("Fax")
                    .HasMaxLength(15);

                b.Property<string>("IE")
                    .HasMaxLength(20);

                b.Property<string>("Logradouro")
                    .HasMaxLength(150);

                b.Property<string>("Nome")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("Numero")
                    .HasMaxLength(10);

                b.Property<string>("Rg")
                    .HasMaxLength(20);

                b.Property<string>("Telefone")
                    .HasMaxLength(15);

                b.HasKey("Id");

                b.HasIndex("CidadeId");

                b.ToTable("Pessoa");

                // CPFCNPJ is owned three times, by Pessoa, Fiscal and FinanceiroValorCheque, and
                // each owner stores it in its own table. HasColumnName fixes the column name to
                // Documento instead of a name derived from the navigation. Each of those tables
                // therefore has a plain Documento column of up to 14 characters, and its key is
                // the owner's key, so there is at most one per owner row.
                b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                {
                    b1.Property<Guid>("PessoaId");

                    b1.Property<string>("Documento")
                        .HasColumnName("Documento")
                        .HasMaxLength(14);

                    b1.HasKey("PessoaId");

                    b1.ToTable("Pessoa");

                    b1.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa")
                        .WithOne("CpfCnpj")
                        .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "PessoaId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
            });

            // Produto has four required links, to Fornecedor, ProdutoGrupo, ProdutoMarca and
            // Unidade, and all four cascade. Deleting any one of those principals deletes its
            // products along with their stock rows, purchase lines, fiscal lines, sale items,
            // comanda items and tanks.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("Cest")
                    .HasMaxLength(7);

                b.Property<string>("CodigoAnp")
                    .HasMaxLength(9);

                b.Property<string>("CodigoBarra")
                    .HasMaxLength(14);

                b.Property<Guid>("FornecedorId");

                b.Property<string>("Ncm")
                    .IsRequired()
                    .HasMaxLength(8);

                b.Property<string>("NomeProduto")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<int>("Origem");

                b.Property<int>("PisCofinsCstCompra")
                    .HasMaxLength(2);

                b.Property<int>("PisCofinsCstVenda")
                    .HasMaxLength(2);

                b.Property<string>("PisCofinsNaturezaReceita")
                    .HasMaxLength(3);

                b.Property<Guid>("ProdutoGrupoId");

                b.Property<Guid>("ProdutoMarcaId");

                // UnidadeId is a string of at most 4 characters because Unidade's key is that
                // short string rather than a Guid. The value must equal an existing Unidade Id
                // exactly.
                b.Property<string>("UnidadeId")
                    .IsRequired()
                    .HasMaxLength(4);

                b.HasKey("Id");

                b.HasIndex("FornecedorId");

                b.HasIndex("ProdutoGrupoId");

                b.HasIndex("ProdutoMarcaId");

                b.HasIndex("UnidadeId");

                b.ToTable("Produto");
            });

            // Stored in the table ProdutosEstoques. Its Guid key is generated on add, unlike
            // Cidade's or Produto's. Each row ties one Produto to one Empresa, cascading from
            // both, and holds that pairing's stock figure, costs and prices.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<decimal>("AliquotaIcms");

                b.Property<bool>("Ativo");

                b.Property<byte>("EmpresaId");

                b.Property<decimal>("Estoque");

                b.Property<decimal>("Lucro");

                b.Property<decimal>("PrecoCompra");

                b.Property<decimal>("PrecoCusto");

                b.Property<decimal>("PrecoVendaPrazo");

                b.Property<decimal>("PrecoVendaVista");

                b.Property<Guid>("ProdutoId");

                b.Property<decimal>("ReducaoIcms");

                b.Property<int>("Tributo");

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.HasIndex("ProdutoId");

                b.ToTable("ProdutosEstoques");
            });

            // ProdutoGrupo has only a required name and a flag. Its Produtos link cascades, so
            // deleting a group deletes every product in it and everything that cascades from those
            // products.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("NomeGrupo")
                    .IsRequired()
                    .HasMaxLength(150);

                b.Property<bool>("PermiteLancarTotal");

                b.HasKey("Id");

                b.ToTable("ProdutoGrupo");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("NomeMarca")
                    .IsRequired()
                    .HasMaxLength(150);

                b.HasKey("Id");

                b.ToTable("ProdutoMarca");
            });

            // Unidade's key is a string typed by the application, up to 4 characters, with no
            // generation. Produto rows reference it by that exact text.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Unidade", b =>
            {
                b.Property<string>("Id")
                    .HasMaxLength(4);

                b.Property<string>("Descricao")
                    .IsRequired()
                    .HasMaxLength(150);

                b.HasKey("Id");

                b.ToTable("Unidade");
            });

            // Usuario requires a Funcionario, and Login, Senha and ChaveCriptografia are required
            // strings. Lancamento rows point at the Usuario who made them and cascade from it.
            // Deleting a Usuario removes every Lancamento it made and all rows hanging from those.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("ChaveCriptografia")
                    .IsRequired()
                    .HasMaxLength(1024);

                b.Property<Guid>("FuncionarioId");

                b.Property<string>("Login")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("Senha")
                    .IsRequired()
                    .HasMaxLength(1024);

                b.Property<int>("TipoUsuario");

                b.HasKey("Id");

                b.HasIndex("FuncionarioId");

                b.ToTable("Usuario");
            });

            // CaixaAbertura ties a cash opening to one Empresa, one Funcionario and one
            // Lancamento, each required and each cascading.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
            {
                b.Property<Guid>("Id");

                b.Property<DateTime>("DataAbertura");

                b.Property<byte>("EmpresaId");

                b.Property<Guid>("FuncionarioId");

                b.Property<Guid>("LancamentoId");

                b.Property<int>("TipoCaixa");

                // Turno has a database default of 1. As with the Empresa defaults, a Turno left at
                // 0 on insert is stored as 1.
                b.Property<int>("Turno")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(1);

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.HasIndex("FuncionarioId");

                b.HasIndex("LancamentoId");

                b.ToTable("CaixaAbertura");
            });

            // CaixaFechamento has no Id of its own. Its key is CaixaAberturaId, and the
            // relationship pass makes it the dependent side of a one-to-one with CaixaAbertura, so
            // an opening can be closed at most once.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
            {
                b.Property<Guid>("CaixaAberturaId");

                b.Property<DateTime>("DataFechamento");

                b.Property<Guid>("LancamentoId");

                b.Property<string>("Observacao")
                    .HasMaxLength(1000);

                b.Property<decimal>("TrocoProximoCaixa");

                b.HasKey("CaixaAberturaId");

                b.HasIndex("LancamentoId");

                b.ToTable("CaixaFechamento");
            });

            // CaixaFechamentoLeitura stores, per Bico and per closing, the opening and closing
            // readings with the average price and the sale total. The values are stored as given;
            // nothing in the model works out TotalVenda from the readings.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
            {
                b.Property<Guid>("Id");

                b.Property<decimal>("Afeticao");

                b.Property<Guid>("BicoId");

                b.Property<Guid>("CaixaFechamentoId");

                b.Property<decimal>("LeituraFinal");

                b.Property<decimal>("LeituraInicial");

                b.Property<decimal>("PrecoMedio");

                b.Property<decimal>("TotalVenda");

                b.HasKey("Id");

                b.HasIndex("BicoId");

                b.HasIndex("CaixaFechamentoId");

                b.ToTable("CaixaFechamentoLeitura");
            });

            // CaixaFinanceiro's key is FinanceiroId, so a Financeiro belongs to at most one
            // CaixaAbertura, while one CaixaAbertura can hold many.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
            {
                b.Property<Guid>("FinanceiroId");

                b.Property<Guid>("CaixaAberturaId");

                b.HasKey("FinanceiroId");

                b.HasIndex("CaixaAberturaId");

                b.ToTable("CaixaFinanceiro");
            });

            // Afericao as it stands after Up. There can be many per FilaAbastecimento row but at
            // most one per Lancamento, and Eliminado is a plain flag with no default.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
            {
                b.Property<Guid>("LancamentoId");

                b.Property<bool>("Eliminado");

                b.Property<Guid>("FilaAbastecimentoId");

                b.HasKey("LancamentoId");

                b.HasIndex("FilaAbastecimentoId");

                b.ToTable("Afericao");
            });

            // Bico holds NumeroBico as a byte (0 to 255) and NumeroLogico as a required string of
            // up to 3 characters. UltimaLeitura is a decimal reading stored as written.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
            {
                b.Property<Guid>("Id");

                b.Property<bool>("Ativo");

                b.Property<Guid>("BombaId");

                b.Property<string>("Descricao")
                    .IsRequired()
                    .HasMaxLength(50);

                b.Property<byte>("NumeroBico");

                b.Property<string>("NumeroLogico")
                    .IsRequired()
                    .HasMaxLength(3);

                b.Property<int>("TipoPreco");

                b.Property<decimal>("UltimaLeitura");

                b.HasKey("Id");

                b.HasIndex("BombaId");

                b.ToTable("Bico");
            });

            // Bomba requires a TanqueId. Each pump belongs to one tank, and its nozzles hang from
            // it through Bico.BombaId.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("Modelo")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("NomeFabricante")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<int>("NumeroBomba");

                b.Property<string>("NumeroSerie")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<Guid>("TanqueId");

                b.Property<int>("TipoMedicao");

                b.HasKey("Id");

                b.HasIndex("TanqueId");

                b.ToTable("Bomba");
            });

            // FilaAbastecimento as Up leaves it, including Total. BicoId and EmpresaId are
            // required and FuncionarioId is nullable. Its three indexes carry the
            // IX_FilaAbastecimento names that Up gave them.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("BicoId");

                b.Property<DateTime>("DataAbastecimento");

                b.Property<byte>("EmpresaId");

                b.Property<Guid?>("FuncionarioId");

                b.Property<decimal>("Preco");

                b.Property<decimal>("Quantidade");

                b.Property<int>("TipoPreco");

                // Total has no default or value generation recorded here, so EF Core writes
                // whatever the entity holds on each insert. The DEFAULT 0 that Up put on the
                // column only affects inserts made outside EF Core that omit the column.
                b.Property<decimal>("Total");

                b.HasKey("Id");

                b.HasIndex("BicoId");

                b.HasIndex("EmpresaId");

                b.HasIndex("FuncionarioId");

                b.ToTable("FilaAbastecimento");
            });

            // Tanque holds NumeroTanqueLmc as a byte, with Capacidade and Estoque as decimals. The
            // model sets no rule tying Estoque to Capacidade.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
            {
                b.Property<Guid>("Id");

                b.Property<bool>("Ativo");

                b.Property<decimal>("Capacidade");

                b.Property<byte>("EmpresaId");

                b.Property<decimal>("Estoque");

                b.Property<byte>("NumeroTanqueLmc");

                b.Property<Guid>("ProdutoId");

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.HasIndex("ProdutoId");

                b.ToTable("Tanque");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
            {
                b.Property<Guid>("Id");

                b.Property<DateTime>("DataLeitura");

                b.Property<decimal>("Leitura");

                b.Property<Guid>("TanqueId");

                b.HasKey("Id");

                b.HasIndex("TanqueId");

                b.ToTable("TanqueLeituraDiaria");
            });

            // Estacao rows belong to one Empresa and cascade from it. Its string settings are all
            // optional apart from NomeEstacao.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("CertificadoSenha")
                    .HasMaxLength(20);

                b.Property<string>("CertificadoSerialNumber")
                    .HasMaxLength(300);

                b.Property<byte>("EmpresaId");

                b.Property<string>("EnderecoConcentrador")
                    .HasMaxLength(100);

                b.Property<string>("ImpressoaFiscal")
                    .HasMaxLength(300);

                b.Property<string>("NomeEstacao")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("SatCodigoAtivacao")
                    .HasMaxLength(40);

                b.Property<int>("SatNumeroCaixa");

                b.Property<int>("TipoDocumentoFiscal");

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.ToTable("Estacao");
            });

            // Compra requires an Empresa, a Lancamento and a Pessoa, and all three links cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
            {
                b.Property<Guid>("Id");

                // AtualizaEstoque has a default of true and is generated on add. A Compra saved
                // with false is sent without the column, because false is bool's CLR default, so
                // it is stored as true. A false value only takes effect through a later update.
                b.Property<bool>("AtualizaEstoque")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(true);

                b.Property<string>("ChaveAcesso")
                    .HasMaxLength(44);

                b.Property<DateTime>("DataEntrega");

                b.Property<DateTime>("DataNota");

                b.Property<decimal>("Desconto");

                b.Property<byte>("EmpresaId");

                b.Property<bool>("FreteIncluso");

                b.Property<Guid>("LancamentoId");

                b.Property<string>("NumeroNota")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<Guid>("PessoaId");

                b.Property<string>("Serie")
                    .IsRequired()
                    .HasMaxLength(3);

                b.Property<decimal>("TotalCofins");

                b.Property<decimal>("TotalCompra");

                b.Property<decimal>("TotalFrete");

                b.Property<decimal>("TotalIcms");

                b.Property<decimal>("TotalIpi");

                b.Property<decimal>("TotalOutros");

                b.Property<decimal>("TotalPago");

                b.Property<decimal>("TotalPis");

                b.Property<decimal>("TotalProduto");

                b.Property<decimal>("TotalSt");

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.HasIndex("LancamentoId");

                b.HasIndex("PessoaId");

                b.ToTable("Compra");
            });

            // CompraProduto rows belong to a Compra, a Produto and a FiscalNatureza, all
            // cascading. Deleting a FiscalNatureza removes its purchase lines as well.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
            {
                b.Property<Guid>("Id");

                b.Property<decimal>("AliquotaCofins");

                b.Property<decimal>("AliquotaIcms");

                b.Property<decimal>("AliquotaIcmsSt");

                b.Property<decimal>("AliquotaIpi");

                b.Property<decimal>("AliquotaPis");

                b.Property<decimal>("BaseIcms");

                b.Property<decimal>("BaseIcmsSt");

                b.Property<decimal>("BaseIpi");

                b.Property<decimal>("BasePisCofins");

                b.Property<string>("Cfop")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<Guid>("CompraId");

                b.Property<string>("CstIcms")
                    .IsRequired()
                    .HasMaxLength(3);

                // CstIpi is required but has no maximum length, so Npgsql maps it to text rather
                // than a bounded varchar.
                b.Property<string>("CstIpi")
                    .IsRequired();

                b.Property<string>("CstPisCofins")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<Guid>("FiscalNaturezaId");

                b.Property<decimal>("FracaoVenda");

                b.Property<decimal>("MvaSt");

                b.Property<decimal>("Preco");

                b.Property<decimal>("PrecoCustoMedio");

                b.Property<Guid>("ProdutoId");

                b.Property<decimal>("Quantidade");

                b.Property<decimal>("ReducaoIcms");

                b.Property<decimal>("ReducaoIcmsSt");

                b.Property<decimal>("TotalCofins");

                b.Property<decimal>("TotalDesconto");

                b.Property<decimal>("TotalFrete");

                b.Property<decimal>("TotalIcms");

                b.Property<decimal>("TotalIcmsSt");

                b.Property<decimal>("TotalIpi");

                b.Property<decimal>("TotalOutros");

                b.Property<decimal>("TotalPis");

                b.Property<decimal>("TotalProduto");

                b.Property<string>("Unidade")
                    .HasMaxLength(4);

                b.HasKey("Id");

                b.HasIndex("CompraId");

                b.HasIndex("FiscalNaturezaId");

                b.HasIndex("ProdutoId");

                b.ToTable("CompraProduto");
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("CodigoProdutoFornecedor")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<Guid>("FornecedorId");

                b.Property<decimal>("FracaoVenda");

                b.Property<Guid>("ProdutoId");

                b.HasKey("Id");

                b.HasIndex("ProdutoId");

                // The unique index spans both columns. One Fornecedor cannot list the same
                // CodigoProdutoFornecedor twice, while two different suppliers may use the same
                // code. A duplicate pair fails at the database with a unique violation.
                // FornecedorId leads the index, so it also serves lookups by FornecedorId alone,
                // and no separate index on that column is declared.
                b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                    .IsUnique();

                b.ToTable("CompraProdutoFornecedorCodigo");
            });

            // CompraProdutoTanque links a purchase line to a Tanque with a Quantidade. A line can
            // have many such rows through its Tanques collection, so one purchased quantity can be
            // split across tanks. The model does not check that the parts add up to the line's own
            // Quantidade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("CompraProdutoId");

                b.Property<decimal>("Quantidade");

                b.Property<Guid>("TanqueId");

                b.HasKey("Id");

                b.HasIndex("CompraProdutoId");

                b.HasIndex("TanqueId");

                b.ToTable("CompraProdutoTanque");
            });

            // CompraTransporte's key is CompraId, making it a one-to-one with Compra. A Compra has
            // at most one transport record, and it goes when the Compra goes.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
            {
                b.Property<Guid>("CompraId");

                b.Property<string>("Motorista")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<string>("NumeroConhecimento")
                    .HasMaxLength(20);

                b.Property<string>("Placa")
                    .IsRequired()
                    .HasMaxLength(8);

                b.Property<string>("Veiculo")
                    .IsRequired()
                    .HasMaxLength(90);

                b.HasKey("CompraId");

                b.ToTable("CompraTransporte");
            });

            // Fiscal has an optional DocumentoFiscalPedidoId pointing to FiscalPedido, while
            // FiscalPedido has a required, cascading FiscalId pointing back. Only the required
            // side cascades, so the pair does not form a cascade loop.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
            {
                b.Property<Guid>("Id");

                b.Property<decimal>("AliquotaUf");

                b.Property<decimal>("BaseIcms");

                b.Property<decimal>("BaseIcmsSt");

                b.Property<int>("CodigoChave");

                b.Property<DateTime>("DataNota");

                b.Property<DateTime?>("DataSaida");

                b.Property<Guid?>("DocumentoFiscalPedidoId");

                b.Property<byte>("EmpresaId");

                b.Property<Guid>("FiscalNaturezaId");

                b.Property<Guid>("LancamentoId");

                b.Property<int>("ModalidadeFrete");

                b.Property<string>("Modelo")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<int>("NumeroNota");

                b.Property<int>("Operacao");

                b.Property<Guid>("PessoaId");

                b.Property<int>("Serie");

                b.Property<int>("Situacao");

                b.Property<int>("TipoEmissao");

                b.Property<decimal>("TotalCofins");

                b.Property<decimal>("TotalDesconto");

                b.Property<decimal>("TotalFCP");

                b.Property<decimal>("TotalFrete");

                b.Property<decimal>("TotalIcms");

                b.Property<decimal>("TotalIcmsSt");

                b.Property<decimal>("TotalIpi");

                b.Property<decimal>("TotalNota");

                b.Property<decimal>("TotalOutros");

                b.Property<decimal>("TotalPis");

                b.Property<decimal>("TotalProduto");

                b.Property<decimal>("TotalServico");

                b.HasKey("Id");

                b.HasIndex("DocumentoFiscalPedidoId");

                b.HasIndex("EmpresaId");

                b.HasIndex("FiscalNaturezaId");

                b.HasIndex("LancamentoId");

                b.HasIndex("PessoaId");

                b.ToTable("Fiscal");

                // Fiscal owns a CPFCNPJ under the navigation Cpf, stored in the Fiscal table's
                // Documento column and keyed by FiscalId.
                b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                {
                    b1.Property<Guid>("FiscalId");

                    b1.Property<string>("Documento")
                        .HasColumnName("Documento")
                        .HasMaxLength(14);

                    b1.HasKey("FiscalId");

                    b1.ToTable("Fiscal");

                    b1.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal")
                        .WithOne("Cpf")
                        .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FiscalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalAliquota", b =>
            {
                b.Property<string>("UfOrigem")
                    .HasMaxLength(2);

                b.Property<string>("UfDestino")
                    .HasMaxLength(2);

                b.Property<decimal>("Aliquota");

                b.Property<bool>("Conveniado");

                b.Property<bool>("GNRE");

                b.Property<decimal>("ReducaoRevendedor");

                // The key is the pair (UfOrigem, UfDestino), with no Id. Order matters: origin A
                // to destination B and origin B to destination A are separate rows, and a second
                // row for the same ordered pair is rejected.
                b.HasKey("UfOrigem", "UfDestino");

                b.ToTable("FiscalAliquota");
            });

            // FiscalChaveAcesso rows belong to one Fiscal, and a Fiscal can have several through
            // its FiscalChavesAcesso collection. ChaveAcesso and LoteProtocolo are required.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("ChaveAcesso")
                    .IsRequired()
                    .HasMaxLength(44);

                b.Property<DateTime?>("DataAutorizacao");

                b.Property<string>("DigestValue")
                    .HasMaxLength(50);

                b.Property<Guid>("FiscalId");

                b.Property<int>("Lote");

                b.Property<string>("LoteProtocolo")
                    .IsRequired()
                    .HasMaxLength(50);

                b.Property<string>("Protocolo")
                    .HasMaxLength(400);

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.ToTable("FiscalChaveAcesso");
            });

            // FiscalEvento links a Fiscal to a Lancamento and cascades from both. ConteudoXml is
            // optional and limited to 20000 characters.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("CodigoEvento")
                    .IsRequired()
                    .HasMaxLength(8);

                b.Property<string>("ConteudoXml")
                    .HasMaxLength(20000);

                b.Property<DateTime>("Data");

                b.Property<Guid>("FiscalId");

                b.Property<Guid>("LancamentoId");

                b.Property<int>("Sequencial");

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.HasIndex("LancamentoId");

                b.ToTable("FiscalEvento");
            });

            // FiscalInutilizacao is tied only to a Lancamento and cascades from it. Motivo and Xml
            // are required, with NumeroInicial and NumeroFinal as plain ints.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("LancamentoId");

                b.Property<string>("Modelo")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<string>("Motivo")
                    .IsRequired()
                    .HasMaxLength(5000);

                b.Property<int>("NumeroFinal");

                b.Property<int>("NumeroInicial");

                b.Property<int>("Serie");

                b.Property<string>("Xml")
                    .IsRequired()
                    .HasMaxLength(20000);

                b.HasKey("Id");

                b.HasIndex("LancamentoId");

                b.ToTable("FiscalInutilizacao");
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
            {
                b.Property<Guid>("Id");

                b.Property<bool>("CalculaIcms");

                b.Property<bool>("CalculaIpi");

                b.Property<bool>("CalculaPisCofins");

                b.Property<bool>("CalculaSt");

                // The four CfopCombustivel columns have no length or required setting, so they map
                // to nullable text. The other Cfop columns are required and limited to 4
                // characters.
                b.Property<string>("CfopCombustivelDE");

                b.Property<string>("CfopCombustivelDEFaturamentoDiferenteEntrega");

                b.Property<string>("CfopCombustivelFE");

                b.Property<string>("CfopCombustivelFEFaturamentoDiferenteEntrega");

                b.Property<string>("CfopEcfDE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopEcfFE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopIsentoDE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopIsentoFE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopNaoTributadoDE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopNaoTributadoFE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopServicoDE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopServicoFE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopStDE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopStFE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopTribPFDE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopTribPFFE")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CfopTribPJFEComInsc")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("Cop");

                b.Property<int>("CstPisCofins");

                b.Property<int>("Finalidade");

                b.Property<Guid?>("MovimentacaoEstoqueGrupoId");

                b.Property<string>("Natureza")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<int>("Operacao");

                b.Property<bool>("PrecoCusto");

                b.Property<bool>("RelacionaNotaEcf");

                b.Property<int>("Tributo");

                b.HasKey("Id");

                b.HasIndex("MovimentacaoEstoqueGrupoId");

                b.ToTable("FiscalNatureza");
            });

            // FiscalPagamento rows belong to one Fiscal. Sequencia is a byte (0 to 255), and
            // Recebido and Valor are decimals.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("FiscalId");

                b.Property<int>("FormaPagamento");

                b.Property<decimal>("Recebido");

                b.Property<byte>("Sequencia");

                b.Property<decimal>("Valor");

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.ToTable("FiscalPagamento");
            });

            // FiscalPagamentoCartao's key is FiscalPagamentoId, making it a one-to-one with
            // FiscalPagamento. It also points at an Adquirente, and it cascades from both.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
            {
                b.Property<Guid>("FiscalPagamentoId");

                b.Property<Guid>("AdquirenteId");

                b.Property<string>("NSU");

                b.Property<string>("NumeroAutorizacao");

                b.Property<int>("TipoIntegracao");

                b.HasKey("FiscalPagamentoId");

                b.HasIndex("AdquirenteId");

                b.ToTable("FiscalPagamentoCartao");
            });

            // FiscalPedido joins a Fiscal to a Venda and cascades from both. The optional link
            // from Fiscal back to it is declared separately in the relationship pass.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("FiscalId");

                b.Property<Guid>("VendaId");

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.HasIndex("VendaId");

                b.ToTable("FiscalPedido");
            });

            // FiscalProduto rows belong to one Fiscal and one Produto. Their tax bases, rates and
            // totals are stored as given, with nothing in the model deriving them from each other.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
            {
                b.Property<Guid>("Id");

                b.Property<decimal>("AliquotaCofins");

                b.Property<decimal>("AliquotaFCP");

                b.Property<decimal>("AliquotaII");

                b.Property<decimal>("AliquotaIcmsAproveitado");

                b.Property<decimal>("AliquotaIcmsIss");

                b.Property<decimal>("AliquotaIcmsSt");

                b.Property<decimal>("AliquotaIpi");

                b.Property<decimal>("AliquotaPis");

                b.Property<decimal>("BaseCalculoIpi");

                b.Property<decimal>("BaseII");

                b.Property<decimal>("BaseIcmsSt");

                b.Property<decimal>("BasePisCofins");

                b.Property<string>("Cest")
                    .HasMaxLength(7);

                b.Property<string>("Cfop")
                    .IsRequired()
                    .HasMaxLength(4);

                b.Property<string>("CodigoBarra")
                    .HasMaxLength(14);

                b.Property<decimal>("CreditoIcmsAproveitado");

                b.Property<string>("CstIcms")
                    .IsRequired()
                    .HasMaxLength(3);

                b.Property<int>("CstPisCofins")
                    .HasMaxLength(2);

                b.Property<DateTime?>("DataFabricacao");

                b.Property<DateTime?>("DataValidade");

                b.Property<decimal>("Desconto");

                b.Property<string>("Descricao")
                    .HasMaxLength(500);

                b.Property<Guid>("FiscalId");

                b.Property<decimal>("Frete");

                b.Property<decimal>("IvaSt");

                b.Property<string>("Lote")
                    .HasMaxLength(60);

                b.Property<string>("Ncm")
                    .IsRequired()
                    .HasMaxLength(8);

                b.Property<int>("OrigemMercadoria");

                b.Property<decimal>("Outros");

                b.Property<decimal>("Preco");

                b.Property<Guid>("ProdutoId");

                b.Property<decimal>("Quantidade");

                b.Property<decimal>("ReducaoBaseCalculoIcms");

                b.Property<int>("Sequencia");

                b.Property<decimal>("TotalBruto");

                b.Property<decimal>("TotalCofins");

                b.Property<decimal>("TotalFCP");

                b.Property<decimal>("TotalII");

                b.Property<decimal>("TotalIcmsIss");

                b.Property<decimal>("TotalIcmsSt");

                b.Property<decimal>("TotalIpi");

                b.Property<decimal>("TotalLiquido");

                b.Property<decimal>("TotalPis");

                b.Property<decimal>("TributosEstadual");

                b.Property<decimal>("TributosFederal");

                b.Property<decimal>("TributosMunicipal");

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.HasIndex("ProdutoId");

                b.ToTable("FiscalProduto");
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
            {
                b.Property<Guid>("Id");

                b.Property<int>("Coo");

                b.Property<Guid>("FiscalId");

                b.Property<int>("NumeroEcf");

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.ToTable("FiscalReferenciaCupom");
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("ChaveAcesso")
                    .IsRequired()
                    .HasMaxLength(44);

                b.Property<Guid>("FiscalId");

                b.HasKey("Id");

                b.HasIndex("FiscalId");

                b.ToTable("FiscalReferenciaNFe");
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalUrl", b =>
            {
                b.Property<Guid>("Id");

                b.Property<int>("Ambiente");

                b.Property<int>("FormaEnvio");

                b.Property<string>("Modelo")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<string>("Uf")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<string>("UrlDanfe")
                    .HasMaxLength(600);

                b.Property<string>("UrlNfeAutorizacao")
                    .IsRequired()
                    .HasMaxLength(600);

                b.Property<string>("UrlNfeConsulta")
                    .IsRequired()
                    .HasMaxLength(600);

                b.Property<string>("UrlNfeInutilizacao")
                    .IsRequired()
                    .HasMaxLength(600);

                b.Property<string>("UrlNfeRecepcaoEvento")
                    .IsRequired()
                    .HasMaxLength(600);

                b.Property<string>("UrlNfeRetAutorizacao")
                    .IsRequired()
                    .HasMaxLength(600);

                b.Property<string>("UrlNfeStatusServico")
                    .IsRequired()
                    .HasMaxLength(600);

                b.Property<string>("UrlQrcode")
                    .HasMaxLength(600);

                b.HasKey("Id");

                b.ToTable("FiscalUrl");
            });

            // IBPTax rows have no link to Empresa. Its IBPTaxNcm rows hang from it with cascade,
            // so deleting an IBPTax removes its rows of rates per NCM.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("Chave")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<DateTime>("DataValidade");

                b.Property<string>("Fonte")
                    .IsRequired()
                    .HasMaxLength(60);

                b.Property<string>("Uf")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<string>("Versao")
                    .IsRequired()
                    .HasMaxLength(10);

                b.HasKey("Id");

                b.ToTable("IBPTax");
            });

            // The Guid key is generated on add, so EF Core supplies it when new rows are added
            // without an Id.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<decimal>("AliquotaEstadual");

                b.Property<decimal>("AliquotaFederalImportado");

                b.Property<decimal>("AliquotaFederalNacional");

                b.Property<decimal>("AliquotaMunicipal");

                b.Property<Guid>("IBPTaxId");

                b.Property<string>("NCM")
                    .IsRequired()
                    .HasMaxLength(10);

                b.HasKey("Id");

                b.HasIndex("IBPTaxId");

                b.ToTable("IBPTaxNcm");
            });

            // Lancamento is the record most other entities point to through a LancamentoId. It
            // requires an Empresa and a Usuario and cascades from both.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
            {
                b.Property<Guid>("Id");

                b.Property<DateTime>("DataLancamento");

                b.Property<byte>("EmpresaId");

                b.Property<Guid>("UsuarioId");

                b.HasKey("Id");

                // Queries that filter or order by DataLancamento can use this index.
                b.HasIndex("DataLancamento");

                b.HasIndex("EmpresaId");

                b.HasIndex("UsuarioId");

                b.ToTable("Lancamento");
            });

            // MovimentacaoEstoque has a generated Guid key and an unbounded text Observacao. It
            // cascades from its Lancamento and from its MovimentacaoEstoqueGrupo.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<Guid>("LancamentoId");

                b.Property<Guid>("MovimentacaoGrupoId");

                b.Property<string>("Observacao");

                b.Property<int>("Operacao");

                b.HasKey("Id");

                b.HasIndex("LancamentoId");

                b.HasIndex("MovimentacaoGrupoId");

                b.ToTable("MovimentacaoEstoque");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("NomeGrupo")
                    .IsRequired()
                    .HasMaxLength(150);

                b.HasKey("Id");

                b.ToTable("MovimentacaoEstoqueGrupo");
            });

            // Comanda rows hang from a Lancamento. Their items and operations hang from them with
            // cascade, and operation items hang from the operations.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
            {
                b.Property<Guid>("Id");

                b.Property<string>("Identificacao")
                    .IsRequired()
                    .HasMaxLength(100);

                b.Property<Guid>("LancamentoId");

                b.HasKey("Id");

                b.HasIndex("LancamentoId");

                b.ToTable("Comanda");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("ComandaId");

                b.Property<Guid>("ProdutoId");

                b.Property<decimal>("Quantidade");

                b.HasKey("Id");

                b.HasIndex("ComandaId");

                b.HasIndex("ProdutoId");

                b.ToTable("ComandaItem");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("ComandaId");

                b.Property<Guid>("LancamentoId");

                b.Property<int>("Operacao");

                b.HasKey("Id");

                b.HasIndex("ComandaId");

                b.HasIndex("LancamentoId");

                b.ToTable("ComandaOperacao");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("ComandaOperacaoId");

                b.Property<Guid>("ProdutoId");

                b.Property<decimal>("Quantidade");

                b.HasKey("Id");

                b.HasIndex("ComandaOperacaoId");

                b.HasIndex("ProdutoId");

                b.ToTable("ComandaOperacaItem");
            });

            // Venda requires a Cliente, a Funcionario and a Lancamento. FinanceiroId is nullable,
            // so a Venda can exist before or without a Financeiro.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("ClienteId");

                b.Property<string>("Cupom")
                    .HasMaxLength(10);

                b.Property<Guid?>("FinanceiroId");

                b.Property<Guid>("FuncionarioId");

                b.Property<Guid>("LancamentoId");

                b.Property<decimal>("TotalDesconto");

                b.Property<decimal>("TotalLiquido");

                b.Property<decimal>("TotalProdutos");

                b.HasKey("Id");

                b.HasIndex("ClienteId");

                b.HasIndex("FinanceiroId");

                b.HasIndex("FuncionarioId");

                b.HasIndex("LancamentoId");

                b.ToTable("Venda");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
            {
                b.Property<Guid>("Id");

                // The default 0m equals the CLR default for decimal, so leaving AliquotaIcms unset
                // and setting it to 0 both store 0.
                b.Property<decimal>("AliquotaIcms")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(0m);

                b.Property<Guid?>("FuncionarioId");

                b.Property<string>("PisCofinsCst")
                    .IsRequired()
                    .HasMaxLength(2);

                b.Property<decimal>("Preco");

                b.Property<Guid>("ProdutoId");

                b.Property<decimal>("Quantidade");

                b.Property<decimal>("TotalBruto");

                b.Property<decimal>("TotalDesconto");

                b.Property<decimal>("TotalLiquido");

                // Tributo's default of 1 differs from int's CLR default, so a VendaItem inserted
                // with Tributo 0 is stored as 1.
                b.Property<int>("Tributo")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(1);

                b.Property<Guid>("VendaId");

                b.HasKey("Id");

                b.HasIndex("FuncionarioId");

                b.HasIndex("ProdutoId");

                b.HasIndex("VendaId");

                b.ToTable("VendaItem");
            });

            // VendaItemAbastecimento's key is VendaItemId. A sale item has at most one fueling
            // link, while one FilaAbastecimento row can be linked from many sale items.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
            {
                b.Property<Guid>("VendaItemId");

                b.Property<Guid>("FilaAbastecimentoId");

                b.HasKey("VendaItemId");

                b.HasIndex("FilaAbastecimentoId");

                b.ToTable("VendaItemAbastecimento");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
            {
                b.Property<Guid>("VendaId");

                b.Property<string>("Inventario");

                // Km is a long, so it can hold readings beyond the int range.
                b.Property<long>("Km");

                b.Property<string>("Motorista")
                    .HasMaxLength(100);

                b.HasKey("VendaId");

                b.ToTable("VendaVeiculo");
            });

            // Adquirente belongs to an Empresa and a Fornecedor, cascading from both. Its
            // Bandeiras and MeiosPagamento hang from it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
            {
                b.Property<Guid>("Id");

                b.Property<byte>("EmpresaId");

                b.Property<Guid>("FornecedorId");

                b.Property<string>("Identificacao")
                    .HasMaxLength(150);

                b.Property<string>("NomeRede")
                    .HasMaxLength(150);

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.HasIndex("FornecedorId");

                b.ToTable("Adquirente");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<Guid>("AdquirenteId");

                b.Property<byte>("CartaoBandeiraId");

                b.HasKey("Id");

                b.HasIndex("AdquirenteId");

                b.HasIndex("CartaoBandeiraId");

                b.ToTable("AdquirenteBandeira");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<Guid>("AdquirenteBandeiraId");

                b.Property<decimal>("Comissao");

                b.Property<byte>("Parcelas");

                b.Property<int>("TipoCartao");

                b.HasKey("Id");

                b.HasIndex("AdquirenteBandeiraId");

                b.ToTable("AdquirenteBandeiraPlano");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("AdquirenteId");

                b.Property<bool>("Ativo")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(true);

                b.Property<string>("Descricao")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<string>("NumeroSerie")
                    .IsRequired()
                    .HasMaxLength(150);

                b.Property<int>("TipoIntegracao");

                b.HasKey("Id");

                b.HasIndex("AdquirenteId");

                b.ToTable("AdquirenteMeio");
            });

            // CartaoBandeira keys on a byte, so at most 256 distinct Ids exist. CartaoBandeiraId
            // columns elsewhere are bytes to match.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", b =>
            {
                b.Property<byte>("Id");

                b.Property<int>("CodigoBandeiraNota");

                b.Property<string>("CodigoConciliador")
                    .HasMaxLength(3);

                b.Property<string>("NomeBandeira")
                    .IsRequired()
                    .HasMaxLength(50);

                b.HasKey("Id");

                b.ToTable("CartaoBandeira");
            });

            // ContaGrupo forms a tree through the nullable ContaGrupoPaiId. A null value marks a
            // top-level group.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
            {
                b.Property<Guid>("Id");

                // Ativo defaults to true in the database. A new ContaGrupo inserted with Ativo
                // false is stored as true, as with Compra.AtualizaEstoque.
                b.Property<bool>("Ativo")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(true);

                b.Property<string>("ContaContabil")
                    .HasMaxLength(150);

                b.Property<Guid?>("ContaGrupoPaiId");

                b.Property<int>("Nivel");

                b.Property<string>("NomeGrupo")
                    .IsRequired()
                    .HasMaxLength(150);

                b.Property<int>("Ordem");

                b.Property<int>("TipoContabil");

                b.Property<int>("TipoGrupo");

                // TipoOperacao is a required single-character string.
                b.Property<string>("TipoOperacao")
                    .IsRequired()
                    .HasMaxLength(1);

                b.Property<bool>("VisualizaMovimento");

                b.HasKey("Id");

                b.HasIndex("ContaGrupoPaiId");

                b.ToTable("ContaGrupo");
            });

            // Financeiro requires an Empresa, a Lancamento and a Pessoa, and cascades from each.
            // Documento and Historico are required.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
            {
                b.Property<Guid>("Id");

                b.Property<int>("Conta");

                b.Property<DateTime>("DataLancamento");

                b.Property<string>("Documento")
                    .IsRequired()
                    .HasMaxLength(10);

                // The default false equals bool's CLR default. Leaving Eliminado unset and setting
                // it to false both store false, and only a true is sent as a value.
                b.Property<bool>("Eliminado")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(false);

                b.Property<byte>("EmpresaId");

                b.Property<string>("Historico")
                    .IsRequired()
                    .HasMaxLength(200);

                b.Property<Guid>("LancamentoId");

                b.Property<Guid>("PessoaId");

                b.HasKey("Id");

                b.HasIndex("EmpresaId");

                b.HasIndex("LancamentoId");

                b.HasIndex("PessoaId");

                b.ToTable("Financeiro");
            });

            // FinanceiroValor rows belong to a Financeiro and a ContaGrupo. ValorEspecie defaults
            // to 1 when left at 0 on insert.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
            {
                b.Property<Guid>("Id");

                b.Property<int>("ContaEspecie");

                b.Property<Guid>("ContaGrupoId");

                // ContaId is a byte column with no relationship declared in this model.
                b.Property<byte>("ContaId");

                b.Property<DateTime>("DataVencimento");

                b.Property<Guid>("FinanceiroId");

                b.Property<string>("Numero")
                    .IsRequired()
                    .HasMaxLength(5);

                b.Property<decimal>("Saldo");

                b.Property<decimal>("Valor");

                b.Property<int>("ValorEspecie")
                    .ValueGeneratedOnAdd()
                    .HasDefaultValue(1);

                b.HasKey("Id");

                b.HasIndex("ContaGrupoId");

                b.HasIndex("FinanceiroId");

                b.ToTable("FinanceiroValor");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
            {
                b.Property<Guid>("LancamentoId");

                b.Property<Guid>("FinanceiroValorId");

                b.Property<decimal>("ValorAnterior");

                b.Property<decimal>("ValorAtual");

                b.HasKey("LancamentoId");

                b.HasIndex("FinanceiroValorId");

                b.ToTable("FinanceiroValorAlteracao");
            });

            // FinanceiroValorCartao has a generated Guid key and many rows per FinanceiroValor. It
            // also cascades from its AdquirenteMeio and its CartaoBandeira.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd();

                b.Property<Guid>("AdquirenteMeioId");

                b.Property<byte>("CartaoBandeiraId");

                b.Property<string>("CodigoAutorizacao")
                    .IsRequired()
                    .HasMaxLength(15);

                b.Property<DateTime>("DataTransacao");

                b.Property<Guid>("FinanceiroValorId");

                b.Property<string>("IdFila")
                    .IsRequired()
                    .HasMaxLength(50);

                b.Property<string>("Nsu")
                    .IsRequired()
                    .HasMaxLength(15);

                b.Property<byte>("Ordem");

                b.Property<string>("Parcela")
                    .IsRequired()
                    .HasMaxLength(5);

                b.Property<bool>("Tef");

                b.Property<int>("TipoCartao");

                b.HasKey("Id");

                b.HasIndex("AdquirenteMeioId");

                b.HasIndex("CartaoBandeiraId");

                b.HasIndex("FinanceiroValorId");

                b.ToTable("FinanceiroValorCartao");
            });

            // FinanceiroValorCheque's key is FinanceiroValorId, making it a one-to-one with
            // FinanceiroValor. It also points at the CaixaAbertura where it was taken in.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
            {
                b.Property<Guid>("FinanceiroValorId");

                b.Property<string>("Banco")
                    .IsRequired()
                    .HasMaxLength(3);

                b.Property<Guid>("CaixaAberturaId");

                b.Property<bool>("Devolvido");

                b.Property<string>("Emitente")
                    .IsRequired()
                    .HasMaxLength(150);

                b.Property<string>("Numero")
                    .IsRequired()
                    .HasMaxLength(10);

                b.Property<int>("Status");

                b.HasKey("FinanceiroValorId");

                b.HasIndex("CaixaAberturaId");

                b.ToTable("FinanceiroValorCheque");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("FinanceiroValorChequeId");

                b.Property<Guid>("LancamentoId");

                b.HasKey("Id");

                b.HasIndex("FinanceiroValorChequeId");

                b.HasIndex("LancamentoId");

                b.ToTable("FinanceiroValorChequeTransferencia");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
            {
                b.Property<Guid>("FinanceiroValorId");

                b.HasKey("FinanceiroValorId");

                b.ToTable("FinanceiroValorDuplicata");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
            {
                b.Property<Guid>("Id");

                b.Property<Guid>("ContaGrupoId");

                b.Property<Guid>("FinanceiroValorId");

                b.Property<Guid>("LancamentoId");

                b.Property<decimal>("Valor");

                b.HasKey("Id");

                b.HasIndex("ContaGrupoId");

                b.HasIndex("FinanceiroValorId");

                b.HasIndex("LancamentoId");

                b.ToTable("FinanceiroValorFluxo");
            });

            // FinanceiroValorHistorico, FinanceiroValorJuro and FinanceiroValorObservacao each key
            // on FinanceiroValorId. A FinanceiroValor has at most one of each.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
            {
                b.Property<Guid>("FinanceiroValorId");

                b.Property<DateTime>("DataOperacao");

                b.Property<decimal>("Valor");

                b.HasKey("FinanceiroValorId");

                b.ToTable("FinanceiroValorHistorico");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
            {
                b.Property<Guid>("FinanceiroValorId");

                b.Property<DateTime>("DataJuro");

                b.HasKey("FinanceiroValorId");

                b.ToTable("FinanceiroValorJuro");
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
            {
                b.Property<Guid>("FinanceiroValorId");

                b.Property<string>("Observacao")
                    .IsRequired()
                    .HasMaxLength(500);

                b.HasKey("FinanceiroValorId");

                b.ToTable("FinanceiroValorObservacao");
            });

            // The relationship pass starts here. It reopens entities already declared above and
            // adds their links and delete behavior.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("BackupArquivoXmls")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Clientes")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Empresa cascades from Pessoa, so removing a Pessoa that backs an Empresa removes
            // that Empresa and, through it, the company's whole data set.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Empresas")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Fornecedores")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Funcionarios")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                    .WithMany("Pessoas")
                    .HasForeignKey("CidadeId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                    .WithMany("Produtos")
                    .HasForeignKey("FornecedorId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", "ProdutoGrupo")
                    .WithMany("Produtos")
                    .HasForeignKey("ProdutoGrupoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", "ProdutoMarca")
                    .WithMany("Produtos")
                    .HasForeignKey("ProdutoMarcaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Unidade", "Unidade")
                    .WithMany("Produtos")
                    .HasForeignKey("UnidadeId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("Estoques")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("Estoques")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Usuario cascades from Funcionario, which extends the chain from Pessoa through
            // Funcionario and Usuario down to Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                    .WithMany("Usuarios")
                    .HasForeignKey("FuncionarioId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("CaixaAberturas")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                    .WithMany("CaixaAberturas")
                    .HasForeignKey("FuncionarioId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("CaixaAberturas")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // WithOne together with HasForeignKey on CaixaFechamento makes CaixaFechamento the
            // dependent side, keyed by CaixaAberturaId. The second link uses WithMany() with no
            // name, so Lancamento has no collection of closings.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
            {
                b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                    .WithOne("CaixaFechamento")
                    .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany()
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                    .WithMany("CaixaFechamentoLeituras")
                    .HasForeignKey("BicoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaFechamento")
                    .WithMany("CaixaFechamentoLeituras")
                    .HasForeignKey("CaixaFechamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The Financeiro link is one-to-one through FinanceiroId, the key. The CaixaAbertura
            // link is many-to-one.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
            {
                b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                    .WithMany("CaixaFinanceiros")
                    .HasForeignKey("CaixaAberturaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                    .WithOne("CaixaFinanceiro")
                    .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Both Afericao links cascade, matching the constraints Up recreated.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                    .WithMany("Afericoes")
                    .HasForeignKey("FilaAbastecimentoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("Afericoes")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Bico cascades from Bomba, which cascades from Tanque in the next entry. These are
            // the model side of the chain whose constraints Up renamed.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                    .WithMany("Bicos")
                    .HasForeignKey("BombaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                    .WithMany("Bombas")
                    .HasForeignKey("TanqueId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // FilaAbastecimento cascades from Bico and from Empresa. Its Afericoes and
            // VendaItemAbastecimentos collections are declared from the dependents' side.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                    .WithMany("FilaAbastecimentos")
                    .HasForeignKey("BicoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("FilaAbastecimentos")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                // With no OnDelete and a nullable key, EF Core uses its default for optional
                // links. When a Funcionario is deleted through the context, FuncionarioId is
                // cleared on the fueling rows the context is tracking. The database constraint
                // keeps NoAction.
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                    .WithMany("FilaAbastecimentos")
                    .HasForeignKey("FuncionarioId");
            });

            // Both links use WithMany() without a name, so neither Empresa nor Produto has a
            // navigation back to Tanque.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany()
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany()
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                    .WithMany("TanqueLeituraDiarias")
                    .HasForeignKey("TanqueId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("Estacoes")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("Compras")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("Compras")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Compras")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                    .WithMany("CompraProdutos")
                    .HasForeignKey("CompraId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                    .WithMany("CompraProdutos")
                    .HasForeignKey("FiscalNaturezaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("CompraProdutos")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                    .WithMany("CompraProdutoFornecedorCodigos")
                    .HasForeignKey("FornecedorId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("CompraProdutoFornecedorCodigos")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", "CompraProduto")
                    .WithMany("Tanques")
                    .HasForeignKey("CompraProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                    .WithMany("CompraProdutoTanques")
                    .HasForeignKey("TanqueId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                    .WithOne("CompraTransporte")
                    .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
            {
                // Optional link with no OnDelete. Removing a FiscalPedido does not cascade to the
                // Fiscal that references it.
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", "DocumentoFiscalPedido")
                    .WithMany()
                    .HasForeignKey("DocumentoFiscalPedidoId");

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("Fiscais")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                    .WithMany("Fiscais")
                    .HasForeignKey("FiscalNaturezaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("Fiscais")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Fiscais")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("FiscalChavesAcesso")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("FiscalEventos")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("FiscalEventos")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("FiscalInutilizacoes")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
            {
                b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                    .WithMany()
                    .HasForeignKey("MovimentacaoEstoqueGrupoId");
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("Pagamentos")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                    .WithMany("FiscalPagamentoCartoes")
                    .HasForeignKey("AdquirenteId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", "FiscalPagamento")
                    .WithOne("FiscalPagamentoCartao")
                    .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", "FiscalPagamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("FiscalPedidos")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                    .WithMany("FiscalPedidos")
                    .HasForeignKey("VendaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("Produtos")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("FiscalProdutos")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("ReferenciasCupom")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                    .WithMany("ReferenciasNFe")
                    .HasForeignKey("FiscalId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
            {
                b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                    .WithMany("IBPTaxNcms")
                    .HasForeignKey("IBPTaxId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Lancamento's link to Empresa has no collection on Empresa. Its link to Usuario is
            // the Lancamentos collection.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany()
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Usuario", "Usuario")
                    .WithMany("Lancamentos")
                    .HasForeignKey("UsuarioId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
            {
                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany()
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoGrupo")
                    .WithMany("Movimentacoes")
                    .HasForeignKey("MovimentacaoGrupoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
            {
                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("Comandas")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
            {
                b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                    .WithMany("ComandaItens")
                    .HasForeignKey("ComandaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("ComandaItens")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                    .WithMany("ComandaOperacoes")
                    .HasForeignKey("ComandaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("ComandaOperacoes")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
            {
                b.HasOne("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", "ComandaOperacao")
                    .WithMany("Itens")
                    .HasForeignKey("ComandaOperacaoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("ComandaOperacaoItens")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                    .WithMany()
                    .HasForeignKey("ClienteId")
                    .OnDelete(DeleteBehavior.Cascade);

                // FinanceiroId is optional and has no OnDelete. WithMany() without a name leaves
                // Financeiro with no collection of Vendas.
                b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                    .WithMany()
                    .HasForeignKey("FinanceiroId");

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                    .WithMany("Vendas")
                    .HasForeignKey("FuncionarioId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("Vendas")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                    .WithMany("VendaItens")
                    .HasForeignKey("FuncionarioId");

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                    .WithMany("VendaItens")
                    .HasForeignKey("ProdutoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                    .WithMany("VendaItens")
                    .HasForeignKey("VendaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
            {
                b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                    .WithMany("VendaItemAbastecimentos")
                    .HasForeignKey("FilaAbastecimentoId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The VendaItem link is one-to-one on VendaItemId, so deleting a VendaItem removes
                // its fueling link row.
                b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                    .WithOne("VendaItemAbastecimento")
                    .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
            {
                b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                    .WithOne("Veiculo")
                    .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany("Adquirentes")
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                    .WithMany("Adquirentes")
                    .HasForeignKey("FornecedorId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                    .WithMany("Bandeiras")
                    .HasForeignKey("AdquirenteId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                    .WithMany("AdquirenteBandeiras")
                    .HasForeignKey("CartaoBandeiraId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                    .WithMany("Planos")
                    .HasForeignKey("AdquirenteBandeiraId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                    .WithMany("MeiosPagamento")
                    .HasForeignKey("AdquirenteId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The self-link has no OnDelete, so deleting a parent group does not cascade to its
            // child groups through the database.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                    .WithMany("ContaGrupoFilhos")
                    .HasForeignKey("ContaGrupoPaiId");
            });

            // Financeiro's link to Empresa has no collection on Empresa, while its links to
            // Lancamento and Pessoa appear as Financeiros collections.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
            {
                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                    .WithMany()
                    .HasForeignKey("EmpresaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("Financeiros")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                    .WithMany("Financeiros")
                    .HasForeignKey("PessoaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                    .WithMany("FinanceiroValores")
                    .HasForeignKey("ContaGrupoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                    .WithMany("FinanceiroValores")
                    .HasForeignKey("FinanceiroId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithMany("FinanceiroValorAlteracoes")
                    .HasForeignKey("FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("FinanceiroValorAlteracoes")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", "AdquirenteMeio")
                    .WithMany("FinanceiroValorCartoes")
                    .HasForeignKey("AdquirenteMeioId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                    .WithMany("FinanceiroValorCartoes")
                    .HasForeignKey("CartaoBandeiraId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithMany("FinanceiroValorCartoes")
                    .HasForeignKey("FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
            {
                b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                    .WithMany("FinanceiroValorCheques")
                    .HasForeignKey("CaixaAberturaId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithOne("FinanceiroValorCheque")
                    .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The cheque owns a CPFCNPJ as Cpf, stored in the FinanceiroValorCheque table's
                // Documento column and sharing the cheque's key.
                b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                {
                    b1.Property<Guid>("FinanceiroValorChequeFinanceiroValorId");

                    b1.Property<string>("Documento")
                        .HasColumnName("Documento")
                        .HasMaxLength(14);

                    b1.HasKey("FinanceiroValorChequeFinanceiroValorId");

                    b1.ToTable("FinanceiroValorCheque");

                    b1.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque")
                        .WithOne("Cpf")
                        .HasForeignKey("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "FinanceiroValorChequeFinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorCheque")
                    .WithMany("FinanceiroValorChequeTransferencias")
                    .HasForeignKey("FinanceiroValorChequeId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("FinanceiroValorChequeTransferencias")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithOne("FinanceiroValorDuplicata")
                    .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", "FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                    .WithMany("FinanceiroValorFluxos")
                    .HasForeignKey("ContaGrupoId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithMany("FinanceiroValorFluxos")
                    .HasForeignKey("FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                    .WithMany("FinanceiroValorFluxos")
                    .HasForeignKey("LancamentoId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithOne("FinanceiroValorHistorico")
                    .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithOne("FinanceiroValorJuro")
                    .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The one-to-one navigation on FinanceiroValor is named Observacao, matching the
            // dependent entity's single text column of up to 500 characters.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
            {
                b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                    .WithOne("Observacao")
                    .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                    .OnDelete(DeleteBehavior.Cascade);
            });
#pragma warning restore 612, 618
        }
    }
}
