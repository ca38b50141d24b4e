/*
 * Maps AcessoNegadoPermissao as a one-to-one extension of AcessoNegado that shares its key, plus a
 * required many-to-one link to a Usuario.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.DefinicaoAcesso
{
    public class AcessoNegadoPermissaoMapping : IEntityTypeConfiguration<AcessoNegadoPermissao>
    {
        public void Configure(EntityTypeBuilder<AcessoNegadoPermissao> builder)
        {
            builder.ToTable("AcessoNegadoPermissao");
            // The primary key is also the foreign key to AcessoNegado, so each AcessoNegado has at
            // most one permission row, and that row must be saved with the Id of an existing
            // AcessoNegado.
            builder.HasKey(x => x.AcessoNegadoId);

            builder.Property(x => x.AcessoNegadoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.UsuarioId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Data)
                .IsRequired();

            builder.HasOne(x => x.AcessoNegado)
                .WithOne(x => x.Permissao)
                .HasForeignKey<AcessoNegadoPermissao>(x => x.AcessoNegadoId);

            builder.HasOne(x => x.Usuario)
                .WithMany(x => x.AcessosNegadosPermissoes)
                .HasForeignKey(x => x.UsuarioId);
        }
    }
}
