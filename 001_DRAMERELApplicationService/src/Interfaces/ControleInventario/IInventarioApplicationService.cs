/*
 * Declares inventory operations where the inventory Guid is the main key and lookups can also use
 * a byte company id.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleInventario;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleInventario
{
    public interface IInventarioApplicationService
    {
        void Criar(NovoInventarioViewModel novoInventario);
        /// <summary>
        /// Changing or removing a product needs the inventory Guid as well, so a product is always
        /// addressed within one inventory.
        /// </summary>
        void AlterarProduto(Guid inventarioId, InventarioProdutoViewModel produto);
        void EliminarInventario(Guid inventarioId);
        InventarioViewModel RecuperarPorId(Guid id);
        /// <summary>
        /// Looks up by byte company id together with a DateTime.
        /// </summary>
        InventarioViewModel RecuperarPorDataInventario(byte empresaId, DateTime dataInventario);
        List<InventarioBuscarViewModel> RecuperaInventariosAbertos(byte empresaId);
        void RemoverProdutoInventarioPorId(Guid inventarioId, Guid produtoId);
    }
}
