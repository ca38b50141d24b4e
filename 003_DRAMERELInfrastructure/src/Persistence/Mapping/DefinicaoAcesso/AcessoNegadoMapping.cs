/*
 * Maps AcessoNegado to its own table, with an Id the application assigns and required links to one
 * Funcao and one Usuario.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.DefinicaoAcesso
{
    public class AcessoNegadoMapping : IEntityTypeConfiguration<AcessoNegado>
    {
        public void Configure(EntityTypeBuilder<AcessoNegado> builder)
        {
            builder.ToTable("AcessoNegado");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.FuncaoId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.UsuarioId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Data)
                .IsRequired();

            // FuncaoId is required and no delete behaviour is set, so by EF Core convention
            // deleting a Funcao cascades to its rows here, and the same holds for Usuario below.
            builder.HasOne(x => x.Funcao)
                .WithMany(x => x.AcessosNegados)
                .HasForeignKey(x => x.FuncaoId);

            builder.HasOne(x => x.Usuario)
                .WithMany(x => x.AcessosNegados)
                .HasForeignKey(x => x.UsuarioId);
        }
    }
}
