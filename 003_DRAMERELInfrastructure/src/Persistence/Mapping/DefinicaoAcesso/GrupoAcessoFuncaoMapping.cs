/*
 * Maps the link between access groups and functions for EF Core. Each row is one group-function
 * pair, and the pair is the composite key. Each id is a foreign key to its own side, so the
 * many-to-many is reached from both GrupoAcesso.GruposAcessoFuncoes and
 * Funcao.GruposAcessoFuncoes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.DefinicaoAcesso
{
    public class GrupoAcessoFuncaoMapping : IEntityTypeConfiguration<GrupoAcessoFuncao>
    {
        public void Configure(EntityTypeBuilder<GrupoAcessoFuncao> builder)
        {
            builder.ToTable("GrupoAcessoFuncao");
            // The pair is the key, so a group grants a function at most once.
            builder.HasKey(x => new { x.GrupoAcessoId, x.FuncaoId });

            // The caller copies both ids from the group and function being linked, and the
            // database is never asked for a value.
            builder.Property(x => x.GrupoAcessoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.FuncaoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.HasOne(x => x.GrupoAcesso)
                .WithMany(x => x.GruposAcessoFuncoes)
                .HasForeignKey(x => x.GrupoAcessoId);

            builder.HasOne(x => x.Funcao)
                .WithMany(x => x.GruposAcessoFuncoes)
                .HasForeignKey(x => x.FuncaoId);
        }
    }
}
