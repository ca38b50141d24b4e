/*
 * Maps cheque details to their own table. The table shares the primary key of the FinanceiroValor
 * row it extends, so a value has at most one cheque row. Each cheque also belongs to one
 * CaixaAbertura, which can hold many cheques.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorChequeMapping : IEntityTypeConfiguration<FinanceiroValorCheque>
{
    public void Configure(EntityTypeBuilder<FinanceiroValorCheque> builder)
    {
        builder.ToTable("FinanceiroValorCheque");

        // This key is also the foreign key to FinanceiroValor below, and the database never
        // generates it, so the caller must copy the parent's Id in before saving.
        builder.HasKey(x => x.FinanceiroValorId);

        builder.Property(x => x.FinanceiroValorId)
            .IsRequired().ValueGeneratedNever();

        builder.Property(x => x.Banco)
            .IsRequired()
            .HasMaxLength(3);

        builder.Property(x => x.Numero)
            .IsRequired()
            .HasMaxLength(10);
                
        // Cpf is stored as an owned type in this same table. DocumentoValido is left unmapped, and
        // Documento is given the plain column name Documento instead of EF Core's default prefixed
        // name.
        builder.OwnsOne(x => x.Cpf, cpf =>
        {
            cpf.Ignore(t => t.DocumentoValido);            
            cpf.Property(t => t.Documento).HasColumnName("Documento").HasMaxLength(14);
        });
        
        builder.Property(x => x.Emitente)
            .IsRequired()
            .HasMaxLength(150);        

        builder.Property(x => x.Devolvido)
            .IsRequired();

        builder.Property(x => x.Status)
            .IsRequired();

        builder.Property(x => x.CaixaAberturaId)
            .IsRequired();

        builder.HasOne(x => x.FinanceiroValor)
            .WithOne(x => x.FinanceiroValorCheque)
            .HasForeignKey<FinanceiroValorCheque>(x => x.FinanceiroValorId);

        builder.HasOne(x => x.CaixaAbertura)
            .WithMany(x => x.FinanceiroValorCheques)
            .HasForeignKey(x => x.CaixaAberturaId);
    }
}
