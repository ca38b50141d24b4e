/*
 * Maps ClienteTipo, a named client category with an Id the application assigns and a required
 * Eliminado flag, to its own table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;
public class ClienteTipoMapping : IEntityTypeConfiguration<ClienteTipo>
{
    public void Configure(EntityTypeBuilder<ClienteTipo> builder)
    {
        builder.ToTable(nameof(ClienteTipo));

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired();
        builder.Property(x => x.Id).ValueGeneratedNever();

        builder.Property(x => x.NomeTipo).HasMaxLength(150);
        builder.Property(x => x.NomeTipo).IsRequired();

        builder.Property(x => x.Eliminado).IsRequired();
        // Clients point to their type through ClienteTipoId, with ClienteTipo as the navigation
        // back, so one type groups many clients.
        builder.HasMany(x => x.Clientes).WithOne(x => x.ClienteTipo).HasForeignKey(x => x.ClienteTipoId);
    }
}
