/*
 * Configures how EF Core stores a fiscal record's coupon references, one row each, keyed by an
 * application-assigned Id and linked to the parent through the required FiscalId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalReferenciaCupomMapping : IEntityTypeConfiguration<FiscalReferenciaCupom>
{
	public void Configure(EntityTypeBuilder<FiscalReferenciaCupom> builder)
	{
		builder.ToTable("FiscalReferenciaCupom");

		builder.HasKey(x => x.Id);

		builder.Property(x => x.Id)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.FiscalId)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.Coo)
			   .IsRequired();

		builder.Property(x => x.NumeroEcf)
			   .IsRequired();

		// Relacionamentos
		builder.HasOne(x => x.Fiscal)
			   .WithMany(x => x.ReferenciasCupom)
			   .HasForeignKey(x => x.FiscalId);
	}
}
