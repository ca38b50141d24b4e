/*
 * Maps ClienteAutorizado, a name of up to 150 characters tied to one client, to its own table
 * keyed by an Id the application assigns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class ClienteAutorizadoMapping : IEntityTypeConfiguration<ClienteAutorizado>
    {
        public void Configure(EntityTypeBuilder<ClienteAutorizado> builder)
        {
            builder.ToTable(nameof(ClienteAutorizado));

            builder.HasKey(c => c.Id);

            builder.Property(x => x.Id).IsRequired();
            builder.Property(x => x.Id).ValueGeneratedNever();

            builder.Property(x => x.ClienteId).IsRequired();
            // ClienteId is required, so every ClienteAutorizado row must belong to a client.
            builder.Property(x => x.ClienteId).ValueGeneratedNever();

            builder.Property(x => x.NomeAutorizado).IsRequired();
            builder.Property(x => x.NomeAutorizado).HasMaxLength(150);


            // No foreign key is named here, so EF Core's conventions pick it; for a Cliente
            // navigation that is the ClienteId property.
            builder.HasOne(x => x.Cliente)
                   .WithMany(x => x.Autorizados);
        }
    }
}
