/*
 * Declares ProdutoModelo storage; its parameters are named for a category, but every method works
 * on ProdutoModelo.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoModeloRepository
{
	void Inserir(ProdutoModelo categoria);
	void Atualizar(ProdutoModelo categoria);
	ProdutoModelo RecuperarPorId(Guid categoriaId);
	IEnumerable<ProdutoModelo> ProcurarPorNomeCategoria(string nomeCategoria);
}
