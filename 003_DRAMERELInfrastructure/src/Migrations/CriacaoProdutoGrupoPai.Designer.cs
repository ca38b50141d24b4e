using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class CriacaoProdutoGrupoPai : Migration
    {
        public CriacaoProdutoGrupoPai() : base()
        {
        }
    }
}
