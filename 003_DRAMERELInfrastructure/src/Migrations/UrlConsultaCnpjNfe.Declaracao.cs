using Include.Core.Mapping.Enumerations;
using Include.Core.Mapping.Enumerations.Api;
using Include.Core.Mapping.Enumerations.Saft;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Infrastructure.Persistence.Contexts;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    /// <inheritdoc />
    public partial class UrlConsultaCnpjNfe : Migration
    {
    }
}
