/*
 * Declares storage for Anp records: insert, update and delete one, search many by description, and
 * fetch one by its code string.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IAnpRepository
{
    void Inserir(Anp anp);
	void Atualizar(Anp anp);
	void Eliminar(Anp anp);
	IEnumerable<Anp> ProcurarPorDescricao(string descricao);
	Anp RecuperarPorCodigoAnp(string codigoAnp);
}
