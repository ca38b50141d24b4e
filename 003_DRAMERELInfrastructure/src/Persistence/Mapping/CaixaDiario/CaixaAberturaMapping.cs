using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.CaixaDiario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.CaixaDiario;

/// <summary>
/// One opening of a register, posted under its own Lancamento.
/// </summary>
public class CaixaAberturaMapping : IEntityTypeConfiguration<CaixaAbertura>
{
    public void Configure(EntityTypeBuilder<CaixaAbertura> builder)
    {
        builder.ToTable("CaixaAbertura");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.FuncionarioId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.DataAbertura).IsRequired();
        // The company is reached through the register (Caixa.EmpresaId); this column has no key
        // to Empresa, since the entity never fills it.
        builder.Property(x => x.EmpresaId).IsRequired();
        builder.Property(x => x.CaixaId).ValueGeneratedNever();

        builder.HasOne(x => x.Lancamento).WithMany(x => x.CaixaAberturas).HasForeignKey(x => x.LancamentoId);
        builder.HasOne(x => x.Funcionario).WithMany(x => x.CaixaAberturas).HasForeignKey(x => x.FuncionarioId);
        builder.HasOne(x => x.Caixa).WithMany(x => x.Aberturas).HasForeignKey(x => x.CaixaId);
    }
}
