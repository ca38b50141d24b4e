/*
 * Maps which users belong to which access groups. There is one link row per group-user pair, keyed
 * on both ids, and each id is a foreign key to its side. The group reaches its rows through
 * GrupoAcessoUsuarios and the user through GruposAcessoUsuario.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.DefinicaoAcesso
{
    public class GrupoAcessoUsuarioMapping : IEntityTypeConfiguration<GrupoAcessoUsuario>
    {
        public void Configure(EntityTypeBuilder<GrupoAcessoUsuario> builder)
        {
            builder.ToTable("GrupoAcessoUsuario");
            // The pair is the key, so a user joins a group at most once.
            builder.HasKey(x => new { x.GrupoAcessoId, x.UsuarioId });

            // Both ids are copied from existing rows and never generated.
            builder.Property(x => x.GrupoAcessoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.UsuarioId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.HasOne(x => x.GrupoAcesso)
                .WithMany(x => x.GrupoAcessoUsuarios)
                .HasForeignKey(x => x.GrupoAcessoId);

            // The collection on the user side has a different name (GruposAcessoUsuario) from the
            // one on the group side (GrupoAcessoUsuarios).
            builder.HasOne(x => x.Usuario)
                .WithMany(x => x.GruposAcessoUsuario)
                .HasForeignKey(x => x.UsuarioId);
        }
    }
}
