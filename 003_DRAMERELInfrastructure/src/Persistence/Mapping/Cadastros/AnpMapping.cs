/*
 * Configures how EF Core stores Anp in a table named after the class. It is keyed by a CodigoAnp
 * that the caller supplies, has a required description and links one-to-many to products.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class AnpMapping : IEntityTypeConfiguration<Anp>
    {
        public void Configure(EntityTypeBuilder<Anp> builder)
        {
            builder.ToTable(nameof(Anp));

            builder.HasKey(x => x.CodigoAnp);

            builder.Property(x => x.CodigoAnp).IsRequired();
            // With value generation turned off, CodigoAnp must be set before the entity is added.
            builder.Property(x => x.CodigoAnp).ValueGeneratedNever();

            builder.Property(x => x.Descricao).IsRequired();
            builder.Property(x => x.Descricao).ValueGeneratedNever();

            // Each product points back through its own CodigoAnp column, so one code can serve
            // many products.
            builder.HasMany(x => x.Produtos).WithOne(x => x.Anp).HasForeignKey(x => x.CodigoAnp);
        }
    }
}
