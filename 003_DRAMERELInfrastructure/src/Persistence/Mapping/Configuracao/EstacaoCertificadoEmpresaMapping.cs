/*
 * Maps the link rows that hold a certificate serial number and an optional password for a station
 * within a company. The key is the pair of both ids, so each station–company pair holds one
 * certificate entry. The two many-to-one links expose these rows from both sides, through the
 * Certificados collections on the station and on the company.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Configuracao
{
    public class EstacaoCertificadoEmpresaMapping : IEntityTypeConfiguration<EstacaoCertificadoEmpresa>
    {
        public void Configure(EntityTypeBuilder<EstacaoCertificadoEmpresa> builder)
        {
            builder.ToTable("EstacaoCertificadoEmpresa");
            builder.HasKey(x => new { x.EstacaoId, x.EmpresaId });

            builder.Property(x => x.EstacaoId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.EmpresaId).IsRequired().ValueGeneratedNever();
            builder.Property(x => x.CertificadoSerialNumber).IsRequired().HasMaxLength(300);
            builder.Property(x => x.CertificadoSenha).HasMaxLength(20);

            builder.HasOne(x => x.Estacao)
                .WithMany(x => x.Certificados)
                .HasForeignKey(x => x.EstacaoId);

            builder.HasOne(x => x.Empresa)
                .WithMany(x => x.Certificados)
                .HasForeignKey(x => x.EmpresaId);
        }
    }
}
