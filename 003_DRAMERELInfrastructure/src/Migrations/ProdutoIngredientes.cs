/*
 * An Entity Framework Core migration that adds a link table recording which products go into a
 * produced product and in what quantity. Up creates the table with its keys and index, and Down
 * drops the table again.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext( typeof( DRAMERELContext ) )]
    [Migration( "20210426142531_ProdutoIngredientes" )]
    public partial class ProdutoIngredientes : Migration
    { 
        protected override void Up( MigrationBuilder migrationBuilder )
        {
            // Creates the product-ingredient link table: one row per produced product and
            // ingredient, with the quantity used. All three columns are non-nullable.
            migrationBuilder.CreateTable( 
                name: "ProdutoIngrediente", 
                columns: table => 
                    new { 
                       ProdutoProduzidoId = table.Column<Guid>( nullable: false ),
                       ProdutoIngredienteId = table.Column<Guid>( nullable: false ),
                       Quantidade = table.Column<decimal>( nullable: false )
                    }, constraints: table =>
                       { 
                           // The composite key lets each ingredient appear only once per produced
                           // product. Because ProdutoProduzidoId leads that key, lookups by
                           // produced product can use the key's index, so only the ingredient
                           // column gets an index of its own further down.
                           table.PrimaryKey( "PK_ProdutoIngrediente", x => new { x.ProdutoProduzidoId, x.ProdutoIngredienteId } );
                           // Both foreign keys point at Produto.Id, so the same product can be a
                           // produced item in one row and an ingredient in another. With cascade,
                           // deleting a product removes every row where it appears on either side.
                           table.ForeignKey(
                               name: "FK_ProdutoIngrediente_Produto_ProdutoIngredienteId",
                               column: x => x.ProdutoIngredienteId,
                               principalTable: "Produto",
                               principalColumn: "Id",
                               onDelete: ReferentialAction.Cascade );
                           table.ForeignKey(
                               name: "FK_ProdutoIngrediente_Produto_ProdutoProduzidoId",
                               column: x => x.ProdutoProduzidoId,
                               principalTable: "Produto",
                               principalColumn: "Id",
                               onDelete: ReferentialAction.Cascade );
                       } );
            migrationBuilder.CreateIndex( 
                name: "IX_ProdutoIngrediente_ProdutoIngredienteId", 
                table: "ProdutoIngrediente", 
                column: "ProdutoIngredienteId" );
            
        }

        protected override void Down( MigrationBuilder migrationBuilder ) 
        {
            // Dropping the table also removes its keys and index, so Down needs no separate steps
            // to undo them.
            migrationBuilder.DropTable( name: "ProdutoIngrediente" ); 

        }
    }
}
