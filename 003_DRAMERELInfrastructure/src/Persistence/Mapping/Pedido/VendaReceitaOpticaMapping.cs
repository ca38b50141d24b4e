/*
 * Maps an optical prescription attached to a sale, keyed by VendaId shared with Venda so a sale
 * has at most one, and links it to the Medico whose ReceitasOpticas lists it. The measurements
 * form four groups, Longe and Perto for Direito and Esquerdo, each with the same four string
 * fields, plus Adicao.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Manifesto.Entities;
using DRAMEREL.Domain.Pedido.Entities;
using System.Xml.Serialization;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Pedido
{
    public class VendaReceitaOpticaMapping : IEntityTypeConfiguration<VendaReceitaOptica>
    {
        public void Configure(EntityTypeBuilder<VendaReceitaOptica> builder)
        {
            builder.ToTable("VendaReceitaOptica");
            // VendaId gets no property setup here, unlike the other sale tables, so its generation
            // and nullability follow EF conventions.
            builder.HasKey(x => x.VendaId);

            // Required, so each prescription must name an existing doctor.
            builder.Property(x => x.MedicoId)
                .IsRequired()
                .ValueGeneratedNever();
            
            // Each measurement is a string of at most eight characters; a value such as -12.75
            // uses six. None is marked required, and EF does not check lengths before saving.
            builder.Property(x => x.LongeDireitoEsferico)
                .HasMaxLength(8);
            builder.Property(x => x.LongeDireitoCilindrico)
                .HasMaxLength(8);
            builder.Property(x => x.LongeDireitoEixo)
                .HasMaxLength(8);
            builder.Property(x => x.LongeDireitoDP)
                .HasMaxLength(8);

            builder.Property(x => x.LongeEsquerdoEsferico)
                .HasMaxLength(8);
            builder.Property(x => x.LongeEsquerdoCilindrico)
                .HasMaxLength(8);
            builder.Property(x => x.LongeEsquerdoEixo)
                .HasMaxLength(8);
            builder.Property(x => x.LongeEsquerdoDP)
                .HasMaxLength(8);

            builder.Property(x => x.PertoDireitoEsferico)
                .HasMaxLength(8);
            builder.Property(x => x.PertoDireitoCilindrico)
                .HasMaxLength(8);
            builder.Property(x => x.PertoDireitoEixo)
                .HasMaxLength(8);
            builder.Property(x => x.PertoDireitoDP)
                .HasMaxLength(8);

            builder.Property(x => x.PertoEsquerdoEsferico)
                .HasMaxLength(8);
            builder.Property(x => x.PertoEsquerdoCilindrico)
                .HasMaxLength(8);
            builder.Property(x => x.PertoEsquerdoEixo)
                .HasMaxLength(8);
            builder.Property(x => x.PertoEsquerdoDP)
                .HasMaxLength(8);

            // Adicao is a single value, not split by eye.
            builder.Property(x => x.Adicao)
                .HasMaxLength(8);

            builder.Property(x => x.Observacao)
                .HasMaxLength(1000);

            builder.HasOne(x => x.Venda)
                .WithOne(y => y.ReceitaOptica)
                .HasForeignKey<VendaReceitaOptica>(x => x.VendaId);

            builder.HasOne(x => x.Medico)
                .WithMany(y => y.ReceitasOpticas)
                .HasForeignKey(x => x.MedicoId);
        }
    }
}
