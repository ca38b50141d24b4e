/*
 * Reads and writes financial entries (Financeiro) and their installment values (FinanceiroValor),
 * together with their flows, cheques, duplicates, history and card data. It works through two
 * paths over one shared DRAMERELContext. Writes only set EF Core entity states (Added, Modified,
 * Deleted); nothing in this class calls SaveChanges, so changes reach the database only when the
 * caller saves the context. Entity reads use AsNoTracking, so they return detached objects, and
 * the Atualizar-style methods re-attach them as Modified. Report reads run raw SQL through Dapper
 * on the context's connection, with anonymous parameter objects whose property names fill the
 * @placeholders.
 */
using Dapper;
using DRAMEREL.Domain.Valores.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Valores.Entities;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;
using DRAMEREL.Domain.VencimentoCartao.Commands;
using DRAMEREL.Domain.Cadastros.Enums;
using Include.Core.Helper;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.CaixaDiario.Commands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Domain.Core.Commands;
using static DRAMEREL.Domain.Valores.Entities.ContaGrupo;

namespace DRAMEREL.Infrastructure.Repositories.Valores
{
    public class FinanceiroRepository : IFinanceiroRepository
    {
        /// <summary>
        /// The single context behind both paths: DbSets for EF operations and Connection() for the
        /// Dapper queries.
        /// </summary>
        DRAMERELContext _context;

        public FinanceiroRepository(DRAMERELContext context) =>
            _context = context;

        /// <summary>
        /// Entry(...).State = Modified attaches a detached instance, such as one returned by the
        /// no-tracking reads below, and flags every property. The next save therefore issues a
        /// full-row UPDATE. EF throws if another instance with the same key is already tracked.
        /// </summary>
        public void Atualizar(Financeiro financeiro)
        {
            _context.Entry(financeiro).State = EntityState.Modified;
        }

        /// <summary>
        /// Same full-row re-attach as Atualizar, for a single installment value.
        /// </summary>
        public void AtualizarFinanceiroValor(FinanceiroValor financeiroValor)
        {
            _context.Entry(financeiroValor).State = EntityState.Modified;
        }

        /// <summary>
        /// Find checks tracked entities before querying. For an unknown id it returns null, which
        /// the overload below passes straight to Remove, and Remove rejects a null entity with an
        /// exception.
        /// </summary>
        public void Eliminar(Guid id) =>
            Eliminar(_context.Financeiros.Find(id));

        /// <summary>
        /// Only marks the entity Deleted; the DELETE runs when the context is saved.
        /// </summary>
        public void Eliminar(Financeiro financeiro) =>
            _context.Financeiros.Remove(financeiro);

        public void Inserir(Financeiro financeiro) =>
            _context.Financeiros.Add(financeiro);

        /// <summary>
        /// Returns null when no row matches. The result is detached and comes without navigation
        /// properties.
        /// </summary>
        public Financeiro RetornarFinanceiroPorId(Guid id)
        {
            var retorno = _context.Financeiros
                .AsNoTracking()
                .Where(x => x.Id == id)
                .FirstOrDefault();

            return retorno;
        }


        /// <summary>
        /// Takes the first row the database yields for the launch.
        /// RecuperarFinanceirosPorLancamentoId returns every Financeiro of that launch.
        /// </summary>
        public Financeiro RetornarFinanceiroPorLancamentoId(Guid lancamentoId)
        {
            return _context.Financeiros
                .AsNoTracking()
                .Where(x => x.LancamentoId == lancamentoId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Loads the value with its history, interest, flows (each with its launch) and its parent
        /// Financeiro with its series. The parent's Lancamento is not in this include chain, so it
        /// is fetched afterwards by a second no-tracking query.
        /// </summary>
        public FinanceiroValor RetornarFinanceiroValorPorId(Guid id)
        {
            var retorno = _context.FinanceiroValores
                .AsNoTracking()
                .Include(x => x.FinanceiroValorHistorico)
                .Include(x => x.FinanceiroValorJuro)
                .Include(x => x.FinanceiroValorFluxos).ThenInclude(x => x.Lancamento)
                .Include(x => x.Financeiro).ThenInclude(x => x.FinanceiroSerie)
                .Include(x => x.FinanceiroValorHistorico)
                .Where(x => x.Id == id)
                .FirstOrDefault();

            // The second query runs only when the value exists, so an unknown id returns null
            // without touching Lancamentos. The assignment needs retorno.Financeiro to have been
            // loaded by the Include above.
            if (retorno is not null)
            {
                retorno.Financeiro.Lancamento = _context.Lancamentos
                    .AsNoTracking()
                    .Where(x => x.Id == retorno.Financeiro.LancamentoId)
                    .FirstOrDefault();
            }

            return retorno;
        }


        /// <summary>
        /// Restricts the shared cash query to one register opening and to the listed value species.
        /// The species are compile-time enum constants cast to int and written into the IN list.
        /// Only the opening id travels as a parameter.
        /// </summary>
        public List<CaixaValorObterCommand> ValoresEmCaixa(Guid caixaAberturaId)
            => RetornarValores("CX.\"CaixaAberturaId\" = @caixaAberturaId And FV.\"ValorEspecie\" In (" + (int)EEspecieValor.Dinheiro + ", " + (int)EEspecieValor.Cheque + ", " + (int)EEspecieValor.Cheque + ", " + (int)EEspecieValor.PIX + ")",
                               new { caixaAberturaId });

        /// <summary>
        /// Same query as ValoresEmCaixa without the species filter, so every value species linked
        /// to the opening is returned.
        /// </summary>
        public List<CaixaValorObterCommand> TodosOsValoresDoCaixa(Guid caixaAberturaId)
            => RetornarValores("CX.\"CaixaAberturaId\" = @caixaAberturaId",
                               new { caixaAberturaId });


        /// <summary>
        /// Lists a client's open receivable installments. A value qualifies only if its Saldo is
        /// not zero, its ContaEspecie is ContasReceber and its ValorEspecie is Prazo. Results are
        /// ordered by due date.
        /// </summary>
        public List<CaixaValorObterCommand> ValoresPendentesDoCliente(Guid clienteId)
        {
            // Both enum values are cast to int and bound as parameters, not concatenated into the
            // text.
            int contaEspecie = (int)EEspecieConta.ContasReceber;

            int especieValor = (int)EEspecieValor.Prazo;

            // The Cliente inner join keeps only people registered as clients. The LEFT JOINs to
            // duplicate, sale, employee, interest and observation keep values that lack those
            // records. A value with several interest or observation rows comes back once per such
            // row.
            string SQL =
            @"SELECT FV.""FinanceiroId"", FVD.""NumeroDuplicata"", FV.""Id"" AS FinanceiroValorId, F.""LancamentoId"", F.""PessoaId"", F.""Historico"", V.""Id"" AS VendaId, CL.""Id"" AS ClienteId, L.""DataLancamento"", FV.""Numero"", FV.""Valor"", FV.""DataVencimento"", FV.""Saldo"", FVJ.""DataJuro"", PF.""Nome"" As FuncionarioNome, FV.""Numero"", FVO.""Observacao""
FROM  ""Financeiro"" AS F INNER JOIN ""FinanceiroValor"" AS FV ON F.""Id"" = FV.""FinanceiroId"" LEFT JOIN ""FinanceiroValorDuplicata"" AS FVD On FV.""Id"" = FVD.""FinanceiroValorId"" INNER JOIN ""Lancamento"" AS L ON F.""LancamentoId"" = L.""Id"" INNER JOIN ""Usuario"" AS U ON L.""UsuarioId"" = U.""Id"" INNER JOIN ""ContaGrupo"" AS CG ON FV.""ContaGrupoId"" = CG.""Id"" Inner JOIN ""Cliente"" AS CL ON F.""PessoaId"" = CL.""PessoaId"" LEFT JOIN ""VendaEfetivacao"" AS VE On F.""LancamentoId"" = VE.""LancamentoId"" LEFT JOIN ""Venda"" AS V ON VE.""VendaId"" = V.""Id"" LEFT JOIN ""Funcionario"" As FN On V.""FuncionarioId"" = FN.""Id"" LEFT JOIN ""Pessoa"" AS PF On FN.""PessoaId"" = PF.""Id"" LEFT JOIN ""FinanceiroValorJuro"" AS FVJ ON FV.""Id"" = FVJ.""FinanceiroValorId"" LEFT JOIN ""FinanceiroValorObservacao"" AS FVO On FV.""Id"" = FVO.""FinanceiroValorId"" 
WHERE F.""Conta"" = 3 And CL.""Id"" = @clienteId And FV.""Saldo"" <> 0 And FV.""ContaEspecie"" = @contaEspecie And FV.""ValorEspecie"" = @especieValor
ORDER  BY FV.""DataVencimento""";
            // Dapper maps result columns to CaixaValorObterCommand properties by name, so aliases
            // such as FinanceiroValorId and VendaId must keep matching those properties.
            return _context.Connection().Query<CaixaValorObterCommand>(SQL, new { clienteId, contaEspecie, especieValor }).ToList();
        }


        /// <summary>
        /// Shared body of the cash-register queries. condicao is inserted verbatim after WHERE, and
        /// parametros must supply every placeholder it uses. The query walks CaixaFinanceiro to
        /// each Financeiro and its values. Client and supplier ids are filled only for records not
        /// flagged Eliminado, otherwise they come back null. Rows are ordered by launch date.
        /// </summary>
        private List<CaixaValorObterCommand> RetornarValores(string condicao, object parametros)
        {
            // Valor is SUM(FV.Valor) over the GROUP BY columns. Values of one Financeiro that
            // share group, species, observation and bank account collapse into one row; for
            // example two cash values of 30 and 20 in the same group return a single row of 50.
            // FinanceiroValorBanco is joined on its own Id equal to the value's Id.
            string SQL =
            @"SELECT CX.""CaixaAberturaId"", CX.""FinanceiroId"", F.""LancamentoId"", F.""PessoaId"", F.""Historico"", L.""DataLancamento"", FV.""ContaGrupoId"" AS GrupoId, CG.""NomeGrupo"", FV.""ContaEspecie"", FV.""ValorEspecie"", V.""Id"" AS VendaId, CL.""Id"" AS ClienteId, FO.""Id"" AS FornecedorId, FVO.""Observacao"", Sum(FV.""Valor"") AS Valor, FVB.""ContaBancoId"" FROM ""CaixaFinanceiro"" AS CX INNER JOIN ""Financeiro"" AS F ON CX.""FinanceiroId"" = F.""Id"" INNER JOIN ""FinanceiroValor"" AS FV ON F.""Id"" = FV.""FinanceiroId"" INNER JOIN ""Lancamento"" AS L ON F.""LancamentoId"" = L.""Id"" INNER JOIN ""Usuario"" AS U ON L.""UsuarioId"" = U.""Id"" INNER JOIN ""ContaGrupo"" AS CG ON FV.""ContaGrupoId"" = CG.""Id"" LEFT JOIN ""Cliente"" AS CL ON F.""PessoaId"" = CL.""PessoaId"" And CL.""Eliminado"" = 'false' LEFT JOIN ""Fornecedor"" AS FO ON (F.""PessoaId"" = FO.""PessoaId"" And FO.""Eliminado"" = 'false') LEFT JOIN ""VendaEfetivacao"" AS VE On F.""LancamentoId"" = VE.""LancamentoId"" LEFT JOIN ""Venda"" AS V ON VE.""VendaId"" = V.""Id"" LEFT JOIN ""FinanceiroValorObservacao"" AS FVO On FV.""Id"" = FVO.""FinanceiroValorId"" LEFT JOIN ""FinanceiroValorBanco"" AS FVB On FV.""Id"" = FVB.""Id"" WHERE " + condicao + @" GROUP BY FVO.""Observacao"", CX.""CaixaAberturaId"", CX.""FinanceiroId"", F.""Eliminado"", F.""LancamentoId"", F.""PessoaId"", F.""Historico"", L.""DataLancamento"", FV.""ContaGrupoId"", CG.""NomeGrupo"", FV.""ContaEspecie"", FV.""ValorEspecie"", V.""Id"", CL.""Id"", FO.""Id"", FVB.""ContaBancoId"" ORDER  BY L.""DataLancamento""";
            // The query runs immediately through the context's connection, and ToList materialises
            // all rows before returning.
            return _context.Connection().Query<CaixaValorObterCommand>(SQL, parametros).ToList();
        }

        /// <summary>
        /// Returns cheques still in EStatusCheque.Empresa status that belong to the given register
        /// opening, each with its installment value loaded.
        /// </summary>
        public List<FinanceiroValorCheque> ChequesPendentesPorCaixaAberturaId(Guid caixaAberturaId)
        {
            return _context.FinanceiroValorCheques
                 .AsNoTracking()
                 .Include(x => x.FinanceiroValor)
                 .Where(x => x.Status == EStatusCheque.Empresa && x.CaixaAberturaId == caixaAberturaId)
                 .Select(x => x)
                 .ToList();
        }

        /// <summary>
        /// Re-attaches a detached cheque as Modified so that saving the context writes all its
        /// columns.
        /// </summary>
        public void AtualizarFinanceiroValorCheque(FinanceiroValorCheque cheque)
        {
            _context.Entry(cheque).State = EntityState.Modified;
        }

        /// <summary>
        /// Loads every Financeiro of a launch with its register link and its values, each value
        /// with its flows. The graph is detached.
        /// </summary>
        public List<Financeiro> RecuperarFinanceirosPorLancamentoId(Guid lancamentoId)
        {
            return _context.Financeiros
                .AsNoTracking()
                .Include(x => x.CaixaFinanceiro)
                .Include(x => x.FinanceiroValores).ThenInclude(x => x.FinanceiroValorFluxos)
                .Where(x => x.LancamentoId == lancamentoId)
                .ToList();
        }

        /// <summary>
        /// Returns the cheque transfers recorded under one launch, each with its cheque.
        /// </summary>
        public List<FinanceiroValorChequeTransferencia> ChequesTransferidosPorLancamentoId(Guid lancamentoId)
        {
            return _context.FinanceiroValorChequeTransferencias
                .AsNoTracking()
                .Include(x => x.FinanceiroValorCheque)
                .Where(x => x.LancamentoId == lancamentoId)
                .ToList();
        }

        /// <summary>
        /// Builds the accounts-payable agenda. The filter fields are copied into local variables
        /// whose names match the SQL placeholders. The vencimento and baixa end dates pass through
        /// Strings.DataFinal; the launch end date is used exactly as given.
        /// </summary>
        public List<AgendaContaViewCommand> AgendaContas(AgendaContaFiltroCommand filtro)
        {
            DateTime? dataVencimentoInicial = filtro.DataVencimentoInicial;
            DateTime? dataVencimentoFinal = Strings.DataFinal(filtro.DataVencimentoFinal);
            DateTime? dataLancamentoInicial = filtro.DataLancamentoInicial;
            DateTime? dataLancamentoFinal = filtro.DataLancamentoFinal;
            DateTime? dataBaixaInicial = filtro.DataBaixaInicial;
            DateTime? dataBaixaFinal = Strings.DataFinal(filtro.DataBaixaFinal);
            Guid? pessoaId = filtro.PessoaId;
            Guid? contaGrupoId = filtro.ContaGrupoId;
            Guid? contaGrupoPaiId = filtro.ContaGrupoPaiId;
            EEspecieConta contaEspecieContasPagar = EEspecieConta.ContasPagar;

            // The base condition keeps payables only. Each optional filter below appends an And
            // clause to this string.
            string where = " Where FV.\"ContaEspecie\" = @contaEspecieContasPagar";

            // Pendente keeps values with a non-zero Saldo. Baixado keeps values with at least one
            // flow row: because flows are LEFT JOINed, a value without flows has a null FVF key
            // and is dropped. Any other Tipo adds no condition.
            if (filtro.Tipo == EContaFiltroTipo.Pendente)
            {
                where += " And FV.\"Saldo\" <> 0";
            }
            else if (filtro.Tipo == EContaFiltroTipo.Baixado)
            {
                where += " And NOT FVF.\"FinanceiroValorId\" IS NULL";
            }

            // Each date pair is applied only when its start has a value, but the end is bound as
            // is. If the end is null, BETWEEN compares against NULL and no row passes.
            if (dataVencimentoInicial.HasValue)
            {
                where += " And FV.\"DataVencimento\" Between @dataVencimentoInicial And @dataVencimentoFinal";
            }

            if (dataLancamentoInicial.HasValue)
            {
                where += " And L.\"DataLancamento\" Between @dataLancamentoInicial And @dataLancamentoFinal";
            }

            // The settlement-date filter needs flows, so it is skipped for Pendente even when a
            // start date is supplied. It compares each flow's launch date, so only matching flows
            // remain before aggregation.
            if (dataBaixaInicial.HasValue && filtro.Tipo != EContaFiltroTipo.Pendente)
            {
                where += " And FVFL.\"DataLancamento\" Between @dataBaixaInicial And @dataBaixaFinal";
            }

            if (pessoaId.HasValue)
            {
                where += " And F.\"PessoaId\" = @pessoaId";
            }

            if (contaGrupoId.HasValue)
            {
                where += " And FV.\"ContaGrupoId\" = @contaGrupoId";
            }

            // Filters on the parent of the value's account group, so every child group under that
            // parent is included.
            if (contaGrupoPaiId.HasValue)
            {
                where += " And G.\"ContaGrupoPaiId\" = @contaGrupoPaiId";
            }

            // The flow join yields one row per flow, and the GROUP BY folds them back to one row
            // per value. ValorBaixa is the absolute sum of the flows and DataOperacao is the
            // latest flow launch date. Juros and Desconto add absolute flow amounts whose group
            // equals the ids from ContaGrupoFatory, which are written in as literals. Example:
            // flows of -50 and -30 give ValorBaixa 80. Negative values yield TipoOperacao 'D'.
            // Baixado results are sorted by last settlement, the others by due date.
            string SQL = @"Select L.""Id"" AS LancamentoId, F.""Id"" AS FinanceiroId, F.""EmpresaId"", F.""PessoaId"", FO.""Id"" AS FornecedorId, F.""DataLancamento"", F.""Documento"", FV.""Id"" AS FinanceiroValorId, FV.""ContaGrupoId"", FV.""Valor"", FV.""Numero"", FV.""DataVencimento"", F.""Historico"", G.""NomeGrupo"", C.""Nome"", COF.""Identificacao"" AS Empresa, CL.""Id"" AS ClienteId, ABS(FV.""Saldo"") AS Saldo, ABS(SUM(FVF.""Valor"")) AS ValorBaixa, MAX(FVFL.""DataLancamento"") AS DataOperacao, CASE WHEN FV.""Valor"" < 0 THEN 'D' ELSE 'C' END AS TipoOperacao, CASE WHEN CO.""Id"" IS NULL THEN 'false' ELSE 'true' END AS Compra, CO.""Id"" AS CompraId, (CASE WHEN FVD.""FinanceiroValorId"" IS NULL THEN 'false' ELSE 'true' END) AS DuplicataEntregue, SUM(ABS(CASE WHEN FVF.""ContaGrupoId"" = '" + ContaGrupoFatory.JurosId() + @"' THEN FVF.""Valor"" ELSE 0 END)) AS Juros, SUM(ABS(CASE WHEN FVF.""ContaGrupoId"" = '" + ContaGrupoFatory.DescontoId() + @"' THEN FVF.""Valor"" ELSE 0 END)) AS Desconto 
 From ""Financeiro"" AS F 
 Inner Join ""Empresa"" AS COF ON F.""EmpresaId"" = COF.""Id"" 
 Inner Join ""Lancamento"" AS L ON F.""LancamentoId"" = L.""Id"" 
 Inner Join ""FinanceiroValor"" AS FV ON F.""Id"" = FV.""FinanceiroId"" 
 Inner Join ""Pessoa"" AS C ON F.""PessoaId"" = C.""Id"" 
 Inner Join ""ContaGrupo"" AS G ON FV.""ContaGrupoId"" = G.""Id"" 
 Left Join ""Compra"" AS CO ON L.""Id"" = CO.""LancamentoId"" 
 Left Join ""Cliente"" AS CL ON (F.""PessoaId"" = CL.""PessoaId"" And CL.""Eliminado"" = 'False') 
 Left Join ""Funcionario"" AS FU ON F.""PessoaId"" = FU.""PessoaId"" 
 Left Join ""Fornecedor"" AS FO ON (F.""PessoaId"" = FO.""PessoaId"" And FO.""Eliminado"" = 'false') 
 Left Join ""FinanceiroValorDuplicata"" AS FVD On FVD.""FinanceiroValorId"" = FV.""Id"" 
 Left Join ""FinanceiroValorFluxo"" AS FVF ON FV.""Id"" = FVF.""FinanceiroValorId"" 
 Left Join ""Financeiro"" AS FVFF ON FVFF.""LancamentoId"" = FVF.""LancamentoId"" AND FVFF.""Eliminado"" = 'false' 
 LEFT JOIN ""Lancamento"" AS FVFL On FVF.""LancamentoId"" = FVFL.""Id"" " + where + @" 
 Group By L.""Id"", F.""Id"", F.""EmpresaId"", F.""PessoaId"", FO.""Id"", F.""DataLancamento"", F.""Documento"", FV.""Id"", FV.""ContaGrupoId"", FV.""Valor"", FV.""Numero"", FV.""DataVencimento"", F.""Historico"", G.""NomeGrupo"", C.""Nome"", COF.""Identificacao"", CL.""Id"", ABS(FV.""Saldo""), CASE WHEN FV.""Valor"" < 0 THEN 'D' ELSE 'C' END, CO.""Id"", FVD.""FinanceiroValorId"" 
 Order By " + (filtro.Tipo == EContaFiltroTipo.Baixado ? @"MAX(FVFL.""DataLancamento"")" : @"FV.""DataVencimento""");

            // The parameter object carries every placeholder name. Values for filters that were
            // not appended are simply left unused by the statement.
            return _context.Connection().Query<AgendaContaViewCommand>(SQL, new { contaEspecieContasPagar, dataVencimentoInicial, dataVencimentoFinal, dataLancamentoInicial, dataLancamentoFinal, pessoaId, contaGrupoId, contaGrupoPaiId, dataBaixaInicial, dataBaixaFinal }).ToList();
        }

        /// <summary>
        /// The lookup is by FinanceiroValorId. A null result means no delivered-duplicate record
        /// exists for that value.
        /// </summary>
        public FinanceiroValorDuplicata ObterDuplicataEntreguePorId(Guid financeiroValorId)
        {
            return _context.FinanceiroValorDuplicatas.AsNoTracking()
                .Where(x => x.FinanceiroValorId == financeiroValorId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Only marks the record Added; it is written when the context is saved.
        /// </summary>
        public void InserirDuplicataEntreque(FinanceiroValorDuplicata duplicataEntregue)
        {
            _context.FinanceiroValorDuplicatas.Add(duplicataEntregue);
        }

        /// <summary>
        /// Marks the record Deleted; removal happens when the context is saved.
        /// </summary>
        public void RemoverDuplicataEntregue(FinanceiroValorDuplicata duplicataEntregue)
        {
            _context.FinanceiroValorDuplicatas.Remove(duplicataEntregue);
        }

        /// <summary>
        /// Lists the history of a client's term (Prazo) values, ordered by operation date. Each row
        /// carries the sale's employee and fiscal numbers when they exist.
        /// </summary>
        public List<HistoricoValoresDoClienteViewCommand> HistoricoValoresDoCliente(Guid clienteId)
        {
            int especieValor = (int)EEspecieValor.Prazo;

            // Two derived tables attach fiscal numbers per sale. One takes documents of model 59
            // or 65 as Cupom; the other takes model 55 with Situacao other than 2 as NumeroNota. A
            // sale with several matching documents repeats the history row once per document.
            string SQL = "SELECT FV.\"FinanceiroId\", FC.\"NumeroNota\" As Cupom, FNT.\"NumeroNota\", FVH.\"FinanceiroValorId\", V.\"Id\" AS VendaId, L.\"DataLancamento\", FV.\"DataVencimento\", FVH.\"DataOperacao\", FVH.\"Valor\", PF.\"Nome\" AS Funcionario FROM \"FinanceiroValorHistorico\" AS FVH Inner Join \"FinanceiroValor\" AS FV On FVH.\"FinanceiroValorId\" = FV.\"Id\" Inner Join \"Financeiro\" AS F On FV.\"FinanceiroId\" = F.\"Id\" Inner Join \"Lancamento\" AS L On F.\"LancamentoId\" = L.\"Id\" Inner Join \"Cliente\" AS CL On F.\"PessoaId\" = CL.\"PessoaId\" Left Join \"VendaEfetivacao\" AS VE On F.\"LancamentoId\" = VE.\"LancamentoId\" Left Join \"Venda\" AS V On VE.\"VendaId\" = V.\"Id\" Left Join(Select FP.\"VendaId\", FC.\"NumeroNota\" From \"FiscalPedido\" AS FP Inner Join \"Fiscal\" AS FC On(FP.\"FiscalId\" = FC.\"Id\" And FC.\"Modelo\" In('59', '65'))) AS FC On V.\"Id\" = FC.\"VendaId\" Left Join(Select FP.\"VendaId\", FN.\"NumeroNota\" From \"FiscalPedido\" AS FP Inner Join \"Fiscal\" AS FN On FP.\"FiscalId\" = FN.\"Id\" Where FN.\"Modelo\" = '55' And FN.\"Situacao\" <> 2) AS FNT On V.\"Id\" = FNT.\"VendaId\" Left Join \"Funcionario\" AS FN On V.\"FuncionarioId\" = FN.\"Id\" Left Join \"Pessoa\" AS PF On FN.\"PessoaId\" = PF.\"Id\" Where FV.\"ValorEspecie\" = @especieValor And CL.\"Id\" = @clienteId Order By FVH.\"DataOperacao\"";

            return _context.Connection().Query<HistoricoValoresDoClienteViewCommand>(SQL, new { clienteId, especieValor }).ToList();
        }

        /// <summary>
        /// Loads a Financeiro with its launch and that launch's sales, plus its values and their
        /// flows. AsNoTracking placed after Where still makes the whole result untracked.
        /// </summary>
        public Financeiro RecuperarFinanceiroPorId(Guid id)
        {
            return _context.Financeiros
                .Include(x => x.Lancamento).ThenInclude(x => x.Vendas)
                .Include(x => x.FinanceiroValores).ThenInclude(v => v.FinanceiroValorFluxos)
                .Where(x => x.Id == id)
                .AsNoTracking()
                .FirstOrDefault();
        }

        /// <summary>
        /// Flows whose own LancamentoId matches, meaning the flows recorded by that launch and not
        /// the flows of values it created.
        /// </summary>
        public List<FinanceiroValorFluxo> RecuperarFluxosPorLancamentoId(Guid lancamentoId)
        {
            return _context.FinanceiroValorFluxos
                .AsNoTracking()
                .Where(x => x.LancamentoId == lancamentoId)
                .ToList();
        }

        /// <summary>
        /// Marks the flow Deleted; the same operation as RemoverFluxo below.
        /// </summary>
        public void EliminarFinanceiroValorFluxo(FinanceiroValorFluxo fluxo)
        {
            _context.FinanceiroValorFluxos.Remove(fluxo);
        }

        /// <summary>
        /// Marks the history record Deleted for the next save.
        /// </summary>
        public void RemoverHistoricoValor(FinanceiroValorHistorico financeiroValorHistorico)
        {
            _context.FinanceiroValorHistorico.Remove(financeiroValorHistorico);
        }

        /// <summary>
        /// Returns the note number of the first model 59 or 65 fiscal document of the sale.
        /// Query&lt;int&gt;.FirstOrDefault gives 0 when there is none.
        /// </summary>
        public int NumeroCupomPorVendaId(Guid vendaId)
        {
            return _context.Connection().Query<int>("Select F.\"NumeroNota\" From \"FiscalPedido\" AS FP Inner Join \"Fiscal\" AS F On FP.\"FiscalId\" = F.\"Id\" Where FP.\"VendaId\" = @vendaId And F.\"Modelo\" In ('59', '65')", new { vendaId }).FirstOrDefault();
        }

        /// <summary>
        /// Both ends of the range are inclusive and used as given, so a dataFinal at midnight
        /// leaves out later times on that day. The result is materialised with ToList even though
        /// the return type is IEnumerable.
        /// </summary>
        public IEnumerable<FinanceiroValor> RecuperarFinanceirosPorEmpresaEGrupoId(byte empresaId, Guid contaGrupoId, DateTime dataInicial, DateTime dataFinal)
        {
            return _context.FinanceiroValores
                .AsNoTracking()
                .Include(x => x.Financeiro).ThenInclude(x => x.Lancamento)
                .Where(x => x.Financeiro.Lancamento.EmpresaId == empresaId
                            && x.ContaGrupoId == contaGrupoId
                            && x.Financeiro.Lancamento.DataLancamento >= dataInicial
                            && x.Financeiro.Lancamento.DataLancamento <= dataFinal).ToList();
        }

        /// <summary>
        /// Lists card installments of one company with their acquirer, brand and optional sale. The
        /// Venda LEFT JOIN keeps installments whose launch has no sale, with VendaId null.
        /// LancamentoId is always returned as NULL.
        /// </summary>
        public List<VencimentoCartaoViewCommand> ConsultarVencimentoCartao(VencimentoCartaoFiltroViewCommand filtro)
        {
            var SQL =
                @"Select FV.""Id"" as FinanceiroValorId, V.""Id"" AS VendaId, NULL as ""LancamentoId"", L.""DataLancamento"", FV.""DataVencimento"", FVC.""Parcela"", AD.""Id"" AS AdquirenteId, P.""Nome"" as NomeFornecedor, CB.""Id"" AS CartaoBanceiraId, CB.""NomeBandeira"", FVC.""Nsu"", FV.""Valor"", FVC.""TipoCartao"" From ""FinanceiroValorCartao"" AS FVC Inner join ""CartaoBandeira"" as CB on CB.""Id"" = FVC.""CartaoBandeiraId"" Inner Join ""AdquirenteMeio"" AS AM On FVC.""AdquirenteMeioId"" = AM.""Id"" inner join ""Adquirente"" as AD on AD.""Id"" = AM.""AdquirenteId"" inner join ""Fornecedor"" as FO on FO.""Id"" = AD.""FornecedorId"" inner join ""Pessoa"" as P on P.""Id"" = FO.""PessoaId"" Inner Join ""FinanceiroValor"" AS FV On FVC.""FinanceiroValorId"" = FV.""Id"" Inner Join ""Financeiro"" AS F On FV.""FinanceiroId"" = F.""Id"" Inner Join ""Lancamento"" AS L On F.""LancamentoId"" = L.""Id"" Left Join ""Venda"" as V On L.""Id"" = V.""LancamentoId"" Where L.""EmpresaId"" = @empresaId";

            // Baixado keeps fully settled installments (Saldo = 0); every other status keeps those
            // with a positive Saldo. The operator is chosen in C#, and the 0 is literal text.
            SQL += $@" and FV.""Saldo"" {(filtro.Status == EStatusCartaoFiltro.Baixado ? "=" : ">")} 0";

            // The date filter is added only when both ends are present, and it compares the launch
            // date.
            if (filtro.DataVencimentoInicial.HasValue)
            {
                if (filtro.DataVencimentoFinal.HasValue)
                {
                    SQL += " And L.\"DataLancamento\" BETWEEN @dataVencimentoInicial And @dataVencimentoFinal";
                }
            }

            if (filtro.AdquirenteId.HasValue)
            {
                SQL += " And AD.\"Id\" = @adquirenteId";
            }

            // A BandeiraId of 0 means any brand; ETipoCartaoFiltro.Geral below likewise means any
            // card type.
            if (filtro.BandeiraId != 0)
            {
                SQL += " And CB.\"Id\" = @bandeiraId";
            }

            if (filtro.TipoCartao != ETipoCartaoFiltro.Geral)
            {
                SQL += " And FVC.\"TipoCartao\" = @tipoCartao";
            }

            SQL += @" Order By L.""DataLancamento""";

            // Parameters are bound whether or not their clause was appended.
            return _context.Connection().Query<VencimentoCartaoViewCommand>(SQL, new
            {
                empresaId = filtro.EmpresaId,
                dataVencimentoInicial = filtro.DataVencimentoInicial,
                tipoCartao = filtro.TipoCartao,
                dataVencimentoFinal = filtro.DataVencimentoFinal,
                adquirenteId = filtro.AdquirenteId,
                bandeiraId = filtro.BandeiraId
            }).ToList();
        }

        /// <summary>
        /// Projects each row into a fresh CartaoBandeira through its constructor, so the list holds
        /// only these four fields.
        /// </summary>
        public List<CartaoBandeira> CarregarBandeiras()
        {
            return _context.CartaoBandeiras.AsNoTracking()
                        .Select(x => new CartaoBandeira(x.Id, x.NomeBandeira, x.CodigoConciliador, x.CodigoBandeiraNota)).ToList();
        }

        /// <summary>
        /// Loads the flows a launch recorded, each with its value, that value's duplicate,
        /// Financeiro, launch and sales. Results are ordered by the value's due date.
        /// </summary>
        public IEnumerable<FinanceiroValorFluxo> RecuperarFinanceiroValorFluxoPorLancamentoId(Guid lancamentoId)
        {
            return _context.FinanceiroValorFluxos.AsNoTracking()
                .Include(x => x.FinanceiroValor).ThenInclude(x => x.Financeiro).ThenInclude(x => x.Lancamento).ThenInclude(x => x.Vendas)
                .Include(x => x.FinanceiroValor).ThenInclude(x => x.FinanceiroValorDuplicata)
                .Where(x => x.LancamentoId == lancamentoId).OrderBy(x => x.FinanceiroValor.DataVencimento).ToList();
        }

        /// <summary>
        /// Projects each item of the sale into ProdutoVisualizaViewCommand with product, quantity,
        /// price, cost, stock factor, employee name and observation. The sixth constructor argument
        /// is passed as null, and ReceitaOptica is assigned through the initializer.
        /// </summary>
        public List<ProdutoVisualizaViewCommand> RecuperarProdutosDaVenda(Guid vendaId)
        {
            var retorno = _context.VendasItens.AsNoTracking().Include(x => x.Funcionario).ThenInclude(x => x.Pessoa).Include(x => x.Venda).Include(x => x.Produto).Include(x => x.ReceitaOptica).Include(x => x.Observacao).Where(x => x.Venda.Id == vendaId).Select(x => new ProdutoVisualizaViewCommand(x.Produto.Id, x.Produto.CodigoBarra, x.Produto.NomeProduto, x.Quantidade, x.Preco, null, x.Funcionario.Pessoa.Nome, x.Observacao.Observacao, x.FatorEstoqueUnitario, x.PrecoCusto) { ReceitaOptica = x.ReceitaOptica }).ToList();

            return retorno;
        }

        /// <summary>
        /// Lists a comanda's items. The price comes from PrecoVendaVista in ProdutosEstoques, and
        /// DataAbastecimento and NomeFuncionario are returned as null columns. A product with
        /// several stock rows repeats its item once per row.
        /// </summary>
        public List<ProdutoVisualizaViewCommand> RecuperarProdutosDaComanda(Guid comandaId)
        {
            string SQL =
@"select P.""Id"" as ""ProdutoId"", P.""CodigoBarra"", P.""NomeProduto"", CI.""Quantidade"", PE.""PrecoVendaVista"" as ""Preco"", null as ""DataAbastecimento"", null as ""NomeFuncionario"" 
                    from ""ComandaItem"" as CI 
                    inner join ""Produto"" as P on P.""Id"" = CI.""ProdutoId"" 
                    inner join ""ProdutosEstoques"" as PE on PE.""ProdutoId"" = P.""Id"" 
                    where CI.""ComandaId"" = @ComandaId";

            // The anonymous property ComandaId fills @ComandaId.
            return _context.Connection().Query<ProdutoVisualizaViewCommand>(SQL, new { ComandaId = comandaId }).ToList();

        }

        /// <summary>
        /// Marks the value Deleted for the next save.
        /// </summary>
        public void EliminarFinanceiroValor(FinanceiroValor financeiroValor)
        {
            _context.FinanceiroValores.Remove(financeiroValor);
        }

        /// <summary>
        /// Marks the value Added for the next save.
        /// </summary>
        public void InserirFinanceiroValor(FinanceiroValor financeiroValor)
        {
            _context.FinanceiroValores.Add(financeiroValor);
        }

        /// <summary>
        /// Marks the cheque transfer Added for the next save.
        /// </summary>
        public void InserirTransferenciaCheque(FinanceiroValorChequeTransferencia financeiroValorChequeTransferencia)
        {
            _context.FinanceiroValorChequeTransferencias.Add(financeiroValorChequeTransferencia);
        }

        /// <summary>
        /// The argument is compared with FinanceiroValorId, so callers must pass the installment
        /// value's id. The cheque comes back detached, with its value loaded.
        /// </summary>
        public FinanceiroValorCheque ObterFinanceiroValorChequePorId(Guid financeiroValorChequeId)
        {
            var retorno = _context.FinanceiroValorCheques
                .AsNoTracking()
                .Include(x => x.FinanceiroValor)
                .Where(x => x.FinanceiroValorId == financeiroValorChequeId)
                .Select(x => x)
                .FirstOrDefault();

            return retorno;
        }

        /// <summary>
        /// Lists open receivables of every client, with name, document and phone. Each date pair is
        /// applied only when its start has a value, and both pairs can combine. Results are ordered
        /// by due date.
        /// </summary>
        public List<CaixaValorObterCommand> ConsultarVencimentoContaReceber(ContaReceberFiltroCommand filtro)
        {
            string filtroDatas = "";
            if (filtro.DataLancamentoInicial.HasValue)
            {
                filtroDatas = " And L.\"DataLancamento\" Between @dataLancamentoInicial And @dataLancamentoFinal";
            }
            if (filtro.DataVencimentoInicial.HasValue)
            {
                filtroDatas += " And FV.\"DataVencimento\" Between @dataVencimentoInicial And @dataVencimentoFinal";
            }

            // PessoaTelefone takes the mobile number and falls back to Telefone only when Celular
            // is NULL. The Venda LEFT JOIN matches on the launch id directly, not through
            // VendaEfetivacao.
            string SQL =
$@"SELECT FV.""FinanceiroId"", FV.""Id"" AS FinanceiroValorId, F.""LancamentoId"", F.""PessoaId"", F.""Historico"", V.""Id"" AS VendaId, CL.""Id"" AS ClienteId, L.""DataLancamento"", FV.""Numero"", FV.""Valor"", FV.""DataVencimento"", FV.""Saldo"", FVJ.""DataJuro"", PF.""Nome"" As FuncionarioNome, FV.""Numero"", FVO.""Observacao"", PC.""Nome"" As PessoaNome, PC.""Documento"" AS PessoaDocumento, CASE WHEN PC.""Celular"" IS NULL THEN PC.""Telefone"" ELSE PC.""Celular"" END AS PessoaTelefone
FROM  ""Financeiro"" AS F INNER JOIN ""FinanceiroValor"" AS FV ON F.""Id"" = FV.""FinanceiroId"" INNER JOIN ""Lancamento"" AS L ON F.""LancamentoId"" = L.""Id"" INNER JOIN ""Usuario"" AS U ON L.""UsuarioId"" = U.""Id"" INNER JOIN ""ContaGrupo"" AS CG ON FV.""ContaGrupoId"" = CG.""Id"" Inner Join ""Pessoa"" AS PC On F.""PessoaId"" = PC.""Id"" Inner JOIN ""Cliente"" AS CL ON F.""PessoaId"" = CL.""PessoaId"" LEFT JOIN ""Venda"" AS V ON L.""Id"" = V.""LancamentoId"" LEFT JOIN ""Funcionario"" As FN On V.""FuncionarioId"" = FN.""Id"" LEFT JOIN ""Pessoa"" AS PF On FN.""PessoaId"" = PF.""Id"" LEFT JOIN ""FinanceiroValorJuro"" AS FVJ ON FV.""Id"" = FVJ.""FinanceiroValorId"" LEFT JOIN ""FinanceiroValorObservacao"" AS FVO On FV.""Id"" = FVO.""FinanceiroValorId"" 
WHERE F.""Conta"" = 3 And FV.""Saldo"" <> 0 And FV.""ValorEspecie"" = @especiePrazo And FV.""ContaEspecie"" = @contaEspecie " + filtroDatas + @"
ORDER  BY FV.""DataVencimento""";

            // These values are declared after the SQL string and are bound only when the query
            // runs, so their position here does not matter.
            int especiePrazo = (int)EEspecieValor.Prazo;

            int contaEspecie = (int)EEspecieConta.ContasReceber;

            return _context.Connection().Query<CaixaValorObterCommand>(SQL, new { especiePrazo, contaEspecie, dataLancamentoInicial = filtro.DataLancamentoInicial, dataLancamentoFinal = filtro.DataLancamentoFinal, dataVencimentoInicial = filtro.DataVencimentoInicial, dataVencimentoFinal = filtro.DataVencimentoFinal }).ToList();
        }

        /// <summary>
        /// Totals per account group for one register opening, counting only values not tied to a
        /// sale. The opening's and closing's own launches are left out. The opening must exist; an
        /// unknown id leaves caixaAbertura null, and the LancamentoId access throws.
        /// </summary>
        public List<ContaGrupoValorViewCommand> RecuperarValoresGruposQueNaoSaoVendaPorAberturaId(Guid caixaAberturaId)
        {
            var caixaAbertura = _context.CaixaAberturas.AsNoTracking().Where(x => x.Id == caixaAberturaId).FirstOrDefault();
            var caixaFechamento = _context.CaixaFechamentos.AsNoTracking().Where(x => x.CaixaAberturaId == caixaAberturaId).FirstOrDefault();

            Guid LancamentoAberturaId = caixaAbertura.LancamentoId;
            // When the register has no closing yet, this keeps its Guid.Empty initial value, so
            // the second placeholder is still bound.
            Guid LancamentoFechamentoId = Guid.Empty;

            if (caixaFechamento != null)
            {
                LancamentoFechamentoId = caixaFechamento.LancamentoId;
            }

            // The VendaEfetivacao LEFT JOIN with the IS NULL test keeps only launches with no sale
            // effectivation. TipoOperacao is returned as an empty string.
            string SQL =
@"Select CG.""NomeGrupo"", Sum(FV.""Valor"")AS Total, '' AS TipoOperacao From ""Financeiro"" AS F Inner Join ""FinanceiroValor"" AS FV On F.""Id"" = FV.""FinanceiroId"" Inner Join ""ContaGrupo"" AS CG On FV.""ContaGrupoId"" = CG.""Id"" Inner Join ""CaixaFinanceiro"" AS CF On F.""Id"" = CF.""FinanceiroId"" Left Join ""VendaEfetivacao"" AS V On F.""LancamentoId"" = V.""LancamentoId"" Where V.""LancamentoId"" IS NULL And CF.""CaixaAberturaId"" = @caixaAberturaId And Not F.""LancamentoId"" In (@caixaAberturaLancamentoId, @caixaFechamentoLancamentoId) Group By CG.""NomeGrupo""";

            return _context.Connection().Query<ContaGrupoValorViewCommand>(SQL,
                new
                {
                    caixaAberturaId,
                    caixaAberturaLancamentoId = LancamentoAberturaId,
                    caixaFechamentoLancamentoId = LancamentoFechamentoId
                }).ToList();
        }

        /// <summary>
        /// Totals card sales per acquirer (the acquirer supplier's PessoaId) for one company and
        /// period. TipoCartao 2 goes to TotalDebito and every other type to TotalCredito. Each
        /// value is rounded to 2 decimals before summing.
        /// </summary>
        public List<AdquirenteValoresViewCommand> VendasCartaoAdquirente(byte empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            // Moves dataFinal to 23:59:59 of its own day, so a final date passed at midnight
            // covers that whole day under the inclusive BETWEEN.
            dataFinal = new DateTime(dataFinal.Year, dataFinal.Month, dataFinal.Day, 23, 59, 59);

            string SQL =
$@"
Select F.""PessoaId"" AS ""AdquirentePessoaId"",
       Sum(CASE WHEN FVC.""TipoCartao"" = 2 THEN Round(FV.""Valor"", 2) ELSE 0 END) As ""TotalDebito"",
	   Sum(CASE WHEN FVC.""TipoCartao"" <> 2 THEN Round(FV.""Valor"", 2) ELSE 0 END) As ""TotalCredito""
FROM ""FinanceiroValorCartao"" AS FVC  
Inner Join ""AdquirenteMeio"" AS AM On FVC.""AdquirenteMeioId"" = AM.""Id"" 
Inner Join ""Adquirente"" AS A On AM.""AdquirenteId"" = A.""Id"" 
Inner Join ""Fornecedor"" As F On A.""FornecedorId"" = F.""Id""
Inner Join ""FinanceiroValor"" AS FV On FVC.""FinanceiroValorId"" = FV.""Id"" 
Inner Join ""Financeiro"" AS FN On FV.""FinanceiroId"" = FN.""Id"" 
Inner Join ""Lancamento"" AS L On FN.""LancamentoId"" = L.""Id""
Where L.""EmpresaId"" = @empresaId And L.""DataLancamento"" Between @dataInicial And @dataFinal
Group By F.""PessoaId""";

            return _context.Connection().Query<AdquirenteValoresViewCommand>(SQL, new { empresaId, dataInicial, dataFinal }).ToList();
        }

        /// <summary>
        /// Returns the model 55 note number of a sale, skipping cancelled documents. The Cancelado
        /// enum value is cast to int and concatenated into the text.
        /// Query&lt;int&gt;.FirstOrDefault gives 0, not null, when there is no match.
        /// </summary>
        public int? NumeroNotaPorVendaId(Guid vendaId)
        {
            int situacao = (int)Domain.ControleFiscal.Enums.EFiscalSituacaoDocumento.Cancelado;

            return _context.Connection().Query<int>(@"Select F.""NumeroNota"" From ""FiscalPedido"" AS FP Inner Join ""Fiscal"" AS F On FP.""FiscalId"" = F.""Id"" Where FP.""VendaId"" = @vendaId And F.""Modelo"" = '55' And F.""Situacao"" <> " + situacao, new { vendaId }).FirstOrDefault();
        }

        /// <summary>
        /// Runs the same statement, parameters and end-of-day adjustment as VendasCartaoAdquirente.
        /// </summary>
        public List<AdquirenteValoresViewCommand> VendasPix(byte empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            dataFinal = new DateTime(dataFinal.Year, dataFinal.Month, dataFinal.Day, 23, 59, 59);

            string SQL =
$@"
Select F.""PessoaId"" AS ""AdquirentePessoaId"",
       Sum(CASE WHEN FVC.""TipoCartao"" = 2 THEN Round(FV.""Valor"", 2) ELSE 0 END) As ""TotalDebito"",
	   Sum(CASE WHEN FVC.""TipoCartao"" <> 2 THEN Round(FV.""Valor"", 2) ELSE 0 END) As ""TotalCredito""
FROM ""FinanceiroValorCartao"" AS FVC  
Inner Join ""AdquirenteMeio"" AS AM On FVC.""AdquirenteMeioId"" = AM.""Id"" 
Inner Join ""Adquirente"" AS A On AM.""AdquirenteId"" = A.""Id"" 
Inner Join ""Fornecedor"" As F On A.""FornecedorId"" = F.""Id""
Inner Join ""FinanceiroValor"" AS FV On FVC.""FinanceiroValorId"" = FV.""Id"" 
Inner Join ""Financeiro"" AS FN On FV.""FinanceiroId"" = FN.""Id"" 
Inner Join ""Lancamento"" AS L On FN.""LancamentoId"" = L.""Id""
Where L.""EmpresaId"" = @empresaId And L.""DataLancamento"" Between @dataInicial And @dataFinal
Group By F.""PessoaId""";

            return _context.Connection().Query<AdquirenteValoresViewCommand>(SQL, new { empresaId, dataInicial, dataFinal }).ToList();
        }

        /// <summary>
        /// Executes an UPDATE on the connection at once, not at save time. Every Financeiro of the
        /// removed person moves to the correct one, and tracked Financeiro instances keep their old
        /// PessoaId.
        /// </summary>
        public void UnificarPessoa(Guid corretoPessoaId, Guid eliminarPessoaId)
        {
            _context.Connection().Execute("Update \"Financeiro\" SET \"PessoaId\" = @corretoPessoaId Where \"PessoaId\" = @eliminarPessoaId", new { corretoPessoaId, eliminarPessoaId });
        }

        /// <summary>
        /// Plain detached value with no navigation properties.
        /// </summary>
        public FinanceiroValor RetornarSimplesFinanceiroValorPorId(Guid id)
        {
            return _context.FinanceiroValores.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Marks the flow Added for the next save.
        /// </summary>
        public void InserFluxo(FinanceiroValorFluxo financeiroValorFluxo)
        {
            _context.FinanceiroValorFluxos.Add(financeiroValorFluxo);
        }

        /// <summary>
        /// The argument is matched against FinanceiroValorId and returns the first history row of
        /// that value, or null.
        /// </summary>
        public FinanceiroValorHistorico RecuperarFinanceiroValorHistoricoPorId(Guid id)
        {
            return _context.FinanceiroValorHistorico.AsNoTracking().Where(x => x.FinanceiroValorId == id).FirstOrDefault();
        }

        public void AtualizarFinanceiroValorHistorico(FinanceiroValorHistorico financeiroValorHistorico)
        {
            _context.Entry(financeiroValorHistorico).State = EntityState.Modified;
        }

        public void InserirFinanceiroValorHistorico(FinanceiroValorHistorico financeiroValorHistorico)
        {
            _context.FinanceiroValorHistorico.Add(financeiroValorHistorico);
        }

        /// <summary>
        /// Lists the distinct launches that recorded flows for a value, with date and operator
        /// name. Because the user, employee and person joins are INNER, a launch whose user has no
        /// employee is omitted.
        /// </summary>
        public List<FinanceiroValorOperacaoViewCommand> FinanceiroValorOperacoesPorId(Guid financeiroValorId)
        {
            string SQL = @"SELECT Distinct L.""Id"" AS LancamentoId, L.""DataLancamento"", PF.""Nome"" AS FuncionarioNome FROM ""FinanceiroValorFluxo"" AS FVF Inner Join ""Lancamento"" AS L On FVF.""LancamentoId"" = L.""Id"" Inner Join ""Usuario"" AS U On L.""UsuarioId"" = U.""Id"" Inner Join ""Funcionario"" AS F On U.""FuncionarioId"" = F.""Id"" Inner Join ""Pessoa"" AS PF On F.""PessoaId"" = PF.""Id"" Where FVF.""FinanceiroValorId"" = @financeiroValorId";

            return _context.Connection().Query<FinanceiroValorOperacaoViewCommand>(SQL, new { financeiroValorId }).ToList();
        }

        public void RemoverFluxo(FinanceiroValorFluxo fluxo)
        {
            _context.FinanceiroValorFluxos.Remove(fluxo);
        }

        /// <summary>
        /// Cash query for a safe's opening, limited to the Dinheiro and Cheque species.
        /// </summary>
        public List<CaixaValorObterCommand> ValoresCofrePorId(Guid cofreCaixaAberturaId)
            => RetornarValores("CX.\"CaixaAberturaId\" = @cofreCaixaAberturaId And FV.\"ValorEspecie\" In (" 
                                                                   + (int)EEspecieValor.Dinheiro + ", " 
                                                                   + (int)EEspecieValor.Cheque 
                                                                   + ")", new { cofreCaixaAberturaId });

        /// <summary>
        /// Every flow of a value, each with its launch, detached.
        /// </summary>
        public ICollection<FinanceiroValorFluxo> RecuperarFluxosPorFinanceiroValorId(Guid financeiroValorId)
        {
            return _context.FinanceiroValorFluxos.AsNoTracking()
                .Include(x => x.Lancamento)
                .Where(x => x.FinanceiroValorId == financeiroValorId).ToList();
        }

        /// <summary>
        /// Same lookup as RetornarSimplesFinanceiroValorPorId.
        /// </summary>
        public FinanceiroValor RecuperarFinanceiroValorId(Guid financeiroValorId)
        {
            return _context.FinanceiroValores.AsNoTracking()
                .Where(x => x.Id == financeiroValorId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Marks the extension Added for the next save.
        /// </summary>
        public void InserirProrrogacao(FinanceiroValorProrrogacao prorrocacao)
        {
            _context.FinanceiroValoresProrrogacoes.Add(prorrocacao);
        }

        /// <summary>
        /// Term (Prazo) values of one Financeiro, each with its duplicate and its person and city,
        /// for duplicate printing.
        /// </summary>
        public List<FinanceiroValor> RecuperarDuplicatasPorFinaceiroId(Guid financeiroId)
        {
            return _context.FinanceiroValores
                .AsNoTracking()
                .Include(x => x.FinanceiroValorDuplicata)
                .Include(x => x.Financeiro).ThenInclude(x => x.Pessoa).ThenInclude(x => x.Cidade)
                .Where(x => x.FinanceiroId == financeiroId && x.ValorEspecie == EEspecieValor.Prazo)
                .ToList();
        }

        /// <summary>
        /// Contains becomes an IN over the ids, so an empty list returns no rows. Only Prazo values
        /// are kept.
        /// </summary>
        public List<FinanceiroValor> RecuperarDuplicatasPorFinaceiroValorId(List<Guid> financeiroValorIds)
        {
            return _context.FinanceiroValores
                .AsNoTracking()
                .Include(x => x.FinanceiroValorDuplicata)
                .Include(x => x.Financeiro).ThenInclude(x => x.Pessoa).ThenInclude(x => x.Cidade)
                .Where(x => financeiroValorIds.Contains(x.Id) && x.ValorEspecie == EEspecieValor.Prazo)
                .ToList();
        }

        /// <summary>
        /// The sale is first resolved to its LancamentoId in a separate query. The Prazo values of
        /// every Financeiro under that launch are then loaded with the same includes as above.
        /// </summary>
        public List<FinanceiroValor> RecuperarDuplicatasPorVendaId(Guid vendaId)
        {
            var lancamentoId = _context.Vendas.AsNoTracking().Where(x => x.Id == vendaId).Select(x => x.LancamentoId).FirstOrDefault();

            return _context.FinanceiroValores
               .AsNoTracking()
               .Include(x => x.FinanceiroValorDuplicata)
               .Include(x => x.Financeiro).ThenInclude(x => x.Pessoa).ThenInclude(x => x.Cidade)
               .Where(x => x.Financeiro.LancamentoId == lancamentoId && x.ValorEspecie == EEspecieValor.Prazo)
               .ToList();
        }

        /// <summary>
        /// Cash totals per group for one register opening, excluding sale-linked values and the
        /// opening launch, and the closing launch once one exists. The opening must exist, or the
        /// CaixaFechamento access throws.
        /// </summary>
        public List<FinanceiroValorGrupoViewCommand> ObterFinanceiroValorEmDinheiroGrupoPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var caixaAbertura = _context.CaixaAberturas.Include(x => x.CaixaFechamento).AsNoTracking().FirstOrDefault(x => x.Id == caixaAberturaId);
            string caixaFechamentoFiltro = "";
            Guid? lancamentoId = null;

            // The closing condition is appended only when a closing exists. Otherwise
            // @fechamentoLancamentoId is bound as null and no clause references it.
            if(caixaAbertura.CaixaFechamento != null)
            {
                caixaFechamentoFiltro = " And F.\"LancamentoId\" <> @fechamentoLancamentoId";
                lancamentoId = caixaAbertura.CaixaFechamento.LancamentoId;
            }

            var especieDinheiro = EEspecieValor.Dinheiro;

            // LancamentoId is in the GROUP BY but not selected, so a group gets one row per
            // launch. Two cash entries of 10 and 15 in the same group from different launches come
            // back as two rows, not one row of 25.
            string SQL =
$@"Select FV.""ContaGrupoId"", CG.""NomeGrupo"", SUM(FV.""Valor"") AS Valor 
From ""Financeiro"" AS F 
Inner Join ""CaixaFinanceiro"" AS CF On F.""Id"" = CF.""FinanceiroId"" 
Inner Join ""FinanceiroValor"" AS FV On F.""Id"" = FV.""FinanceiroId"" 
Inner Join ""ContaGrupo"" AS CG On FV.""ContaGrupoId"" = CG.""Id"" 
Left Join ""VendaEfetivacao"" AS VE On F.""LancamentoId"" = VE.""LancamentoId""
Where VE.""VendaId"" Is NULL AND CF.""CaixaAberturaId"" = @caixaAberturaId And FV.""ValorEspecie"" = @dinheiro And F.""LancamentoId"" <> @aberturaLancamentoId " + caixaFechamentoFiltro + @"
Group By FV.""ContaGrupoId"", CG.""NomeGrupo"", F.""LancamentoId""";

            return _context.Connection().Query<FinanceiroValorGrupoViewCommand>(SQL, new { caixaAberturaId, aberturaLancamentoId = caixaAbertura.LancamentoId, dinheiro = especieDinheiro, fechamentoLancamentoId = lancamentoId }).ToList();
        }

        /// <summary>
        /// Totals cash values of one register opening that belong to sale launches; the INNER JOIN
        /// on VendaEfetivacao keeps only those. It is the sale-side counterpart of the method
        /// above.
        /// </summary>
        public decimal ObterValorDinheiroVendasPorCaixaAberturaId(Guid caixaAberturaId)
        {
            var especieDinheiro = EEspecieValor.Dinheiro;

            // SUM returns one row, null when nothing matches. Enumerable.Sum over decimal? skips
            // nulls and returns 0 for that case.
            var valor = _context.Connection().Query<decimal?>(@"SELECT SUM(FV.""Valor"") FROM ""CaixaFinanceiro"" AS CF Inner Join ""Financeiro"" AS F On CF.""FinanceiroId"" = F.""Id"" Inner Join ""FinanceiroValor"" AS FV On CF.""FinanceiroId"" = FV.""FinanceiroId"" Inner Join ""VendaEfetivacao"" AS VE ON F.""LancamentoId"" = VE.""LancamentoId"" Where CF.""CaixaAberturaId"" = @caixaAberturaId And FV.""ValorEspecie"" = @dinheiro", new { caixaAberturaId, dinheiro = especieDinheiro }).Sum();

            if(valor != null)
            {
                return valor.Value;
            }

            return 0;
        }

        /// <summary>
        /// Groups, per value species and group name, the values of launches that settled other
        /// values of ContaEspecie 4 within the settlement date range. The inner DISTINCT FV.* keeps
        /// a value that settled several such values from being summed more than once.
        /// </summary>
        public List<PagamentoContaEspecieCommand> AgendaPagamentosContaEspecie(AgendaContaFiltroCommand filtro)
        {
            string where = @"Where L.""DataLancamento"" Between @dataBaixaInicial And @dataBaixaFinal And FVO.""ContaEspecie"" = 4";

            string SQL =
$@"Select ""NomeGrupo"", Sum(""Valor"") AS ""Valor"", ""ValorEspecie"" From (Select distinct FV.*, CG.""NomeGrupo"" From ""Financeiro"" AS F Inner Join ""FinanceiroValor"" AS FV On F.""Id"" = FV.""FinanceiroId""
Inner Join ""FinanceiroValorFluxo"" AS FVF On F.""LancamentoId"" = FVF.""LancamentoId""
Inner Join ""FinanceiroValor"" AS FVO On FVF.""FinanceiroValorId"" = FVO.""Id""
Inner Join ""ContaGrupo"" AS CG On FV.""ContaGrupoId"" = CG.""Id""
Inner Join ""Financeiro"" AS FO On FVO.""FinanceiroId"" = FO.""Id""
Inner Join ""Lancamento"" AS L On F.""LancamentoId"" = L.""Id""
{where}) AS P
Group By ""ValorEspecie"", ""NomeGrupo""";

            // The whole filter object is the parameter source, so its properties supply
            // @dataBaixaInicial and @dataBaixaFinal by name.
            return _context.Connection().Query<PagamentoContaEspecieCommand>(SQL, filtro).ToList();
        }

        /// <summary>
        /// Every value of one Financeiro, detached and in database order.
        /// </summary>
        public List<FinanceiroValor> ObterFinanceiroValorPorFinanceiroId(Guid fincanceiroId)
        {
            return _context.FinanceiroValores
                .AsNoTracking()
                .Where(x => x.FinanceiroId == fincanceiroId).ToList();
        }

        /// <summary>
        /// Totals per account group for one company and period. The four branches are unioned and
        /// summed again per group. Every branch drops entries that open or close a cash register.
        /// UNION ALL is used, so identical (group, name, value) rows coming from different
        /// branches are each counted.
        /// </summary>
        public List<FinanceiroValorGrupoViewCommand> ValoresPorGrupo(byte empresaId, PeriodoDatasCommand periodo)
        {
            // Branch one: values with a flow in their own launch. Branch two: flows recorded in a
            // later launch, negated and under the flow's group, so a -100 settlement adds +100.
            // Branch three: species 1, 2 or 5 values with no flow at all. Branch four: card
            // values, chosen by due date rather than launch date and with no register-launch
            // condition in its WHERE. The outer query sums the branches per group, ordered by
            // name.
            string SQL =
                @"SELECT ContaGrupoId, ""NomeGrupo"", SUM(""Valor"") AS Valor From
((
	Select CG.""Id"" AS ContaGrupoId, CG.""NomeGrupo"", SUM(FV.""Valor"") AS ""Valor"" From ""Financeiro"" AS F 
	Inner Join ""FinanceiroValor"" AS FV On F.""Id"" = FV.""FinanceiroId"" 
	Inner Join ""Lancamento"" AS L On F.""LancamentoId"" = L.""Id"" 
	Inner Join ""ContaGrupo"" AS CG On FV.""ContaGrupoId"" = CG.""Id""
	Inner Join ""FinanceiroValorFluxo"" AS FVF ON FV.""Id"" = FVF.""FinanceiroValorId"" And FVF.""LancamentoId"" = L.""Id""
	Left Join ""CaixaAbertura"" AS CA On CA.""LancamentoId"" = L.""Id""
	Left Join ""CaixaFechamento"" AS CF On CF.""LancamentoId"" = L.""Id""
	Where L.""EmpresaId"" = @empresaId And L.""DataLancamento"" BETWEEN @dataInicial And @dataFinal And CA.""Id"" IS NULL And CF.""CaixaAberturaId"" IS NULL
	Group By CG.""Id"", CG.""NomeGrupo""
)
UNION ALL
(
	Select CG.""Id"" AS ContaGrupoId, CG.""NomeGrupo"", SUM(-FVF.""Valor"") AS ""Valor"" From ""FinanceiroValorFluxo"" AS FVF 
	Inner Join ""Lancamento"" AS L On FVF.""LancamentoId"" = L.""Id"" 
	Inner Join ""FinanceiroValor"" AS FV On FV.""Id"" = FVF.""FinanceiroValorId"" 
	Inner Join ""Financeiro"" AS F On FV.""FinanceiroId"" = F.""Id"" And F.""LancamentoId"" <> FVF.""LancamentoId""
	Inner Join ""ContaGrupo"" AS CG On FVF.""ContaGrupoId"" = CG.""Id""
	Left Join ""CaixaAbertura"" AS CA On CA.""LancamentoId"" = L.""Id""
	Left Join ""CaixaFechamento"" AS CF On CF.""LancamentoId"" = L.""Id""
	Where L.""EmpresaId"" = @empresaId And L.""DataLancamento"" BETWEEN @dataInicial And @dataFinal And CA.""Id"" IS NULL And CF.""CaixaAberturaId"" IS NULL
	Group By CG.""Id"", CG.""NomeGrupo""
)
UNION ALL
(
	Select CG.""Id"" AS ContaGrupoId, CG.""NomeGrupo"", SUM(FV.""Valor"") AS ""Valor"" From 
	""Financeiro"" AS F
	Inner Join ""Lancamento"" AS L On F.""LancamentoId"" = L.""Id""
	Inner Join ""FinanceiroValor"" AS FV On F.""Id"" = FV.""FinanceiroId"" 
	Inner Join ""ContaGrupo"" AS CG On FV.""ContaGrupoId"" = CG.""Id""
	Left Join ""CaixaAbertura"" AS CA On CA.""LancamentoId"" = L.""Id""
	Left Join ""CaixaFechamento"" AS CF On CF.""LancamentoId"" = L.""Id""
	Left Join ""FinanceiroValorFluxo"" AS FVF On FV.""Id"" = FVF.""FinanceiroValorId""
	Where L.""EmpresaId"" = @empresaId And L.""DataLancamento"" BETWEEN @dataInicial And @dataFinal And CA.""Id"" IS NULL And CF.""CaixaAberturaId"" IS NULL And FVF.""FinanceiroValorId"" IS NULL And FV.""ValorEspecie"" In (1,2,5)
	Group By CG.""Id"", CG.""NomeGrupo""
)
UNION ALL
(
	Select CG.""Id"" AS ContaGrupoId, CG.""NomeGrupo"", SUM(FV.""Valor"") AS ""Valor"" From 
	""Financeiro"" AS F
	Inner Join ""Lancamento"" AS L On F.""LancamentoId"" = L.""Id""
	Inner Join ""FinanceiroValor"" AS FV On F.""Id"" = FV.""FinanceiroId"" 
	Inner Join ""FinanceiroValorCartao"" AS FVC On FV.""Id"" = FVC.""FinanceiroValorId""
	Inner Join ""ContaGrupo"" AS CG On FV.""ContaGrupoId"" = CG.""Id""
	Left Join ""CaixaAbertura"" AS CA On CA.""LancamentoId"" = L.""Id""
	Left Join ""CaixaFechamento"" AS CF On CF.""LancamentoId"" = L.""Id""
    WHERE L.""EmpresaId"" = @empresaId And FV.""DataVencimento"" BETWEEN @dataInicial And @dataFinal
	Group By CG.""Id"" , CG.""NomeGrupo""
)) AS R
Group By ContaGrupoId, ""NomeGrupo"" Order By ""NomeGrupo""";

            // The period dates are bound exactly as given, with no end-of-day adjustment.
            return _context.Connection().Query<FinanceiroValorGrupoViewCommand>(SQL, new { empresaId, dataInicial = periodo.DataInicial, dataFinal = periodo.DataFinal }).ToList();
        }

        /// <summary>
        /// Sums settlements of term receivables per client. A flow counts only when it was recorded
        /// in a launch other than the one that created its value. Without a start launch date no
        /// WHERE is added and every settlement ever recorded is included.
        /// </summary>
        public List<ContaRecebidaViewCommand> ConsultarContasRecebidas(ContaReceberFiltroCommand filtro)
        {
            string filtroDatas = "";

            if (filtro.DataLancamentoInicial.HasValue)
            {
                filtroDatas = "WHERE L.\"DataLancamento\" Between @dataInicial And @dataFinal";
            }

            // TotalBaixa is the negated sum of the client's flows. Each of the other four columns
            // sums, or negates, only the flows whose group equals the fixed id written in its
            // CASE. The INNER joins to Pessoa and Cliente drop people who are not clients.
            string SQL =
@"Select C.""Id"" AS ""ClienteId"", P.""Nome"", SUM(-FVF.""Valor"") AS ""TotalBaixa"", SUM(CASE WHEN CG.""Id"" = 'a445f450-1aa1-4986-a238-eb39e293e67b' THEN FVF.""Valor"" ELSE 0 END) AS ""Juros"", SUM(CASE WHEN CG.""Id"" = '308044b8-45e9-4b72-a73f-618dc876fca1' THEN FVF.""Valor"" ELSE 0 END) AS ""Multa"", SUM(CASE WHEN CG.""Id"" = '47892507-9df6-4b20-8516-a1d32ebf609b' THEN -FVF.""Valor"" ELSE 0 END) AS ""Desconto"", SUM(CASE WHEN CG.""Id"" = 'e47a9116-ceed-4c51-b8e9-9086691bf5f6' THEN -FVF.""Valor"" ELSE 0 END) AS ""TotalRecebido""
From ""FinanceiroValorFluxo"" AS FVF 
Inner Join ""FinanceiroValor"" AS FV On FVF.""FinanceiroValorId"" = FV.""Id"" And FV.""ValorEspecie"" = 4 And FV.""ContaEspecie"" = 3
Inner Join ""Financeiro"" AS F On FV.""FinanceiroId"" = F.""Id"" And F.""LancamentoId"" <> FVF.""LancamentoId"" 
Inner Join ""Pessoa"" AS P On F.""PessoaId"" = P.""Id"" 
Inner Join ""Cliente"" AS C On P.""Id"" = C.""PessoaId""
Inner Join ""ContaGrupo"" AS CG On FVF.""ContaGrupoId"" = CG.""Id"" 
Inner Join ""Lancamento"" AS L On FVF.""LancamentoId"" = L.""Id""
" + filtroDatas + @"
Group By C.""Id"", P.""Nome""
ORDER BY P.""Nome""";

            // The dates are bound even when the WHERE was not added.
            return _context.Connection().Query<ContaRecebidaViewCommand>(SQL, new { dataInicial = filtro.DataLancamentoInicial, dataFinal = filtro.DataLancamentoFinal }).ToList();
        }
    }
}
