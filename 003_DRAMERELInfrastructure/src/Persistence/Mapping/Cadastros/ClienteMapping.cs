/*
 * Configures storage of Cliente: its key, the required credit and closing settings, and length
 * limits on the billing, work and spouse fields. It gives the registration date and two flags
 * database defaults and links each client to a person, a marketing referral and a fiscal nature.
 * ValidationResult is kept out of the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

internal class ClienteMapping : IEntityTypeConfiguration<Cliente>
{
    public void Configure(EntityTypeBuilder<Cliente> builder)
    {
        builder.ToTable(nameof(Cliente));
        builder.HasKey(x => x.Id);
        // Id is never generated, so a new client needs its Id set before it is added.
        builder.Property(x => x.Id).ValueGeneratedNever();

        builder.Property(x => x.LimiteCredito).IsRequired();
        builder.Property(x => x.FormaFechamento).IsRequired();
        builder.Property(x => x.DiaFechamento).IsRequired();
        builder.Property(x => x.Observacao).HasMaxLength(1000);

        // PessoaId is the foreign key, so one person can have many client records.
        builder.HasOne(x => x.Pessoa)
            .WithMany(p => p.Clientes)
            .HasForeignKey(f => f.PessoaId);

        // HasDefaultValue makes the database supply this fixed value when EF omits the column on
        // insert, which EF does while the property still holds its CLR default.
        builder.Property(x => x.DataCadastro)
               .IsRequired()
               .HasDefaultValue(new DateTime(2020, 1, 10));

        // A false value here is left to the database default, which is also false.
        builder.Property(x => x.Eliminado).IsRequired().HasDefaultValue(false);

        builder.Property(x => x.VenderPrecoCusto).IsRequired().HasDefaultValue(false);


        builder.Property(x => x.AvisoCobranca).HasMaxLength(300);
        builder.Property(x => x.AvisoVenda).HasMaxLength(300);

        builder.Property(x => x.CobrancaLogradouro).HasMaxLength(150);
        builder.Property(x => x.CobrancaNumero).HasMaxLength(10);
        builder.Property(x => x.CobrancaComplemento).HasMaxLength(150);
        builder.Property(x => x.CobrancaBairro).HasMaxLength(100);
        builder.Property(x => x.CobrancaCidade);
        // Two characters fit a Brazilian state abbreviation, and the CEP limit of 9 fits a postal
        // code written with its hyphen.
        builder.Property(x => x.CobrancaUF).HasMaxLength(2);
        builder.Property(x => x.CobrancaCep).HasMaxLength(9);


        builder.Property(x => x.TrabalhoLogradouro).HasMaxLength(150);
        builder.Property(x => x.TrabalhoNumero).HasMaxLength(10);
        builder.Property(x => x.TrabalhoComplemento).HasMaxLength(150);
        builder.Property(x => x.TrabalhoBairro).HasMaxLength(100);
        builder.Property(x => x.TrabalhoCidade).HasMaxLength(150);
        builder.Property(x => x.TrabalhoUF).HasMaxLength(2);
        builder.Property(x => x.TrabalhoCep).HasMaxLength(9);

        builder.Property(x => x.ConjugeNome).HasMaxLength(150);
        // Fourteen characters fit a CPF written with its dots and hyphen.
        builder.Property(x => x.ConjugeCpf).HasMaxLength(14);
        builder.Property(x => x.ConjugeRg).HasMaxLength(15);

        builder.Property(x => x.ConjugeTrabalhoNumero).HasMaxLength(10);
        builder.Property(x => x.ConjugeTrabalhoComplemento).HasMaxLength(150);
        builder.Property(x => x.ConjugeTrabalhoBairro).HasMaxLength(100);
        builder.Property(x => x.ConjugeTrabalhoCidade).HasMaxLength(150);
        builder.Property(x => x.ConjugeTrabalhoUF).HasMaxLength(2);
        builder.Property(x => x.ConjugeTrabalhoCep).HasMaxLength(9);

        builder.HasOne(x => x.IndicacaoMarketing).WithMany(x => x.Clientes).HasForeignKey(x => x.IndicacaoMarketingId);
        builder.HasOne(x => x.FiscalNatureza).WithMany(x => x.Clientes).HasForeignKey(x => x.FiscalNaturezaId);

        // ValidationResult gets no column and is never loaded or saved.
        builder.Ignore(p => p.ValidationResult);
    }
}
