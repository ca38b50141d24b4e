/*
 * Maps the seals of a transport volume, one row per seal, each with an application-assigned Id and
 * a required FiscalTransportadoraVolumeId linking it to its volume.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalTransportadoraVolumeLacreMapping : IEntityTypeConfiguration<FiscalTransportadoraVolumeLacre>
{
	public void Configure(EntityTypeBuilder<FiscalTransportadoraVolumeLacre> builder)
	{
		builder.ToTable("FiscalTransportadoraVolumeLacre");

		builder.HasKey(x => x.Id);

		builder.Property(x => x.Id)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.FiscalTransportadoraVolumeId)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.Lacre)
			   .IsRequired()
			   .HasMaxLength(30);

		// Relacionamentos
		builder.HasOne(x => x.Volume)
			   .WithMany(x => x.Lacres)
			   .HasForeignKey(x => x.FiscalTransportadoraVolumeId);
	}
}
