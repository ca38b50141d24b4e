using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.Cadastros;

/// <summary>
/// Maps the person record shared by clients, suppliers, employees, companies and accountants.
/// Those links are configured from their own mappings, except the companies'.
/// </summary>
public class PessoaMapping : IEntityTypeConfiguration<Pessoa>
{
    public void Configure(EntityTypeBuilder<Pessoa> builder)
    {
        builder.ToTable("Pessoa");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.Id)
            .IsRequired()
            .ValueGeneratedNever();

        builder.Property(x => x.Nome)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(x => x.Apelido)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(x => x.DataNascimento);

        // CPF or CNPJ, digits only, stored in this table in a column named Documento. It and
        // the columns below are optional: IsRequired(false) overrides the plain string
        // declarations, which EF Core would otherwise read as required.
        builder.OwnsOne(x => x.CpfCnpj)
            .Property(x => x.Documento)
            .HasColumnName("Documento")
            .IsRequired(false)
            .HasMaxLength(14);
        // DocumentoValido is computed and has no column.
        builder.OwnsOne(x => x.CpfCnpj).Ignore(x => x.DocumentoValido);

        builder.Property(x => x.Rg)
            .IsRequired(false)
            .HasMaxLength(20);

        builder.Property(x => x.IE)
            .IsRequired(false)
            .HasMaxLength(20);

        builder.Property(x => x.Logradouro)
            .IsRequired(false)
            .HasMaxLength(150);

        builder.Property(x => x.Numero)
            .IsRequired(false)
            .HasMaxLength(10);

        builder.Property(x => x.Complemento)
            .IsRequired(false)
            .HasMaxLength(150);

        builder.Property(x => x.Bairro)
            .IsRequired(false)
            .HasMaxLength(100);

        // Formatted postal code such as 12345-678.
        builder.Property(x => x.Cep)
            .IsRequired(false)
            .HasMaxLength(9);

        // Phone, mobile and fax share the 25-character limit of PessoaScope.
        builder.Property(x => x.Telefone)
            .IsRequired(false)
            .HasMaxLength(25);

        builder.Property(x => x.Celular)
            .IsRequired(false)
            .HasMaxLength(25);

        builder.Property(x => x.Fax)
            .IsRequired(false)
            .HasMaxLength(25);

        // Wide enough for several addresses in one field.
        builder.Property(x => x.Email)
            .IsRequired(false)
            .HasMaxLength(5000);

        // The city is optional.
        builder.HasOne(x => x.Cidade)
            .WithMany(x => x.Pessoas)
            .HasForeignKey(x => x.CidadeId);

        builder.HasMany(x => x.Empresas)
            .WithOne(x => x.Pessoa)
            .HasForeignKey(x => x.PessoaId);
    }
}
