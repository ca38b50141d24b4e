using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
/// <summary>
/// Has no delete; types are only inserted or updated.
/// </summary>
public interface IFuncionarioTipoRepository
{
	void Inserir(FuncionarioTipo tipo);
	void Atualizar(FuncionarioTipo tipo);
	FuncionarioTipo RecuperarPorId(Guid id);
	IEnumerable<FuncionarioTipo> RecuperarPorNomeTipo(string nomeTipo);
}
