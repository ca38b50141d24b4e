/*
 * Tells EF Core how to store each company's settings for which fiscal files and monthly reports go
 * to the EmailDestinatario address. The table is keyed by EmpresaId alone, and that same column is
 * the foreign key of the one-to-one link to Empresa. So it holds at most one row per company, and
 * the row shares its identity with that company.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Configuracao
{
    public class ConfiguracaoEnvioArquivosContadorMapping : IEntityTypeConfiguration<ConfiguracaoEnvioArquivosContador>
    {
        public void Configure(EntityTypeBuilder<ConfiguracaoEnvioArquivosContador> builder)
        {
            builder.ToTable("ConfiguracaoEnvioArquivosContador");
            builder.HasKey(x => x.EmpresaId);

            // ValueGeneratedNever means the caller must set EmpresaId to an existing company's id
            // before saving. EF Core will not produce one.
            builder.Property(x => x.EmpresaId).IsRequired().ValueGeneratedNever();

            builder.Property(x => x.EmailDestinatario).IsRequired();

            #region XML e SPED Fiscal
            // These flags carry no IsRequired call, so whether each column allows null follows
            // from its CLR type.
            builder.Property(x => x.XmlCompras);
            builder.Property(x => x.XmlNFes);
            builder.Property(x => x.XmlNFCes);
            builder.Property(x => x.XmlCFeSat);
            builder.Property(x => x.SpedFiscal);
            builder.Property(x => x.SpedFiscalEstoqueMensal);
            builder.Property(x => x.SpedContribuicoes);
            #endregion

            #region Fechamento Mensal
            builder.Property(x => x.RelatorioPosicaoEstoque);
            builder.Property(x => x.RelatorioLucratividade);
            builder.Property(x => x.RelatorioProdutosVendidosPorTributo);
            builder.Property(x => x.ResumoLmc);
            #endregion

            builder.HasOne(x => x.Empresa)
                .WithOne(x => x.EnvioArquivosContador)
                .HasForeignKey<ConfiguracaoEnvioArquivosContador>(x => x.EmpresaId);
        }
    }
}
