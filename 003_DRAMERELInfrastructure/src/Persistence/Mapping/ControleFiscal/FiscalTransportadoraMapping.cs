/*
 * Stores the carrier of a fiscal record as a one-to-one dependent row whose primary key, FiscalId,
 * is also the foreign key to Fiscal, so each Fiscal has at most one carrier row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalTransportadoraMapping : IEntityTypeConfiguration<FiscalTransportadora>
{
	public void Configure(EntityTypeBuilder<FiscalTransportadora> builder)
	{
		builder.ToTable("FiscalTransportadora");

		builder.HasKey(x => x.FiscalId);

		builder.Property(x => x.FiscalId)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.Nome)
			   .IsRequired()
			   .HasMaxLength(180);

		builder.Property(x => x.CPF_CNPJ)
			   .HasMaxLength(20);

		builder.Property(x => x.IE)
			   .HasMaxLength(25);

		builder.Property(x => x.Endereco)
			   .HasMaxLength(180);

		builder.Property(x => x.Cidade)
			   .HasMaxLength(180);

		builder.Property(x => x.UF)
			   .HasMaxLength(2);

		// Relacionamentos
		builder.HasOne(x => x.Fiscal)
			   .WithOne(x => x.Transportadora)
			   .HasForeignKey<FiscalTransportadora>(x => x.FiscalId);
	}
}
