using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps system users. Each user belongs to one employee; the password is stored encrypted with
/// the user's own key.
/// </summary>
public class UsuarioMapping : IEntityTypeConfiguration<Usuario>
{
    public void Configure(EntityTypeBuilder<Usuario> builder)
    {
        builder.ToTable("Usuario");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.FuncionarioId)
            .IsRequired();

        builder.Property(x => x.Login)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(x => x.Senha)
            .IsRequired()
            .HasMaxLength(1024);

        builder.Property(x => x.ChaveCriptografia)
            .IsRequired()
            .HasMaxLength(1024);

        // ENUM: ETipoUsuario
        builder.Property(x => x.TipoUsuario)
            .IsRequired();

        // Added together with Funcionario.Eliminado, with the same default.
        builder.Property(x => x.Eliminado)
            .HasDefaultValue(false)
            .IsRequired();

        builder.HasOne(x => x.Funcionario)
            .WithMany(x => x.Usuarios)
            .HasForeignKey(x => x.FuncionarioId);
    }
}
