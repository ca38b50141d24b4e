/*
 * Declares insert, update, delete and fetch-by-Guid for Cobrador records, with no search method.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.Cadastros.Repositories
{
	public interface ICobradorRepository
	{
		void Inserir(Cobrador cobrador);
		void Atualizar(Cobrador cobrador);
		void Eliminar(Cobrador cobrador);
		Cobrador RecuperarPorId(Guid id);
	}
}
