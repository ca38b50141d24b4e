/*
 * Maps the transport volumes of a fiscal record, many per Fiscal, each with an
 * application-assigned Id; seal rows point back to a volume through FiscalTransportadoraVolumeId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalTransportadoraVolumeMapping : IEntityTypeConfiguration<FiscalTransportadoraVolume>
{
	public void Configure(EntityTypeBuilder<FiscalTransportadoraVolume> builder)
	{
		builder.ToTable("FiscalTranspotarodaVeiculo");

		builder.HasKey(x => x.Id);

		builder.Property(x => x.Id)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.FiscalId)
			   .IsRequired()
			   .ValueGeneratedNever();

		// Quantidade and the two weights are only registered here, so their column types and
		// nullability follow EF Core conventions for their CLR types.
		builder.Property(x => x.Quantidade);

		builder.Property(x => x.PesoBruto);

		builder.Property(x => x.PesoLiquido);

		builder.Property(x => x.Especie)
			   .HasMaxLength(100);

		builder.Property(x => x.Marca)
			   .HasMaxLength(100);

		builder.Property(x => x.Numeracao)
			   .HasMaxLength(100);

		// Relacionamentos
		builder.HasOne(x => x.Fiscal)
			   .WithMany(x => x.Volumes)
			   .HasForeignKey(x => x.FiscalId);
	}
}
