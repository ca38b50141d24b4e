using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Configuracao
{
    /// <summary>
    /// A single row holding the version of the program that last opened the database.
    /// </summary>
    public class InformacaoSistemaMapping : IEntityTypeConfiguration<InformacaoSistema>
    {
        public void Configure(EntityTypeBuilder<InformacaoSistema> builder)
        {
            builder.ToTable("InformacaoSistema");
            builder.HasKey(x => x.Id);

            // The handler always writes id 1, so the database does not generate it.
            builder.Property(x => x.Id).ValueGeneratedNever();
            builder.Property(x => x.VersaoExe).IsRequired();
        }
    }
}
