/*
 * Maps the quotation header: an Id set by the application, a required launch reference and a
 * description. Each launch lists its quotations through Lancamento.Cotacoes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCotacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCotacao;

public class CotacaoMapping : IEntityTypeConfiguration<Cotacao>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<Cotacao> builder)
    {
        builder.ToTable(nameof(Cotacao));
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .ValueGeneratedNever()
            .IsUnicode()
            .IsRequired();

        builder.Property(x => x.LancamentoId)
            .ValueGeneratedNever()
            .IsRequired();

        // Descricao is non-nullable, and its column is capped at 200 characters, so it cannot hold
        // longer text.
        builder.Property(x => x.Descricao)
            .HasMaxLength(200)
            .IsRequired();

        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.Cotacoes)
            .HasForeignKey(x => x.LancamentoId);
    }
}
