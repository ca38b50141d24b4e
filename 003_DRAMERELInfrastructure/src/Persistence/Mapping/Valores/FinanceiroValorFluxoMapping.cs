/*
 * Maps flow entries, each holding an amount and linking one FinanceiroValor, one ContaGrupo and
 * one Lancamento. Unlike the one-to-one side tables, each entry has its own Id, so a value,
 * Lancamento or ContaGrupo can have many entries.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorFluxoMapping : IEntityTypeConfiguration<FinanceiroValorFluxo>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorFluxo> builder)
    {
        builder.ToTable("FinanceiroValorFluxo");

        builder.HasKey(x => x.Id);
        
        // Id and both configured foreign keys come from the application, never from the database.
        builder.Property(x => x.Id)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.FinanceiroValorId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.ContaGrupoId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.Valor)
            .IsRequired();

        // LancamentoId is set up only as this relationship's foreign key, so its property type
        // decides whether the relationship is required.
        builder.HasOne(x => x.Lancamento)
            .WithMany(x => x.FinanceiroValorFluxos)
            .HasForeignKey(x => x.LancamentoId);

        builder.HasOne(x => x.FinanceiroValor)
            .WithMany(x => x.FinanceiroValorFluxos)
            .HasForeignKey(x => x.FinanceiroValorId);

        builder.HasOne(x => x.ContaGrupo)
            .WithMany(x => x.FinanceiroValorFluxos)
            .HasForeignKey(x => x.ContaGrupoId);
    }
}
