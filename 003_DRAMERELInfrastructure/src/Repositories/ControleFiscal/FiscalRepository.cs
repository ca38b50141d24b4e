/*
 * Reads and stages fiscal documents (Fiscal rows with their access keys, products, events and web
 * service URLs) for a PostgreSQL-backed context. It mixes two access paths: Entity Framework for
 * inserts, updates and entity-graph loads, and Dapper over the context's connection for
 * hand-written SQL reports and checks. Insert and Atualizar methods only stage changes in the
 * shared context, so they take effect when that context is saved, while UnificarProduto executes
 * immediately. Read methods use AsNoTracking, so an entity loaded here must be passed back through
 * an Atualizar method before its changes are saved.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.ControleFiscal;

public class FiscalRepository(DRAMERELContext context) : IFiscalRepository
{
    /// <summary>
    /// The single context shared by every method; Connection() is used for the Dapper queries and
    /// the DbSets for the Entity Framework ones.
    /// </summary>
    private DRAMERELContext _context = context;
    /// <summary>
    /// Attaching with state Modified makes the next save update all mapped columns of this row;
    /// this is needed because the read methods return untracked entities.
    /// </summary>
    public void Atualizar(Fiscal fiscal) => _context.Entry(fiscal).State = EntityState.Modified;

    public void AtualizarChaveAcesso(FiscalChaveAcesso chaveAcesso) => _context.Entry(chaveAcesso).State = EntityState.Modified;

    public void AtualizarFiscalUrl(FiscalUrl fiscalUrl) => _context.Entry(fiscalUrl).State = EntityState.Modified;

    /// <summary>
    /// Builds one SQL listing of notes for a company and date range, adding optional person,
    /// product and model filters as fixed SQL fragments whose values are always bound as
    /// parameters.
    /// </summary>
    public ICollection<FiscalConsultaCommand> Consultar(FiscalConsultaFiltroCommand filtro)
    {
        string sqlFiltro = "";
        string inner = "";
        string distinct = "";

        DateTime di = filtro.DataInicial;
        // The final date is moved to 23:59:59 of its day so that Between includes every note
        // issued on the last day; the initial date is used exactly as given.
        DateTime df = new(filtro.DataFinal.Year, filtro.DataFinal.Month, filtro.DataFinal.Day, 23, 59, 59);
        byte empresaId = filtro.EmpresaId;
        Guid? pessoaId = filtro.PessoaId;
        string filtroModelo = "";

        if (filtro.PessoaId.HasValue)
            sqlFiltro = " And F.\"PessoaId\" = @pessoaId";

        // The product filter needs the FiscalProduto join, and Distinct is added because a note
        // with several lines of the same product would otherwise be returned once per line.
        if (filtro.ProdutoId.HasValue)
        {
            inner = " Inner Join \"FiscalProduto\" As FP On F.\"Id\" = FP.\"FiscalId\"";
            sqlFiltro += " And FP.\"ProdutoId\" = @produtoId";
            distinct = " Distinct";
        }

        if (filtro.NFe)
            filtroModelo += "'55', ";

        if (filtro.NFCe)
            filtroModelo += "'65', ";

        if (filtro.Sat)
            filtroModelo += "'59', ";

        // Each flag appends a quoted model and a trailing comma-space, which Remove cuts off; for
        // example NFe and Sat give "'55', '59', ", which becomes "'55', '59'". With no flag set,
        // all models are listed.
        if (filtroModelo != "")
            sqlFiltro += $" And F.\"Modelo\" In ({filtroModelo.Remove(filtroModelo.Length - 2)})";

        // The access key comes from a Left Join limited to keys with a protocol, so notes without
        // an authorised key still appear with a null ChaveAcesso; VendaId is always null in this
        // listing.
        string sql = $"Select {distinct} F.\"Id\" As FiscalId, " +
            $"CASE WHEN F.\"Modelo\" = '55' THEN 'NFE' WHEN F.\"Modelo\" = '65' THEN 'NFCE' ELSE 'SAT' END Tipo, " +
            $"F.\"DataNota\", " +
            $"FC.\"ChaveAcesso\", " +
            $"F.\"NumeroNota\", " +
            $"P.\"Id\" AS PessoaId, " +
            $"P.\"Nome\" AS Destinatario, " +
            $"FN.\"Natureza\", " +
            $"FN.\"Operacao\", " +
            $"F.\"Situacao\", " +
            $"F.\"TotalNota\", " +
            $"null As VendaId " +
            $"From \"Fiscal\" AS F " +
            $"Inner Join \"Pessoa\" AS P On F.\"PessoaId\" = P.\"Id\" " +
            $"Inner Join \"FiscalNatureza\" AS FN On F.\"FiscalNaturezaId\" = FN.\"Id\" " +
            $"Left Join \"FiscalChaveAcesso\" AS FC On (F.\"Id\" = FC.\"FiscalId\" And NOT FC.\"Protocolo\" Is Null){inner} " +
            $"Where F.\"EmpresaId\" = @empresaId And F.\"DataNota\" Between @dataInicial And @dataFinal {sqlFiltro} Order By F.\"DataNota\"";

        // All parameters are always passed, even when their placeholder was not added to the SQL.
        return _context.Connection().Query<FiscalConsultaCommand>(sql,
        new
        {
            dataInicial = di,
            dataFinal = df,
            empresaId,
            pessoaId,
            produtoId = filtro.ProdutoId
        }).ToList();
    }

    /// <summary>
    /// Goes through the sale-to-note link table and returns the first linked note of model 59 or
    /// 65, or null if the sale has none.
    /// </summary>
    public Fiscal? CupomFiscalPorVendaId(Guid id) => _context.FiscalPedidos.AsNoTracking().Include(x => x.Fiscal).Where(x => (x.Fiscal!.Modelo == "59" || x.Fiscal.Modelo == "65") && x.VendaId == id).Select(x => x.Fiscal!).FirstOrDefault();

    /// <summary>
    /// True when any of the given sales is linked to a note of the given model with Situacao 0 that
    /// has an access key row; vendaIds is sent as an array and matched with PostgreSQL ANY.
    /// </summary>
    public bool ExisteNotaFiscalVenda(List<Guid> vendaIds, string modelo)
    {
        return _context.Connection().Query("Select F.\"Id\" From \"Fiscal\" AS F Inner Join \"FiscalChaveAcesso\" AS FC On F.\"Id\" = FC.\"FiscalId\" Inner Join \"FiscalPedido\" AS FP On F.\"Id\" = FP.\"FiscalId\" Where F.\"Modelo\" = @modelo And F.\"Situacao\" = 0 And FP.\"VendaId\" = ANY(@vendaIds)",
            new { modelo, vendaIds }).Count() > 0;
    }
    
    public void Inserir(Fiscal fiscal) => _context.Fiscais.Add(fiscal);

    public void InserirChaveAcesso(FiscalChaveAcesso chaveAcesso) => _context.FiscalChavesAcesso.Add(chaveAcesso);

    public void InserirEvento(FiscalEvento fiscalEvento) => _context.FiscalEventos.Add(fiscalEvento);
    public void InserirFiscalUrl(FiscalUrl fiscalUrl) => _context.FiscalUrls.Add(fiscalUrl);

    /// <summary>
    /// Aggregates sold quantity and net total per day, product, group and tax code, for notes of
    /// the sale nature taken from FiscalNatureza.Factory.
    /// </summary>
    public List<ProdutoVendidoTributoViewCommand> ObterProdutosVendidosTributo(ProdutosVendidosFiltroViewCommand filtro)
    {
        DateTime? di = filtro.DataInicial;
        // DataFinal is read with .Value, so a null final date throws here; the initial date may be
        // null and is bound as such.
        DateTime df = new(filtro.DataFinal!.Value.Year, filtro.DataFinal.Value.Month, filtro.DataFinal.Value.Day, 23, 59, 0);
        byte empresaId = filtro.EmpresaId;
        Guid vendaId = FiscalNatureza.Factory.VendaId();

        string innerCliente = " Left Join \"Cliente\" AS C On C.\"PessoaId\" = PS.\"Id\" ";
        string andWhere = "";

        // The Cliente join is kept only when a client filter is set, since only that filter refers
        // to alias C; without it the join string is cleared.
        if (filtro.ProdutoGrupoId.HasValue)
            andWhere += " And P.\"ProdutoGrupoId\" = @produtoGrupoId";

        if (filtro.ClienteId.HasValue)
            andWhere += " And C.\"Id\" = @clienteId";
        else
            innerCliente = "";

        // The ::timestamp::date cast groups rows by calendar day. Lines whose CFOP ends in 929 and
        // notes with Situacao 2 are excluded, and the inner join on a key with a protocol keeps
        // only authorised notes.
        var sql = "Select F.\"DataNota\"::timestamp::date AS DataLancamento, FP.\"ProdutoId\", P.\"NomeProduto\", PG.\"NomeGrupo\", FP.\"Tributo\", Sum(FP.\"Quantidade\") AS Quantidade, Sum(FP.\"TotalLiquido\") AS Total " +
            "From \"Fiscal\" AS F " +
            "Inner Join \"Pessoa\" AS PS On F.\"PessoaId\" = PS.\"Id\" " + innerCliente +
            " Inner Join \"FiscalProduto\" AS FP On F.\"Id\" = FP.\"FiscalId\" " +
            "Inner Join \"Produto\" AS P On FP.\"ProdutoId\" = P.\"Id\" " +
            "Inner Join \"ProdutoGrupo\" AS PG On P.\"ProdutoGrupoId\" = PG.\"Id\" " +
            "Inner Join \"FiscalChaveAcesso\" AS FCA On F.\"Id\" = FCA.\"FiscalId\" And NOT FCA.\"Protocolo\" IS NULL " +
            "Where F.\"EmpresaId\" = @empresaId And F.\"FiscalNaturezaId\" = @naturezaOperacaoId And NOT FP.\"Cfop\" Like '%929' And F.\"Situacao\" <> 2 And F.\"DataNota\" between @dataInicial And @dataFinal" +
            andWhere +
            " Group By F.\"DataNota\"::timestamp::date, FP.\"ProdutoId\", P.\"NomeProduto\", PG.\"NomeGrupo\", FP.\"Tributo\" ORDER BY P.\"NomeProduto\"";
        
        return _context.Connection().Query<ProdutoVendidoTributoViewCommand>(sql, new 
        { 
            dataInicial = di, 
            dataFinal = df, 
            empresaId, 
            clienteId = filtro.ClienteId,
            produtoGrupoId = filtro.ProdutoGrupoId,
            naturezaOperacaoId = vendaId
        }).ToList();
    }

    /// <summary>
    /// Despite its name, the id here is matched against FiscalId, returning the first key row of
    /// that note.
    /// </summary>
    public FiscalChaveAcesso? RecuperarChaveAcessoPorId(Guid id) => _context.FiscalChavesAcesso.AsNoTracking().Where(x => x.FiscalId == id).FirstOrDefault();

    /// <summary>
    /// Returns access keys with a protocol for regular notes of models 59 and 65 linked to any of
    /// the given sales; one sale can yield several keys.
    /// </summary>
    public List<string> RecuperarChaveAcessoPorVendaId(List<Guid> vendaIds)
    {
        EFiscalSituacaoDocumento situacao = EFiscalSituacaoDocumento.Regular;

        string sql = "Select FC.\"ChaveAcesso\" " +
                     "From \"Fiscal\" AS F " +
                     "Inner Join \"FiscalChaveAcesso\" AS FC On (F.\"Id\" = FC.\"FiscalId\" And Not FC.\"Protocolo\" Is Null) " +
                     "Inner Join \"FiscalPedido\" AS FP On F.\"Id\" = FP.\"FiscalId\" " +
                     "Where F.\"Situacao\" = @situacao And F.\"Modelo\" In ('59', '65') And FP.\"VendaId\" = ANY(@vendaIds)";

        return _context.Connection().Query<string>(sql, new { situacao, vendaIds }).ToList();
    }

    /// <summary>
    /// When no key matches, FirstOrDefault gives the default Guid, and the lookup by that id then
    /// normally returns null.
    /// </summary>
    public Fiscal? RecuperarPorChaveAcesso(string chaveAcesso)
    {
        Guid fiscalId = _context.FiscalChavesAcesso.AsNoTracking().Where(x => x.ChaveAcesso == chaveAcesso).Select(x => x.FiscalId).FirstOrDefault();

        return RecuperarPorId(fiscalId);
    }

    /// <summary>
    /// Finds the first key row with a non-empty protocol whose note has the given CodigoChave, then
    /// loads the full note by its id.
    /// </summary>
    public Fiscal? RecuperarPorCodigoChave(int codigoChave)
    {
        Guid fiscalId = _context.FiscalChavesAcesso.AsNoTracking().Include(x => x.Fiscal).Where(x => x.Protocolo != "" && x.Fiscal!.CodigoChave == codigoChave).Select(x => x.FiscalId).FirstOrDefault();

        return RecuperarPorId(fiscalId);
    }

    /// <summary>
    /// Both bounds are inclusive and compared as given, so a dataFinal at midnight leaves out later
    /// notes of that day; results are ordered by note date.
    /// </summary>
    public List<Fiscal> RecuperarPorEmpresaEPeriodo(byte empresaId, DateTime dataInicial, DateTime dataFinal) => _context.Fiscais.AsNoTracking()
        .Include(x => x.ReferenciasNFe)
        .Include(x => x.Pessoa)!.ThenInclude(x => x!.Cidade)
        .Include(x => x.FiscalNatureza)!.ThenInclude(x => x!.ContaContabil)
        .Include(x => x.Pagamentos)
        .Include(x => x.Produtos)!.ThenInclude(x => x.Produto)
        .Include(x => x.FiscalChavesAcesso)
        .Include(x => x.FiscalNatureza)
        .Where(x => x.EmpresaId == empresaId && x.DataNota >= dataInicial && x.DataNota <= dataFinal).OrderBy(x => x.DataNota).ToList();

    /// <summary>
    /// Loads one note with the graph needed to rebuild it (issuer, recipient, keys, nature,
    /// payments, products, carrier, volumes with seals); null when the id is not found.
    /// </summary>
    public Fiscal? RecuperarPorId(Guid id) => _context.Fiscais.AsNoTracking()
        .Include(x => x.Empresa).ThenInclude(x => x!.Pessoa).ThenInclude(x => x!.Cidade)
        .Include(x => x.Pessoa).ThenInclude(x => x!.Cidade)
        .Include(x => x.FiscalChavesAcesso)
        .Include(x => x.FiscalNatureza)
        .Include(x => x.Pagamentos)
        .Include(x => x.Produtos)
        .Include(x => x.Transportadora)
        .Include(x => x.TransportadoraVeiculo)
        .Include(x => x.Volumes!).ThenInclude(x => x.Lacres)
        .Where(x => x.Id == id).FirstOrDefault();

    public List<FiscalProduto> RecuperarProdutosPorFiscalId(Guid fiscalId) => _context.FiscalProdutos.AsNoTracking()
        .Include(x => x.Produto)
        .Where(x => x.FiscalId == fiscalId).ToList();

    /// <summary>
    /// Returns the first URL row for the state, model and environment, or null when none is
    /// configured.
    /// </summary>
    public FiscalUrl? RecuperarUrlsWebServiceModelo(string uf, string modelo, EAmbienteEmissao ambiente) => _context.FiscalUrls.AsNoTracking()
        .Where(x => x.Uf == uf && x.Modelo == modelo && x.Ambiente == ambiente).FirstOrDefault();

    /// <summary>
    /// Lists model 65 or 59 coupons of one client that have an authorised key, whose sale is not in
    /// VendaCupomArquivado and whose key is not referenced by any model 55 note with Situacao 0.
    /// The anti-joins work by keeping only rows where the Left Join found nothing, and Distinct
    /// removes repeats from several sale links.
    /// </summary>
    public ICollection<FiscalConsultaCommand> SatsNaoReferenciadosNFe(byte empresaId, Guid clienteId)
    {
        string queryString = "Select Distinct F.\"Id\" As FiscalId, CASE WHEN F.\"Modelo\" = '65' THEN 'NFCE' ELSE 'SAT' END Tipo, F.\"DataNota\", FC.\"ChaveAcesso\", F.\"NumeroNota\", P.\"Id\" AS PessoaId, " +
            "P.\"Nome\" AS Destinatario, FN.\"Natureza\", FN.\"Operacao\", F.\"Situacao\", F.\"TotalNota\", FV.\"VendaId\" " +
            "From \"FiscalPedido\" AS FV " +
            "Inner Join \"Fiscal\" AS F On F.\"Id\" = FV.\"FiscalId\" " +
            "Inner Join \"Pessoa\" AS P On F.\"PessoaId\" = P.\"Id\" " +
            "Inner Join \"Cliente\" AS CL On CL.\"PessoaId\" = P.\"Id\" " +
            "Inner Join \"FiscalNatureza\" AS FN On F.\"FiscalNaturezaId\" = FN.\"Id\" " +
            "Inner Join \"FiscalChaveAcesso\" AS FC On (F.\"Id\" = FC.\"FiscalId\" And NOT FC.\"Protocolo\" Is Null) " +
            "Left Join \"VendaCupomArquivado\" AS VCA On FV.\"VendaId\" = VCA.\"VendaId\" " +
            "Left Join (Select FR.\"Id\", FRN.\"ChaveAcesso\" From \"FiscalReferenciaNFe\" AS FRN  Inner Join \"Fiscal\" AS FR On (FRN.\"FiscalId\" = FR.\"Id\" And FR.\"Situacao\" = 0 And FR.\"Modelo\" = '55')) As FR On FC.\"ChaveAcesso\" = FR.\"ChaveAcesso\" " +
            "Where VCA.\"VendaId\" IS Null And FR.\"Id\" Is NULL And F.\"Modelo\" In ('65', '59') And F.\"EmpresaId\" = @empresaId And CL.\"Id\" = @clienteId " +
            "Order By F.\"DataNota\"";

        return _context.Connection().Query<FiscalConsultaCommand>(queryString, new { empresaId, clienteId }).ToList();
    }                                                                                                                                      

    /// <summary>
    /// Sums net product totals for one product over a whole calendar day, from 00:00:00 to
    /// 23:59:59, counting only regular notes of models 59 and 65.
    /// </summary>
    public decimal TotalVendaProdutoIdDataVenda(byte empresaId, Guid produtoId, DateTime dataMovimento)
    {
        DateTime di = new(dataMovimento.Year, dataMovimento.Month, dataMovimento.Day, 0, 0, 0);
        DateTime df = new(dataMovimento.Year, dataMovimento.Month, dataMovimento.Day, 23, 59, 59);
        EFiscalSituacaoDocumento situacao = EFiscalSituacaoDocumento.Regular;

        var result = _context.Connection().Query<Infrastructure.Result.ResultDecimal>("Select Sum(FP.\"TotalLiquido\") AS Total From \"Fiscal\" AS F " +
            "Inner Join \"FiscalProduto\" AS FP On F.\"Id\" = FP.\"FiscalId\" Where F.\"Modelo\" In ('59', '65') And F.\"Situacao\" = @situacao " +
            "And F.\"EmpresaId\" = @empresaId And FP.\"ProdutoId\" = @produtoId And F.\"DataNota\" Between @dataInicial And @dataFinal",
            new { situacao, empresaId, produtoId, dataInicial = di, dataFinal = df }).FirstOrDefault();

        // A null result means the query returned no row; in that case 0 is returned.
        if (result != null)
            return result.Total;

        return 0;
    }
    /// <summary>
    /// Returns the latest event of the given code for a note, chosen by the highest Sequencial,
    /// with the note, recipient and city loaded.
    /// </summary>
    public FiscalEvento? UltimoEventoPorCodigoEventoFiscalId(string codigoEvento, Guid fiscalId) => _context.FiscalEventos.AsNoTracking()
            .Include(x => x.Fiscal)!.ThenInclude(x => x.Pessoa)!.ThenInclude(x => x!.Cidade)
            .Where(x => x.CodigoEvento == codigoEvento && x.FiscalId == fiscalId).OrderByDescending(x => x.Sequencial).FirstOrDefault();

    /// <summary>
    /// Events are filtered by the company of their Lancamento, and both date bounds are inclusive.
    /// </summary>
    public List<FiscalEvento> ObterEventos(byte empresaId, DateTime dataInicial, DateTime dataFinal) => _context.FiscalEventos.AsNoTracking()
            .Include(x => x.Lancamento)
            .Where(x => x.Lancamento!.EmpresaId == empresaId && x.Data >= dataInicial && x.Data <= dataFinal).ToList();

    /// <summary>
    /// Moves every product line from the product being removed to the kept one. Dapper runs this at
    /// once on the connection, outside the change tracker and before any save of staged changes.
    /// </summary>
    public void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar)
    {
        string update = "Update \"FiscalProduto\" SET \"ProdutoId\" = @produtoIdCorreto Where \"ProdutoId\" = @produtoIdEliminar";

        _context.Connection().Execute(update, new { produtoIdCorreto, produtoIdEliminar });
    }

    /// <summary>
    /// Returns every key row of the note, including any without a protocol.
    /// </summary>
    public List<FiscalChaveAcesso> RecuperarChaveAcessoPorFiscalId(Guid fiscalId) => _context.FiscalChavesAcesso.AsNoTracking()
        .Where(x => x.FiscalId == fiscalId).ToList();

    /// <summary>
    /// Conveniado ids come from a subquery on ClienteConveniado, so a client without conveniados
    /// gets an empty list.
    /// </summary>
    public ICollection<FiscalConsultaCommand> SatsConveniadosNaoReferenciadosNFe(byte empresaId, Guid clienteId)
    {
        // This is the same query as SatsNaoReferenciadosNFe, plus F."Observacao" in the result, for
        // the coupons of the customer's conveniados (ClienteConveniado) instead of its own. Keep the
        // joins of both in step when either changes.
        string queryString = "Select Distinct F.\"Id\" As FiscalId, CASE WHEN F.\"Modelo\" = '65' THEN 'NFCE' ELSE 'SAT' END Tipo, F.\"DataNota\", FC.\"ChaveAcesso\", F.\"NumeroNota\", P.\"Id\" AS PessoaId, " +
            "P.\"Nome\" AS Destinatario, FN.\"Natureza\", FN.\"Operacao\", F.\"Situacao\", F.\"TotalNota\", FV.\"VendaId\", F.\"Observacao\" " +
            "From \"FiscalPedido\" AS FV " +
            "Inner Join \"Fiscal\" AS F On F.\"Id\" = FV.\"FiscalId\" " +
            "Inner Join \"Pessoa\" AS P On F.\"PessoaId\" = P.\"Id\" " +
            "Inner Join \"Cliente\" AS CL On CL.\"PessoaId\" = P.\"Id\" " +
            "Inner Join \"FiscalNatureza\" AS FN On F.\"FiscalNaturezaId\" = FN.\"Id\" " +
            "Inner Join \"FiscalChaveAcesso\" AS FC On (F.\"Id\" = FC.\"FiscalId\" And NOT FC.\"Protocolo\" Is Null) " +
            "Left Join \"VendaCupomArquivado\" AS VCA On FV.\"VendaId\" = VCA.\"VendaId\" " +
            "Left Join (Select FR.\"Id\", FRN.\"ChaveAcesso\" From \"FiscalReferenciaNFe\" AS FRN  Inner Join \"Fiscal\" AS FR On (FRN.\"FiscalId\" = FR.\"Id\" And FR.\"Situacao\" = 0 And FR.\"Modelo\" = '55')) As FR On FC.\"ChaveAcesso\" = FR.\"ChaveAcesso\" " +
            "Where VCA.\"VendaId\" IS Null And FR.\"Id\" Is NULL And F.\"Modelo\" In ('65', '59') And F.\"EmpresaId\" = @empresaId And CL.\"Id\" In (Select CC.\"ConveniadoClienteId\" From \"ClienteConveniado\" AS CC Where CC.\"ClienteId\" = @clienteId) " +
            "Order By F.\"DataNota\"";

        return _context.Connection().Query<FiscalConsultaCommand>(queryString, new { empresaId, clienteId }).ToList();
    }

    /// <summary>
    /// Works in two steps: SQL selects notes with TipoEmissao 9 whose key has no protocol, and
    /// Entity Framework then loads those ids with the graph needed to resend them. With no ids, an
    /// empty list is returned.
    /// </summary>
    public List<Fiscal> RecuperarNFCeEmContingenciaPendentePorEmpresaId(byte empresaId)
    {
        // The Left Join makes notes with no key row at all match too, because their Protocolo is
        // null.
        string sql = "Select F.\"Id\" From \"Fiscal\" AS F Left Join \"FiscalChaveAcesso\" AS FCA On F.\"Id\" = FCA.\"FiscalId\" Where F.\"EmpresaId\" = @empresaId And F.\"TipoEmissao\" = 9 And FCA.\"Protocolo\" IS NULL";

        List<Guid> ids = _context.Connection().Query<Guid>(sql, new { empresaId }).ToList();

        return _context.Fiscais.AsNoTracking()
            .Include(x => x.FiscalNatureza)
            .Include(x => x.FiscalPedidos)
            .Include(x => x.Pessoa).ThenInclude(x => x!.Cidade)
            .Include(x => x.FiscalChavesAcesso)
            .Include(x => x.Produtos)!.ThenInclude(x => x.Produto).ThenInclude(x => x!.Estoques)
            .Include(x => x.Pagamentos)!.ThenInclude(x => x.FiscalPagamentoCartao).ThenInclude(x => x!.Adquirente).ThenInclude(x => x!.Fornecedor).ThenInclude(x => x!.Pessoa)
            .Where(x => ids.Contains(x.Id)).ToList();
    }
    
    /// <summary>
    /// Unlike the query above, this uses an inner join, so only notes that have a key row without a
    /// protocol are counted.
    /// </summary>
    public bool TemContingencias(byte empresaId)
    {
        string sql = "Select Count(*) > 0 From \"Fiscal\" AS F Inner Join \"FiscalChaveAcesso\" AS FA On F.\"Id\" = FA.\"FiscalId\" Where F.\"EmpresaId\" = @empresaId And F.\"TipoEmissao\" = @tipoEmissao And FA.\"Protocolo\" IS NULL";

        // Count(*) > 0 always returns one boolean row; the enum is bound as its underlying
        // integer.
        return _context.Connection().Query<bool>(sql, new { empresaId, tipoEmissao = EFiscalTipoEmissao.TipoEmissao9_EPEC }).FirstOrDefault();
    }

    /// <summary>
    /// Returns the first key row with this exact access key, or null.
    /// </summary>
    public FiscalChaveAcesso? RecuperarChaveAcessoPorChaveAcesso(string chaveAcesso) => _context.FiscalChavesAcesso.AsNoTracking().Where(x => x.ChaveAcesso == chaveAcesso).FirstOrDefault();
}
