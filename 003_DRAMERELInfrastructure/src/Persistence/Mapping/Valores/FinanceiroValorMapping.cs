/*
 * Maps the central FinanceiroValor table. The cheque, duplicata, historico, juro and observacao
 * tables extend it by sharing its Id. Each value belongs to one Financeiro and one ContaGrupo, and
 * each of those can hold many values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Valores;
public class FinanceiroValorMapping : IEntityTypeConfiguration<FinanceiroValor>
{
    public void Configure(EntityTypeBuilder<FinanceiroValor> builder)
    {
        builder.ToTable("FinanceiroValor");

        builder.HasKey(x => x.Id);

        // Ids are assigned in code, so the dependent side tables can reuse the same key before
        // anything is saved.
        builder.Property(x => x.Id)
            .ValueGeneratedNever()
            .IsRequired();

        builder.Property(x => x.FinanceiroId)
            .ValueGeneratedNever()
            .IsRequired();

        builder.Property(x => x.ContaId)
            .IsRequired();

        builder.Property(x => x.ContaGrupoId)
            .ValueGeneratedNever()
            .IsRequired();

        builder.Property(x => x.DataVencimento)
            .IsRequired();

        builder.Property(x => x.Numero)
            .IsRequired()
            .HasMaxLength(5);

        builder.Property(x => x.Valor)
            .IsRequired();

        builder.Property(x => x.Saldo)
            .IsRequired();

        builder.Property(x => x.ContaEspecie)
            .IsRequired();

        // Sets a database default for the column. On insert, EF Core leaves the value out while
        // the property still holds the enum's CLR default, so this default applies.
        builder.Property(x => x.ValorEspecie)
            .HasDefaultValue(EEspecieValor.Dinheiro)
            .IsRequired();

        builder.HasOne(x => x.Financeiro)
            .WithMany(x => x.FinanceiroValores)
            .HasForeignKey(x => x.FinanceiroId);

        builder.HasOne(x => x.ContaGrupo)
            .WithMany(x => x.FinanceiroValores)
            .HasForeignKey(x => x.ContaGrupoId);
    }
}
