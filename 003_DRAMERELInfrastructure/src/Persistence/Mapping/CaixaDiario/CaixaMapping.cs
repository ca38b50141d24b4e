/*
 * Configures the register table: an application-assigned key, a required company key, a
 * description and the Principal flag, each register listed in its company's Caixas collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.CaixaDiario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.CaixaDiario;

/// <summary>
/// A register of one company; the safe ("COFRE") is the register marked Principal.
/// </summary>
public class CaixaMapping : IEntityTypeConfiguration<Caixa>
{
    public void Configure(EntityTypeBuilder<Caixa> builder)
    {
        builder.ToTable("Caixa");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.EmpresaId).IsRequired();
        // With no HasMaxLength, the description gets the provider's unbounded string type.
        builder.Property(x => x.Descricao).IsRequired();
        builder.Property(x => x.Principal).IsRequired();

        builder.HasOne(x => x.Empresa).WithMany(x => x.Caixas).HasForeignKey(x => x.EmpresaId);
    }
}
