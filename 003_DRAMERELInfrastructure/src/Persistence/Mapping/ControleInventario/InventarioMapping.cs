/*
 * Maps Inventario to a table and joins each inventory to three parents: an Empresa, a Lancamento
 * and a Funcionario. Each parent lists it in its Inventarios collection. Id, FuncionarioId and
 * LancamentoId are set by the application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DRAMEREL.Domain.ControleInventario.Entities;

namespace DRAMEREL.Infrastructure.Persistence.Mapping.ControleInventario;

public class InventarioMapping : IEntityTypeConfiguration<Inventario>
{
    public void Configure(EntityTypeBuilder<Inventario> builder)
    {
        builder.ToTable(nameof(Inventario));
        
        builder.HasKey(x => x.Id); 
        builder.Property(x => x.Id).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.EmpresaId).IsRequired();
        builder.Property(x => x.FuncionarioId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.LancamentoId).IsRequired().ValueGeneratedNever();
        builder.Property(x => x.DataInventario).IsRequired();
        
        // These foreign keys are required, so EF Core treats each relationship as required and, by
        // convention, cascades deletes from the parent.
        builder.HasOne(x => x.Empresa).WithMany(x => x.Inventarios).HasForeignKey(x => x.EmpresaId);
        builder.HasOne(x => x.Lancamento).WithMany(x => x.Inventarios).HasForeignKey(x => x.LancamentoId);
        builder.HasOne(x => x.Funcionario).WithMany(x => x.Inventarios).HasForeignKey(x => x.FuncionarioId);
    }
}
