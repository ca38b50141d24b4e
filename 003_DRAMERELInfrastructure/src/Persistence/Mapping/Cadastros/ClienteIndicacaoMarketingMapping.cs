/*
 * Maps ClienteIndicacaoMarketing to its own table, with an Id the application assigns and a
 * required text of at most 150 characters; the link to clients is set up on the Cliente side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

public class ClienteIndicacaoMarketingMapping : IEntityTypeConfiguration<ClienteIndicacaoMarketing>
{
    public void Configure(EntityTypeBuilder<ClienteIndicacaoMarketing> builder)
    {
        builder.ToTable(nameof(ClienteIndicacaoMarketing));

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired();
        // The Id is never generated, so it must be set before saving.
        builder.Property(x => x.Id).ValueGeneratedNever();

        builder.Property(x => x.Indicacao).IsRequired();
        builder.Property(x => x.Indicacao).HasMaxLength(150);
    }
}
