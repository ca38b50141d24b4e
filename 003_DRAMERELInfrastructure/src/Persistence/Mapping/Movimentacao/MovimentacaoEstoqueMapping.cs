/*
 * Maps stock movements to the MovimentacaoEstoque table; each row belongs to one Lancamento and
 * one MovimentacaoGrupo, and both parents list it in their MovimentacoesEstoque collections.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleMarketPlace.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Movimentacao
{
    public class MovimentacaoEstoqueMapping : IEntityTypeConfiguration<MovimentacaoEstoque>
    {
        public void Configure(EntityTypeBuilder<MovimentacaoEstoque> builder)
        {
            builder.ToTable("MovimentacaoEstoque");
            builder.HasKey(x => x.Id);
            
            // EF never generates Id, MovimentacaoGrupoId or LancamentoId; the caller supplies
            // them, or EF copies the foreign keys from attached parent entities.
            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();
            builder.Property(x => x.MovimentacaoGrupoId)
                .IsRequired()
                .ValueGeneratedNever();
            builder.Property(x => x.LancamentoId)
                .IsRequired()
                .ValueGeneratedNever();
            builder.Property(x => x.Operacao)
                .IsRequired();
            // Free text up to 5000 characters; without IsRequired, nullability follows the
            // property's own type.
            builder.Property(x => x.Observacao)
                .HasMaxLength(5000);

            builder.HasOne(x => x.Lancamento)
                .WithMany(y => y.MovimentacoesEstoque)
                .HasForeignKey(x => x.LancamentoId);

            builder.HasOne(x => x.MovimentacaoGrupo)
                .WithMany(y => y.MovimentacoesEstoque)
                .HasForeignKey(x => x.MovimentacaoGrupoId);
        }
    }
}
