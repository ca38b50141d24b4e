/*
 * Maps a fiscal record's NF-e references to their own table, each with an application-assigned Id,
 * a required link to the parent Fiscal and a required access key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalReferenciaNfeMapping : IEntityTypeConfiguration<FiscalReferenciaNFe>
{
	public void Configure(EntityTypeBuilder<FiscalReferenciaNFe> builder)
	{
		builder.ToTable("FiscalReferenciaNFe");

		builder.HasKey(x => x.Id);

		builder.Property(x => x.Id)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.FiscalId)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.ChaveAcesso)
			   .IsRequired()
			   .HasMaxLength(44);

		// Relacionamentos
		builder.HasOne(x => x.Fiscal)
			   .WithMany(x => x.ReferenciasNFe)
			   .HasForeignKey(x => x.FiscalId);
	}
}
