using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200402142438_DefinicaoAcesso")]
    public partial class DefinicaoAcesso : Migration
    {
        protected override void Up(MigrationBuilder builder)
        {
            builder.CreateTable(
                name: "GrupoAcessoFuncao",
                columns: table => new
                {
                    GrupoAcessoId = table.Column<Int32>(nullable: false),
                    FuncaoId = table.Column<Int32>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GrupoAcessoFuncao", x => new { x.GrupoAcessoId, x.FuncaoId });
                    table.ForeignKey("FK_GrupoAcessoFuncao_Funcao_FuncaoId", x => x.FuncaoId, "Funcao", "Id", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("FK_GrupoAcessoFuncao_GrupoAcesso_FuncaoId", x => x.FuncaoId, "GrupoAcesso", "Id", onDelete: ReferentialAction.Cascade);
                });

            builder.CreateTable(
                name: "GrupoAcessoUsuario",
                columns: table => new
                {
                    GrupoAcessoId = table.Column<Int32>(nullable: false),
                    UsuarioId = table.Column<Int32>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GrupoAcessoUsuario", x => new { x.GrupoAcessoId, x.UsuarioId });
                    table.ForeignKey("FK_GrupoAcessoUsuario_GrupoAcesso_GrupoAcessoId", x => x.GrupoAcessoId, "GrupoAcesso", "Id", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("FK_GrupoAcessoUsuario_Usuario_UsuarioId", x => x.UsuarioId, "Usuario", "Id", onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
