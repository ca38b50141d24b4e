/*
 * Declares insert, update, fetch by Guid and search by name for Motoboy records, with no delete.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
	public interface IMotoboyRepository
	{
		void Inserir(Motoboy motoboy);
		void Atualizar(Motoboy motoboy);
		Motoboy RecuperarPorId(Guid id);
		IEnumerable<Motoboy> ProcurarPorNome(string nome);
	}
}
