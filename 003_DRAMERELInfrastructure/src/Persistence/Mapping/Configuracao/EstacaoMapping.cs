using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Enums;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Configuracao
{
    public class EstacaoMapping : IEntityTypeConfiguration<Estacao>
    {
        public void Configure(EntityTypeBuilder<Estacao> builder)
        {
            builder.ToTable("Estacao");
            builder.HasKey(x => x.Id);

            // Id and CaixaId are never generated, so the caller assigns the station Id and a
            // nullable CaixaId is stored as given.
            builder.Property(x => x.Id).ValueGeneratedNever();
            builder.Property(x => x.NomeEstacao).IsRequired().HasMaxLength(100);
            builder.Property(x => x.CaixaId).ValueGeneratedNever();
            builder.Property(x => x.TipoDocumentoFiscal).IsRequired();
            builder.Property(x => x.ImpressoraFiscal).HasMaxLength(300);
            builder.Property(x => x.ImpressoraCozinha).HasMaxLength(300);
            builder.Property(x => x.CertificadoSerialNumber).HasMaxLength(300);
            builder.Property(x => x.CertificadoSenha).HasMaxLength(20);
            builder.Property(x => x.SatCodigoAtivacao).HasMaxLength(40);
            // HasDefaultValue applies only when EF Core sees the CLR default on insert, so an
            // explicit value equal to the CLR default is replaced by ETipoTef.Nenhum.
            builder.Property(x => x.TipoTef).IsRequired().HasDefaultValue(ETipoTef.Nenhum);
            builder.Property(x => x.TefIdEmpresa);
            builder.Property(x => x.TefIdFilial);
            builder.Property(x => x.TefIpServidor).HasMaxLength(30);
            builder.Property(x => x.TefPdv);
            // The same default rule applies here: an unset print layout is saved as
            // ELayoutImpressao.Bobina by the database.
            builder.Property(x => x.LayoutImpressao).IsRequired().HasDefaultValue(ELayoutImpressao.Bobina);
            builder.Property(x => x.UsuarioDefaultId);
            builder.Property(x => x.AutoAtendimento);
            // This property has a default but is not marked required, so the scale protocol falls
            // back to EProtocoloBalancaCheckout.PcScale when left at the CLR default.
            builder.Property(x => x.ProtocoloBalancaCheckout).HasDefaultValue(EProtocoloBalancaCheckout.PcScale);

            // ValidationResult is ignored, so it has no column and is never saved or loaded.
            builder.Ignore(x => x.ValidationResult);

            builder.HasOne(x => x.Caixa)
                .WithMany(x => x.Estacoes)
                .HasForeignKey(x => x.CaixaId);

            // The default user link is optional when UsuarioDefaultId is nullable, and it lets a
            // user see every station that defaults to them.
            builder.HasOne(x => x.UsuarioDefault)
                .WithMany(x => x.Estacoes)
                .HasForeignKey(x => x.UsuarioDefaultId);
        }
    }
}
