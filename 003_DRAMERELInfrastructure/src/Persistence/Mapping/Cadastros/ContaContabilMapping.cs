/*
 * Maps ContaContabil with an Id the application assigns and required number, name, nature, type
 * and level fields. Its Cnpj value object is stored in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

public class ContaContabilMapping : IEntityTypeConfiguration<ContaContabil>
{
    public void Configure(EntityTypeBuilder<ContaContabil> builder)
    {
        builder.ToTable(nameof(ContaContabil));
        builder.HasKey(x => x.Id);
        builder.Property(x => x.Id).IsRequired();
        builder.Property(x => x.Id).ValueGeneratedNever();

        builder.Property(x => x.DataAlteracao).IsRequired();

        builder.Property(x => x.NumeroConta).IsRequired();
        builder.Property(x => x.NumeroConta).HasMaxLength(60);

        builder.Property(x => x.NomeConta).IsRequired();
        builder.Property(x => x.NomeConta).HasMaxLength(60);

        builder.Property(x => x.Natureza).IsRequired();
        builder.Property(x => x.Tipo).IsRequired();
        builder.Property(x => x.Tipo).HasMaxLength(1);

        builder.Property(x => x.Nivel).IsRequired();

        // OwnsOne stores the Cnpj object's fields in ContaContabil's own row, not in a separate
        // table, and its Documento becomes the column named Cnpj.
        builder.OwnsOne(c => c.Cnpj, component => 
        {
            // DocumentoValido is left out of the model, so it gets no column and is not stored.
            component.Ignore(c => c.DocumentoValido);
            
            component.Property(e => e.Documento)
                     .HasColumnName(nameof(ContaContabil.Cnpj))
                     .HasMaxLength(14);
        });
    }
}
