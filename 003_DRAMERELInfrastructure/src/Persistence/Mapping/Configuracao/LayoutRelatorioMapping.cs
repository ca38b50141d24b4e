using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Configuracao
{
    /// <summary>
    /// Label and report layouts; REPX holds the layout document as text.
    /// </summary>
    public class LayoutRelatorioMapping : IEntityTypeConfiguration<LayoutRelatorio>
    {
        public void Configure(EntityTypeBuilder<LayoutRelatorio> builder)
        {
            builder.ToTable("LayoutRelatorio");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id).ValueGeneratedNever();
            builder.Property(x => x.Tipo).IsRequired();
            // LayoutRelatorioScope caps the description at 150 characters.
            builder.Property(x => x.Descricao).IsRequired().HasMaxLength(150);
            builder.Property(x => x.REPX).IsRequired();
        }
    }
}
