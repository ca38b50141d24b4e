/*
 * Declares storage operations for stock counts. A whole count is added, removed, or read by Id, by
 * company, or by count date. Single counted products are updated, removed, or found by count and
 * product.
 */
using DRAMEREL.Domain.ControleInventario.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleInventario.Repositories;

/// <summary>
/// Storage for stock counts and their counted products.
/// </summary>
public interface IInventarioRepository
{
    void Inserir(Inventario inventario);
    void Eliminar(Inventario inventario);
    Inventario RecuperaPorId(Guid id);
    IEnumerable<Inventario> RecuperaPorEmpresaId(byte empresaId);
    Inventario RecuperaPorDataInventario(byte empresaId, DateTime dataInventario);
    /// <summary>
    /// Counts themselves have no update method here; only their products are updated.
    /// </summary>
    void AtualizarProduto(InventarioProduto produto);
    void EliminarProdutoInventario(InventarioProduto produto);
    InventarioProduto RecuperarProdutoPorInventarioIdEProdutoId(Guid inventarioId, Guid produtoId);
}
