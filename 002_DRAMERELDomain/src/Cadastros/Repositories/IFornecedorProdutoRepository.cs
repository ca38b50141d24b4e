/*
 * Records supplier-product links and checks whether a given product and supplier pair already
 * exists.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IFornecedorProdutoRepository
{
	void Inserir(FornecedorProduto fornecedorProduto);
	bool ExisteFornecedorProduto(Guid produtoId, Guid fornecedorId);
}
