using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class OrdemServico : Migration
    {
        public OrdemServico()
        {
        }
    }
}
