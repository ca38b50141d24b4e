using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the groups that classify stock movements. The built-in groups keep the fixed ids of
/// MovimentacaoEstoqueGrupo.Factory; the movements are linked from MovimentacaoEstoqueMapping.
/// </summary>
public class MovimentacaoEstoqueGrupoMapping : IEntityTypeConfiguration<MovimentacaoEstoqueGrupo>
{
    public void Configure(EntityTypeBuilder<MovimentacaoEstoqueGrupo> builder)
    {
        builder.ToTable("MovimentacaoEstoqueGrupo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.NomeGrupo)
            .IsRequired()
            .HasMaxLength(150);
    }
}
