/*
 * Stores the vehicle and driver data of a fiscal record as a one-to-one dependent row keyed by
 * FiscalId, the key it shares with Fiscal, so a Fiscal has at most one such row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalTransportadoraVeiculoMapping : IEntityTypeConfiguration<FiscalTransportadoraVeiculo>
{
	public void Configure(EntityTypeBuilder<FiscalTransportadoraVeiculo> builder)
	{
		builder.ToTable("FiscalTransportadoraVeiculo");

		builder.HasKey(x => x.FiscalId);

		// Since EF Core never generates this value, FiscalId must hold an existing Fiscal's key
		// before the row is saved.
		builder.Property(x => x.FiscalId)
			   .IsRequired()
			   .ValueGeneratedNever();

		builder.Property(x => x.NomeMotorista)
			   .HasMaxLength(180);

		builder.Property(x => x.CPFMotorista)
			   .HasMaxLength(18);

		builder.Property(x => x.Placa)
			   .HasMaxLength(10);

		builder.Property(x => x.UF)
			   .HasMaxLength(2);

		// Relacionamentos
		builder.HasOne(x => x.Fiscal)
			   .WithOne(x => x.TransportadoraVeiculo)
			   .HasForeignKey<FiscalTransportadoraVeiculo>(x => x.FiscalId);
	}
}
