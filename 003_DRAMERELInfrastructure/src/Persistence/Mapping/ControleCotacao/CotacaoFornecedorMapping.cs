/*
 * Maps the link between a quotation and a supplier as its own entity with a single Id key. This
 * lets one quotation go to many suppliers and one supplier join many quotations. The key and both
 * foreign keys are required and are set by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleCotacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleCotacao;

public class CotacaoFornecedorMapping : IEntityTypeConfiguration<CotacaoFornecedor>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<CotacaoFornecedor> builder)
    {
        builder.ToTable(nameof(CotacaoFornecedor));
        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever()
            .IsUnicode();

        builder.Property(x => x.CotacaoId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.FornecedorId)
            .IsRequired()
            .ValueGeneratedNever();

        builder.HasOne(x => x.Fornecedor)
            .WithMany(x => x.Cotacoes)
            .HasForeignKey(x => x.FornecedorId);

        builder.HasOne(x => x.Cotacao)
            .WithMany(x => x.Fornecedores)
            .HasForeignKey(x => x.CotacaoId);
    }
}
