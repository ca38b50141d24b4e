/*
 * Maps access groups to the GrupoAcesso table. The key is an Id set by the caller, the name is
 * required and holds at most 100 characters, and a required company lists its groups in
 * GruposAcesso.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.DefinicaoAcesso
{
    public class GrupoAcessoMapping : IEntityTypeConfiguration<GrupoAcesso>
    {
        public void Configure(EntityTypeBuilder<GrupoAcesso> builder)
        {
            builder.ToTable("GrupoAcesso");
            // Each company keeps its own access groups.
            builder.HasKey(x => x.Id);

            // The Id is set before insert, and EF Core sends it as given instead of expecting the
            // database to produce one.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            // The column was created as Nome.
            builder.Property(x => x.NomeGrupo)
                .HasColumnName("Nome")
                .IsRequired()
                .HasMaxLength(100);

            builder.Property(x => x.EmpresaId)
                .IsRequired();

            // Because EmpresaId is required, every group belongs to exactly one company.
            builder.HasOne(x => x.Empresa)
                .WithMany(x => x.GruposAcesso)
                .HasForeignKey(x => x.EmpresaId);
        }
    }
}
