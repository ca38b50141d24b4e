/*
 * Maps Funcao to its own table, with an Id the application assigns and two required text columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.DefinicaoAcesso
{
    public class FuncaoMapping : IEntityTypeConfiguration<Funcao>
    {
        public void Configure(EntityTypeBuilder<Funcao> builder)
        {
            builder.ToTable("Funcao");
            builder.HasKey(x => x.Id);

            builder.Property(x => x.Id)
                .IsRequired()
                .ValueGeneratedNever();

            // Both text columns are NOT NULL and limited to 1000 characters, and
            // AcessoNegadoMapping links AcessoNegado rows to Funcao through FuncaoId.
            builder.Property(x => x.Caminho)
                .IsRequired()
                .HasMaxLength(1000);

            builder.Property(x => x.Descricao)
                .IsRequired()
                .HasMaxLength(1000);
        }
    }
}
