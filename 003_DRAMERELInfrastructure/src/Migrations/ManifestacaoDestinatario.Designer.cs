using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class ManifestacaoDestinatario : Migration
    {
        public ManifestacaoDestinatario()
        {
        }
    }
}
