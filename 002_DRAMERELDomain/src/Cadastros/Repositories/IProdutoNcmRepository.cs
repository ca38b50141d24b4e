/*
 * Declares ProdutoNcm storage keyed by the NCM code string rather than a Guid, with a text search.
 */
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoNcmRepository
{
	void Inserir(ProdutoNcm produtoNcm);
	void Atualizar(ProdutoNcm produtoNcm);
	void Eliminar(ProdutoNcm produtoNcm);
	ProdutoNcm RecuperarPorId(string ncm);
	IEnumerable<ProdutoNcm> ProcurarPorTexto(string texto);
}
