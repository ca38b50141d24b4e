/*
 * Declares product stock persistence per product and company, plus recording of cost changes
 * through ProdutoEstoqueAlteracaoCusto.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoEstoqueRepository
{
	ProdutoEstoque RecuperarPorId(Guid id);
	/// <summary>
	/// Takes the same parameters as RecuperarEstoquePorProdutoIdEmpresaId below; the contract alone
	/// does not tell the two apart.
	/// </summary>
	ProdutoEstoque RecuperarPorProdutoIdEmpresaId(Guid produtoId, byte empresaId);
	IEnumerable<ProdutoEstoque> RecuperarPorProdutoId(Guid produtoId);
	void Inserir(ProdutoEstoque estoque);
	void Atualizar(ProdutoEstoque estoque);
	void Eliminar(ProdutoEstoque estoque);
	/// <summary>
	/// Returns the stock rows for one company.
	/// </summary>
	IEnumerable<ProdutoEstoque> RecuperarEstoqueAtual(byte empresaId);
	ProdutoEstoque RecuperarEstoquePorProdutoIdEmpresaId(Guid produtoId, byte empresaId);
	void InserirAlteracaoCusto(ProdutoEstoqueAlteracaoCusto item);
}
