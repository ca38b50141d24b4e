/*
 * Builds and runs a raw SQL query, through Dapper on the context's connection, that lists one
 * company's cheque values with their launch date, due date, company and cash register description.
 * A fixed select with inner joins is followed by a WHERE clause built from whichever filter fields
 * are set. The filter values go in as named parameters rather than into the query text. The inner
 * joins leave out any cheque that lacks a joined record, such as a cash opening, employee or
 * person.
 */
using Dapper;
using DRAMEREL.Domain.Valores.Commands.ChequeCommands;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.Valores;

public class ChequeRepository : IChequeRepository
{
	DRAMERELContext _context;

	public ChequeRepository(DRAMERELContext context)
	{
		_context = context;
	}

	public List<FinanceiroValorChequeViewCommand> Consulta(ChequeFiltroCommand filtro)
	{
		string query = "Select FVC.\"FinanceiroValorId\" AS FinanceiroValorChequeId, " +
						"L.\"DataLancamento\", " +
						"FV.\"DataVencimento\", " +
						"FVC.\"Banco\", " +
						"FV.\"Valor\", " +
						"FVC.\"Numero\", " +
						"FVC.\"Emitente\", " +
						"FVC.\"Devolvido\", " +
						"E.\"Identificacao\" AS Empresa, " +
						"C.\"Descricao\" AS Caixa " +
						"From \"FinanceiroValorCheque\" AS FVC " +
						"Inner Join \"FinanceiroValor\" AS FV On FVC.\"FinanceiroValorId\" = FV.\"Id\" " +
						"Inner Join \"Financeiro\" AS F On FV.\"FinanceiroId\" = F.\"Id\" " +
						"Inner Join \"Lancamento\" AS L On F.\"LancamentoId\" = L.\"Id\" " +
						"Inner Join \"Empresa\" As E On L.\"EmpresaId\" = E.\"Id\" " +
						"Inner Join \"CaixaAbertura\" AS CA On FVC.\"CaixaAberturaId\" = CA.\"Id\" " +
						"Inner Join \"Caixa\" AS C On C.\"Id\" = CA.\"CaixaId\" " +
						"Inner Join \"Funcionario\" As FN On CA.\"FuncionarioId\" = FN.\"Id\" " +
						"Inner Join \"Pessoa\" AS P On FN.\"PessoaId\" = P.\"Id\"";
		// The company condition is always present, so every other condition can start with And.
		var queryWhere = " Where L.\"EmpresaId\" = @empresaId";

		// The Pendente and Baixado choices put the literal status 0 or 1 into the text; Devolvido
		// checks the separate returned flag instead.
		if(filtro.Tipo == ETipoChequeFiltro.Pendente)
			queryWhere += $" And FVC.\"Status\" = {0:D}";

		if (filtro.Tipo == ETipoChequeFiltro.Baixado)
			queryWhere += $" And FVC.\"Status\" = {1:D}";			

		if (filtro.Tipo == ETipoChequeFiltro.Devolvido)
			queryWhere += " And FVC.\"Devolvido\" = 'true'";

		if (filtro.CaixaAberturaId != null)
			queryWhere += " And FVC.\"CaixaAberturaId\" = @caixaAberturaId";

		// Both bounds give an inclusive Between, and a start alone gives an open-ended >=. An end
		// date without a start adds no condition.
		if (filtro.DataLancamentoInicial != null)
			queryWhere += filtro.DataLancamentoFinal != null
				? " And L.\"DataLancamento\" Between @dataLancamentoInicial and @dataLancamentoFinal"
				: " And L.\"DataLancamento\" >= @dataLancamentoInicial";

		if (filtro.DataVencimentoInicial != null)
			queryWhere += filtro.DataVencimentoFinal != null
				? " And FV.\"DataVencimento\" Between @dataVencimentoInicial and @dataVencimentoFinal"
				: " And FV.\"DataVencimento\" >= @dataVencimentoInicial";

		if (filtro.DataVencimento != null)
			queryWhere += " And FV.\"DataVencimento\" = @dataVencimento";

		if (!string.IsNullOrEmpty(filtro.Banco))
			queryWhere += " And FVC.\"Banco\" = @banco";

		if (!string.IsNullOrEmpty(filtro.NumeroCheque))
			queryWhere += " And FVC.\"Numero\" = @numeroCheque";

		if (filtro.Valor > 0)
			queryWhere += " And FV.\"Valor\" = @valor";

		if (!string.IsNullOrEmpty(filtro.Emitente))
		{
			queryWhere += " And FVC.\"Emitente\" like @emitente";
			// The wildcard is appended on the caller's filter object itself, which turns the LIKE
			// into a prefix match: "Sil" becomes "Sil%".
			filtro.Emitente += "%";
		}

		query += queryWhere + " ORDER BY FVC.\"Emitente\", FV.\"DataVencimento\"";

		// Every parameter is passed on each call, even those the built text does not reference.
		return _context.Connection().Query<FinanceiroValorChequeViewCommand>(query, new
		{
			EmpresaId = filtro.EmpresaId,
			CaixaAberturaId = filtro.CaixaAberturaId,
			DataLancamentoInicial = filtro.DataLancamentoInicial,
			DataLancamentoFinal = filtro.DataLancamentoFinal,
			DataVencimentoInicial = filtro.DataVencimentoInicial,
			DataVencimentoFinal = filtro.DataVencimentoFinal,
			DataVencimento = filtro.DataVencimento,
			Banco = filtro.Banco,
			NumeroCheque = filtro.NumeroCheque,
			Emitente = filtro.Emitente,
			Valor = filtro.Valor
		}).ToList();
	}
}
