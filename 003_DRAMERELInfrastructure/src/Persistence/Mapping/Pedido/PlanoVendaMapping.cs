/*
 * Maps sale plans to the PlanoVenda table, with an assigned Id, a required description of up to
 * 500 characters, and required EspecieValor and ValorMinimo columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class PlanoVendaMapping : IEntityTypeConfiguration<PlanoVenda>
    {
        /// <summary>
        /// PlanoVendaParcela rows point to a plan through PlanoVendaId. That relationship and the
        /// Parcelas collection are configured in the PlanoVendaParcela mapping.
        /// </summary>
        public void Configure(EntityTypeBuilder<PlanoVenda> builder)
        {
            builder.ToTable("PlanoVenda");

            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            builder.Property(x => x.Descricao)
                .IsRequired()
                .HasMaxLength(500);

            builder.Property(x => x.EspecieValor)
                .IsRequired();

            builder.Property(x => x.ValorMinimo)
                .IsRequired();
        }
    }
}
