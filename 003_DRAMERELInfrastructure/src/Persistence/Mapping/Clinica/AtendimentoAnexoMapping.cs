using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Clinica;

/// <summary>
/// A file attached to an appointment; the file content is kept in the row itself.
/// </summary>
public class AtendimentoAnexoMapping : IEntityTypeConfiguration<AtendimentoAnexo>
{
    public void Configure(EntityTypeBuilder<AtendimentoAnexo> builder)
    {
        builder.ToTable("AtendimentoAnexo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.AtendimentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Buffer).IsRequired();
        builder.Property(x => x.NomeArquivo).IsRequired();

        builder.HasOne(x => x.Atendimento).WithMany(x => x.Anexos).HasForeignKey(x => x.AtendimentoId);
    }
}
