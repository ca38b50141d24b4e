/*
 * Configures identified objects: each row belongs to one Objeto kind through a required key and
 * appears in that kind's ObjetosValores collection, with an identification, an optional note and
 * the Ativo flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleOrdemServico.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleOrdemServico;

/// <summary>
/// One identified object of an Objeto kind; Ativo false hides it from searches.
/// </summary>
public class ObjetoValorMapping : IEntityTypeConfiguration<ObjetoValor>
{
    public void Configure(EntityTypeBuilder<ObjetoValor> builder)
    {
        builder.ToTable("ObjetoValor");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.ObjetoId).IsRequired().ValueGeneratedNever();
        // Identificacao and Observacao carry no maximum length, so both use the provider's
        // unbounded string type.
        builder.Property(x => x.Identificacao).IsRequired();
        builder.Property(x => x.Observacao).IsRequired(false);
        builder.Property(x => x.Ativo).IsRequired();

        builder.HasOne(x => x.Objeto).WithMany(x => x.ObjetosValores).HasForeignKey(x => x.ObjetoId);
    }
}
