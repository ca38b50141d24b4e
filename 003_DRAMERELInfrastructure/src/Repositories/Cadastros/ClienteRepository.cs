using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.Specs;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    /// <summary>
    /// Writes only stage changes on the shared context; nothing here saves, so the caller must
    /// commit the unit of work.
    /// </summary>
    public class ClienteRepository : IClienteRepository
    {
        private DRAMERELContext _context;
        public ClienteRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Loads the person with its city and both child lists, untracked, so the whole customer can
        /// be mapped to its screen model.
        /// </summary>
        public Cliente? RecuperarPorId(Guid id)
        {
            return _context.Clientes
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Include(x => x.Autorizados)
                .Include(x => x.ReferenciasComerciais)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public Cliente? RecuperarPorPessoaId(Guid id)
        {
            return _context.Clientes
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .Where(x => x.PessoaId == id)
                .FirstOrDefault();
        }

        public Cliente? RecuperarPorCpfCnpj(CPFCNPJ documento)
        {
            return _context.Clientes
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Include(x => x.Autorizados)
                .Include(x => x.ReferenciasComerciais)
                .Where(ClienteSpecs.RecuperarPorCpfCnpj(documento))
                .FirstOrDefault();
        }

        /// <summary>
        /// Prefix match on the name, ignoring case; a leading % from the caller matches anywhere.
        /// </summary>
        public IEnumerable<ClienteBuscarCommand> ProcurarPorTexto(string texto)
        {
            return Procurar(x => EF.Functions.Like(x.Pessoa.Nome.ToUpper(), texto.ToUpper() + "%"));
        }

        public IEnumerable<ClienteBuscarCommand> ProcurarPorApelido(string apelido)
        {
            return Procurar(x => EF.Functions.Like(x.Pessoa.Apelido.ToUpper(), apelido.ToUpper() + "%"));
        }

        /// <summary>
        /// Matches the text anywhere in the street, ignoring case.
        /// </summary>
        public IEnumerable<ClienteBuscarCommand> ProcurarPorEndereco(string endereco)
        {
            return Procurar(x => EF.Functions.Like(x.Pessoa.Logradouro.ToUpper(), "%" + endereco.ToUpper() + "%"));
        }

        /// <summary>
        /// Documents are stored as digits only, so the text is reduced to its digits before the exact
        /// match.
        /// </summary>
        public IEnumerable<ClienteBuscarCommand> ProcurarPorCpfCnpj(string texto)
        {
            var documento = new CPFCNPJ(texto).Documento;
            return Procurar(x => x.Pessoa.CpfCnpj.Documento == documento);
        }

        /// <summary>
        /// Matches the text anywhere in the phone or the mobile, as stored.
        /// </summary>
        public IEnumerable<ClienteBuscarCommand> ProcurarPorTelefone(string texto)
        {
            return Procurar(x => EF.Functions.Like(x.Pessoa.Telefone, "%" + texto + "%") || EF.Functions.Like(x.Pessoa.Celular, "%" + texto + "%"));
        }

        public ClienteBuscarCommand? ProcurarPorId(Guid id)
        {
            return _context.Clientes
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Id == id)
                .Select(x => new ClienteBuscarCommand(x.Id, x.Pessoa.Nome, x.Pessoa.CpfCnpj.Documento, x.Pessoa.Logradouro, x.Pessoa.Numero, x.Pessoa.Cidade.NomeCidade, x.DescontoPadrao))
                .FirstOrDefault();
        }

        public IEnumerable<ClienteAutorizado> RecuperarAutorizadosPorClienteId(Guid clienteId)
        {
            return _context.ClientesAutorizados.AsNoTracking().Where(x => x.ClienteId == clienteId).ToList();
        }

        public IEnumerable<ReferenciaComercial> RecuperarReferenciasComerciaisPorClienteId(Guid clienteId)
        {
            return _context.ReferenciasComerciais.AsNoTracking().Where(x => x.ClienteId == clienteId).ToList();
        }

        /// <summary>
        /// Adds the customer with the authorised buyers and trade references it carries.
        /// </summary>
        public void Inserir(Cliente cliente)
        {
            _context.Clientes.Add(cliente);
        }

        /// <summary>
        /// Marks only the customer row modified; its child lists are written through the
        /// ...Autorizado and ...ReferenciaComercial methods.
        /// </summary>
        public void Atualizar(Cliente cliente)
        {
            _context.Entry(cliente).State = EntityState.Modified;
        }

        /// <summary>
        /// Soft delete: the row is kept with Eliminado set. An unknown id gives null and throws here.
        /// </summary>
        public void Eliminar(Guid id)
        {
            var cliente = RecuperarPorId(id)!;
            cliente.Eliminar();
            Atualizar(cliente);
        }

        /// <summary>
        /// Removes the row itself, used when a duplicate customer is merged into another.
        /// </summary>
        public void EliminarCliente(Cliente clienteEliminar)
        {
            _context.Clientes.Remove(clienteEliminar);
        }

        public bool ClienteConfiguradoPrecoCusto(Guid clienteId)
        {
            return _context.Clientes.AsNoTracking().Any(x => x.Id == clienteId && x.VenderPrecoCusto);
        }

        /// <summary>
        /// Active customers by name. The birthday bounds compare month and day only; a start after
        /// the end (December to January) wraps over the turn of the year.
        /// </summary>
        public IEnumerable<RelatorioClienteCommand> RelatorioClientes(RelatorioClienteFiltroCommand relatorioClienteFiltroCommand)
        {
            var filtro = relatorioClienteFiltroCommand;
            var query = _context.Clientes.AsNoTracking().Where(x => !x.Eliminado);

            if (filtro.CidadeId.HasValue)
                query = query.Where(x => x.Pessoa.CidadeId == filtro.CidadeId);

            if (filtro.IndicacaoMarketingId.HasValue)
                query = query.Where(x => x.IndicacaoMarketingId == filtro.IndicacaoMarketingId);

            int? inicio = filtro.AniversarianteInicial.HasValue ? filtro.AniversarianteInicial.Value.Month * 100 + filtro.AniversarianteInicial.Value.Day : null;
            int? fim = filtro.AniversarianteFinal.HasValue ? filtro.AniversarianteFinal.Value.Month * 100 + filtro.AniversarianteFinal.Value.Day : null;

            if (inicio.HasValue && fim.HasValue && inicio > fim)
                query = query.Where(x => x.Pessoa.DataNascimento.HasValue && (x.Pessoa.DataNascimento.Value.Month * 100 + x.Pessoa.DataNascimento.Value.Day >= inicio || x.Pessoa.DataNascimento.Value.Month * 100 + x.Pessoa.DataNascimento.Value.Day <= fim));
            else
            {
                if (inicio.HasValue)
                    query = query.Where(x => x.Pessoa.DataNascimento.HasValue && x.Pessoa.DataNascimento.Value.Month * 100 + x.Pessoa.DataNascimento.Value.Day >= inicio);
                if (fim.HasValue)
                    query = query.Where(x => x.Pessoa.DataNascimento.HasValue && x.Pessoa.DataNascimento.Value.Month * 100 + x.Pessoa.DataNascimento.Value.Day <= fim);
            }

            return query
                .OrderBy(x => x.Pessoa.Nome)
                .Select(x => new RelatorioClienteCommand
                {
                    Id = x.Id,
                    Nome = x.Pessoa.Nome,
                    Logradouro = x.Pessoa.Logradouro,
                    Numero = x.Pessoa.Numero,
                    Complemento = x.Pessoa.Complemento,
                    Bairro = x.Pessoa.Bairro,
                    NomeCidade = x.Pessoa.Cidade.NomeCidade,
                    UF = x.Pessoa.Cidade.UF,
                    Cep = x.Pessoa.Cep,
                    Telefone = x.Pessoa.Telefone,
                    Celular = x.Pessoa.Celular,
                    DataNascimento = x.Pessoa.DataNascimento
                })
                .ToList();
        }

        public void InserirAutorizado(ClienteAutorizado autorizado)
        {
            _context.ClientesAutorizados.Add(autorizado);
        }

        public void AtualizarAutorizado(ClienteAutorizado autorizado)
        {
            _context.Entry(autorizado).State = EntityState.Modified;
        }

        public void EliminarAutorizado(ClienteAutorizado autorizado)
        {
            _context.ClientesAutorizados.Remove(autorizado);
        }

        public void InserirReferenciaComercial(ReferenciaComercial referenciaComercial)
        {
            _context.ReferenciasComerciais.Add(referenciaComercial);
        }

        public void AtualizarReferenciaComercial(ReferenciaComercial referenciaComercial)
        {
            _context.Entry(referenciaComercial).State = EntityState.Modified;
        }

        public void EliminarReferenciaComercial(ReferenciaComercial referenciaComercial)
        {
            _context.ReferenciasComerciais.Remove(referenciaComercial);
        }

        public Guid? RecuperarNaturezaOperacaoPadrao(Guid clienteId)
        {
            return _context.Clientes.AsNoTracking().Where(x => x.Id == clienteId).Select(x => x.FiscalNaturezaId).FirstOrDefault();
        }

        /// <summary>
        /// Active customers matching the condition, ordered by name.
        /// </summary>
        private IEnumerable<ClienteBuscarCommand> Procurar(System.Linq.Expressions.Expression<Func<Cliente, bool>> condicao)
        {
            return _context.Clientes
                .AsNoTracking()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Eliminado == false)
                .Where(condicao)
                .OrderBy(x => x.Pessoa.Nome)
                .Select(x => new ClienteBuscarCommand(x.Id, x.Pessoa.Nome, x.Pessoa.CpfCnpj.Documento, x.Pessoa.Logradouro, x.Pessoa.Numero, x.Pessoa.Cidade.NomeCidade, x.DescontoPadrao))
                .ToList();
        }
    }
}
