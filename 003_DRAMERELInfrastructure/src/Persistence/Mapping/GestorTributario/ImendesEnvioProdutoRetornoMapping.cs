/*
 * Maps ImendesEnvioProdutoRetorno as a one-to-one companion of ImendesEnvioProduto that shares its
 * key, with code columns of fixed maximum lengths and a set of numeric columns left to convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.GestorTributario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.GestorTributario
{
    public class IMendesEnvioProdutoRetornoMapping : IEntityTypeConfiguration<ImendesEnvioProdutoRetorno>
    {
        public void Configure(EntityTypeBuilder<ImendesEnvioProdutoRetorno> builder)
        {
            builder.ToTable("ImendesEnvioProdutoRetorno");
            // The foreign key is also the primary key, so each ImendesEnvioProduto can have at
            // most one Retorno, and a Retorno must be inserted with the id of an existing
            // ImendesEnvioProduto.
            builder.HasKey(x => x.ImendesEnvioProdutoId);

            builder.Property(x => x.ImendesEnvioProdutoId)
                .IsRequired()
                .ValueGeneratedNever();

            // Ncm is the only required text column here, and the code columns below only get a
            // length limit, so they stay nullable wherever their CLR type allows null.
            builder.Property(x => x.Ncm)
                .IsRequired()
                .HasMaxLength(8);

            builder.Property(x => x.Cest)
                .HasMaxLength(7);

            builder.Property(x => x.CfopCompra)
                .HasMaxLength(4);

            builder.Property(x => x.CfopVenda)
                .HasMaxLength(4);

            builder.Property(x => x.Cst)
                .HasMaxLength(3);

            builder.Property(x => x.Csosn)
                .HasMaxLength(4);

            // Property calls with no facets, like these numeric ones, add nothing beyond EF Core
            // conventions, so each property's CLR type decides its nullability and column type.
            builder.Property(x => x.ModBc);

            builder.Property(x => x.AliquotaIcms);

            builder.Property(x => x.AliquotaIcmsPDV);

            builder.Property(x => x.ReducaoIcms);

            builder.Property(x => x.ReducaoIcmsSt);

            builder.Property(x => x.ModBcSt);

            builder.Property(x => x.AliquotaIcmsSt);

            builder.Property(x => x.Mvast);

            builder.Property(x => x.PautaSt);

            builder.Property(x => x.AliquotaIpi);

            builder.Property(x => x.CstIpi)
                .HasMaxLength(2);

            builder.Property(x => x.CstPisCofinsEntrada)
                .HasMaxLength(2);

            builder.Property(x => x.CstPisCofinsSaida)
                .HasMaxLength(2);

            builder.Property(x => x.PisCofinsNatureza)
                .HasMaxLength(3);

            builder.Property(x => x.SimbPdv)
                .HasMaxLength(2);

            builder.Property(x => x.CodigoAnp)
                .HasMaxLength(9);

            builder.HasOne(x => x.ImendesEnvioProduto)
                .WithOne(x => x.ImendesEnvioProdutoRetorno)
                .HasForeignKey<ImendesEnvioProdutoRetorno>(x => x.ImendesEnvioProdutoId);
        }
    }
}
