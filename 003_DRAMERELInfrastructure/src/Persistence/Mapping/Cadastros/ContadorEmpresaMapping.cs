/*
 * Links each Empresa to a Contador. The table is keyed by EmpresaId, so a company has at most one
 * row, while one Contador can appear in many rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros
{
    public class ContadorEmpresaMapping : IEntityTypeConfiguration<ContadorEmpresa>
    {
        public void Configure(EntityTypeBuilder<ContadorEmpresa> builder)
        {
            builder.ToTable(nameof(ContadorEmpresa));

            builder.HasKey(c => c.EmpresaId);

            builder.Property(x => x.EmpresaId).IsRequired();
            builder.Property(x => x.EmpresaId).ValueGeneratedNever();

            builder.Property(x => x.ContadorId).IsRequired();
            builder.Property(x => x.ContadorId).ValueGeneratedNever();

            builder.HasOne(x => x.Empresa)
                   .WithOne(x => x.ContadorEmpresa)
                   .HasForeignKey<ContadorEmpresa>(x => x.EmpresaId);

            builder.HasOne(x => x.Contador)
                   .WithMany(x => x.ContadorEmpresas)
                   .HasForeignKey(x => x.ContadorId);
        }
    }
}
