/*
 * Maps FiscalEvento to a table and links each event to two parents: a fiscal record through
 * FiscalId and a Lancamento through LancamentoId. Each parent exposes its own FiscalEventos
 * collection. The application supplies the Id and both foreign keys, since the database never
 * generates them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleFiscal;

public class FiscalEventoMapping : IEntityTypeConfiguration<FiscalEvento>
{
    public void Configure(EntityTypeBuilder<FiscalEvento> builder)
    {
        builder.ToTable(nameof(FiscalEvento));
        builder.HasKey(x => x.Id);
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.FiscalId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.CodigoEvento).IsRequired().HasMaxLength(8);
        builder.Property(x => x.Sequencial).IsRequired();
        builder.Property(x => x.Data).IsRequired();
        // ConteudoXml is the only property in this mapping not marked required, and it holds at
        // most 20000 characters.
        builder.Property(x => x.ConteudoXml).HasMaxLength(20000);
        
        builder.HasOne(x => x.Fiscal).WithMany(x => x.FiscalEventos).HasForeignKey(x => x.FiscalId);
        builder.HasOne(x => x.Lancamento).WithMany(x => x.FiscalEventos).HasForeignKey(x => x.LancamentoId);
    }
}
