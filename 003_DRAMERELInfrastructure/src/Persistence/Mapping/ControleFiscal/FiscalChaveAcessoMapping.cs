/*
 * Maps FiscalChaveAcesso records to their own table and ties each one to a parent fiscal record
 * through FiscalId. The parent lists them in its FiscalChavesAcesso collection. The database never
 * generates Id or FiscalId, so the code must set both before saving.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalChaveAcessoMapping : IEntityTypeConfiguration<FiscalChaveAcesso>
{
    public void Configure(EntityTypeBuilder<FiscalChaveAcesso> builder)
    {
        builder.ToTable(nameof(FiscalChaveAcesso));
        builder.HasKey(x => x.Id);
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.FiscalId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.Lote).IsRequired();
        builder.Property(x => x.LoteProtocolo).IsRequired().HasMaxLength(50);
        builder.Property(x => x.ChaveAcesso).IsRequired().HasMaxLength(44);
        // Protocolo, DataAutorizacao and DigestValue are not marked required, so whether they can
        // be null depends on their property types.
        builder.Property(x => x.Protocolo).HasMaxLength(400);
        builder.Property(x => x.DataAutorizacao);
        builder.Property(x => x.DigestValue).HasMaxLength(50);
        
        builder.HasOne(x => x.Fiscal).WithMany(x => x.FiscalChavesAcesso).HasForeignKey(x => x.FiscalId);
    }
}
