using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Global.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Global;

/// <summary>
/// The posting header shared by the documents; each document's mapping ties its own LancamentoId
/// to one of the collections here.
/// </summary>
public class LancamentoMapping : IEntityTypeConfiguration<Lancamento>
{
    public void Configure(EntityTypeBuilder<Lancamento> builder)
    {
        builder.ToTable("Lancamento");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.UsuarioId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.EmpresaId).IsRequired();
        builder.Property(x => x.DataLancamento).IsRequired();

        // Reports filter postings by date.
        builder.HasIndex(x => x.DataLancamento);

        builder.HasOne(x => x.Empresa).WithMany(x => x.Lancamentos).HasForeignKey(x => x.EmpresaId);
        builder.HasOne(x => x.Usuario).WithMany(x => x.Lancamentos).HasForeignKey(x => x.UsuarioId);
    }
}
