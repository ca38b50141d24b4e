/*
 * Configures how EF Core stores ContaGrupo, with an application-assigned key and length limits on
 * the text columns. A self-reference lets each group point to a parent group and list its child
 * groups. ValidationResult is excluded from the model, so it never becomes a column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;

public class ContaGrupoMapping : IEntityTypeConfiguration<ContaGrupo>
{
    public void Configure(EntityTypeBuilder<ContaGrupo> builder)
    {
        builder.ToTable("ContaGrupo");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .ValueGeneratedNever();

        builder.Property(x => x.NomeGrupo)
            .IsRequired()
            .HasMaxLength(150);

        builder.Property(x => x.ContaContabil)
            .HasMaxLength(150);

        // A length of 1 limits TipoOperacao to a single character.
        builder.Property(x => x.TipoOperacao)
            .IsRequired()
            .HasMaxLength(1);

        builder.Property(x => x.TipoContabil)
            .IsRequired(); 

        builder.Property(x => x.TipoGrupo)
            .IsRequired();

        // Without IsRequired, the nullability of ContaGrupoPaiId follows its property type by
        // convention.
        builder.Property(x => x.ContaGrupoPaiId);

        builder.Property(x => x.Nivel);

        // Rows inserted without the Ativo column get true from the database default; EF always sends the value.
        builder.Property(x => x.Ativo)
            .IsRequired()
            .HasDefaultValue(true)
            .ValueGeneratedNever();

        builder.Property(x => x.Ordem);

        builder.Property(x => x.VisualizaMovimento);

        builder.Ignore(x => x.ValidationResult);

        // ContaGrupoPaiId points to another row of this same table, and EF fills ContaGrupoPai and
        // ContaGrupoFilhos from that one key.
        builder.HasOne(x => x.ContaGrupoPai)
            .WithMany(x => x.ContaGrupoFilhos)
            .HasForeignKey(x => x.ContaGrupoPaiId);
    }
}
