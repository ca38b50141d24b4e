/*
 * Maps ImendesStatus as one row per Empresa, keyed by EmpresaId, with pending counts and a pending
 * date.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.GestorTributario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.GestorTributario
{
    public class ImendesStatusMapping : IEntityTypeConfiguration<ImendesStatus>
    {
        public void Configure(EntityTypeBuilder<ImendesStatus> builder)
        {
            builder.ToTable("ImendesStatus");
            // EmpresaId is both the key and the foreign key, so each Empresa has at most one
            // status row, and that row must be created with the id of an existing Empresa.
            builder.HasKey(x => x.EmpresaId);

            builder.Property(x => x.EmpresaId)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.QuantidadePendenteCodigoInterno);

            builder.Property(x => x.QuantidadePendenteCodigoBarra);

            builder.Property(x => x.DataPendente);

            builder.HasOne(x => x.Empresa)
                .WithOne(x => x.ImendesStatus)
                .HasForeignKey<ImendesStatus>(x => x.EmpresaId);
        }
    }
}
