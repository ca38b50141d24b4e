/*
 * Tests the service-order parts. These are objects and their values, each value carrying an
 * identification and a note; statuses with an average time and a colour; and orders that carry a
 * sale and an object value, receive status events, and can be found through a filter. NovoObjeto
 * and NovoObjetoValor insert records with ids set before insertion and with unique names, so name
 * searches match only this run's data. Eliminating an object, value or status removes it from name
 * searches, but it can still be read by id.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// Service orders: the objects served and their values (e.g. a car and its plate), the
    /// statuses, and the orders with their sale and events.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class OrdemServicoTests
    {
        private readonly BancoFixture _fixture;

        public OrdemServicoTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        private ObjetoValorViewModel NovoObjetoValor(Guid objetoId)
        {
            // The value is linked to the object through objetoId. Identificacao gets a unique name
            // because the value searches below run against it.
            var valor = new ObjetoValorViewModel { Id = Guid.NewGuid(), ObjetoId = objetoId, Identificacao = Documentos.NomeUnico("PLACA"), Observacao = "PRATA" };
            _fixture.Executar<IObjetoValorApplicationService>(s => s.Inserir(valor)).SemNotificacoes();
            return valor;
        }

        private ObjetoViewModel NovoObjeto()
        {
            var objeto = new ObjetoViewModel { Id = Guid.NewGuid(), NomeObjeto = Documentos.NomeUnico("VEICULO") };
            _fixture.Executar<IObjetoApplicationService>(s => s.Inserir(objeto)).SemNotificacoes();
            return objeto;
        }

        [Fact]
        public void Objetos_e_valores_gravados_sao_achados_alterados_e_desativados()
        {
            var objeto = NovoObjeto();
            var valor = NovoObjetoValor(objeto.Id);

            objeto.NomeObjeto += " UTILITARIO";
            _fixture.Executar<IObjetoApplicationService>(s => s.Atualizar(objeto)).SemNotificacoes();
            // The search uses the lower-cased name and must still return this one object, so the
            // name search is expected to ignore case.
            Assert.Equal(objeto.Id, Assert.Single(_fixture.Consultar<IObjetoApplicationService, List<ObjetoViewModel>>(s => s.ProcurarPorNome(objeto.NomeObjeto.ToLower()))).Id);
            valor.Observacao = "PRETO";
            _fixture.Executar<IObjetoValorApplicationService>(s => s.Atualizar(valor)).SemNotificacoes();
            Assert.Equal("PRETO", Assert.Single(_fixture.Consultar<IObjetoValorApplicationService, List<ObjetoValorViewModel>>(s => s.ProcurarPorNome(valor.Identificacao))).Observacao);

            // Elimination acts as deactivation here. Name searches return nothing, yet
            // RecuperarPorId still returns the object with Ativo false and the value with its
            // ObjetoId.
            _fixture.Executar<IObjetoApplicationService>(s => s.Eliminar(objeto.Id)).SemNotificacoes();
            _fixture.Executar<IObjetoValorApplicationService>(s => s.Eliminar(valor.Id)).SemNotificacoes();
            Assert.Empty(_fixture.Consultar<IObjetoApplicationService, List<ObjetoViewModel>>(s => s.ProcurarPorNome(objeto.NomeObjeto)));
            Assert.Empty(_fixture.Consultar<IObjetoValorApplicationService, List<ObjetoValorViewModel>>(s => s.ProcurarPorNome(valor.Identificacao)));
            Assert.False(_fixture.Consultar<IObjetoApplicationService, ObjetoViewModel>(s => s.RecuperarPorId(objeto.Id)).Ativo);
            Assert.Equal(objeto.Id, _fixture.Consultar<IObjetoValorApplicationService, ObjetoValorViewModel>(s => s.RecuperarPorId(valor.Id)).ObjetoId);
        }

        [Fact]
        public void Status_gravado_e_alterado_volta_pelo_nome_ate_ser_removido()
        {
            var status = new OrdemServicoStatusViewModel { Id = Guid.NewGuid(), Descricao = Documentos.NomeUnico("AGUARDANDO PECA"), Status = EStatusOrdemServico.Execucao, TempoMedio = TimeSpan.FromHours(2), CorStatus = "#FF0000" };
            _fixture.Executar<IOrdemServicoStatusApplicationService>(s => s.Inserir(status)).SemNotificacoes();
            // The average time changes from 2 to 5 hours. The read-back must show 5 hours, with
            // the status type and colour unchanged.
            status.TempoMedio = TimeSpan.FromHours(5);
            _fixture.Executar<IOrdemServicoStatusApplicationService>(s => s.Atualizar(status)).SemNotificacoes();

            var lido = Assert.Single(_fixture.Consultar<IOrdemServicoStatusApplicationService, List<OrdemServicoStatusViewModel>>(s => s.RecuperarPorNome(status.Descricao)));
            Assert.Equal((TimeSpan.FromHours(5), EStatusOrdemServico.Execucao, "#FF0000"), (lido.TempoMedio, lido.Status, lido.CorStatus));

            // Once removed, the status is gone from name searches but RecuperarPorId still returns
            // it.
            _fixture.Executar<IOrdemServicoStatusApplicationService>(s => s.Remover(status.Id)).SemNotificacoes();
            Assert.Empty(_fixture.Consultar<IOrdemServicoStatusApplicationService, List<OrdemServicoStatusViewModel>>(s => s.RecuperarPorNome(status.Descricao)));
            Assert.NotNull(_fixture.Consultar<IOrdemServicoStatusApplicationService, OrdemServicoStatusViewModel>(s => s.RecuperarPorId(status.Id)));
        }

        [Fact]
        public void Ordem_com_venda_e_objeto_recebe_evento_de_status_e_e_alterada_e_eliminada()
        {
            var clienteId = Dados.NovoCliente(_fixture);
            var funcionarioId = Dados.NovoFuncionario(_fixture);
            var produto1 = Dados.NovoProduto(_fixture).Id;
            var produto2 = Dados.NovoProduto(_fixture).Id;
            var objeto = NovoObjeto();
            var valor = NovoObjetoValor(objeto.Id);
            // The sale gets its own Id and LancamentoId, and an empty Cupom.
            var venda = new VendaViewModel { Id = Guid.NewGuid(), LancamentoId = Guid.NewGuid(), FuncionarioId = funcionarioId, ClienteId = clienteId, Cupom = "" };
            // The items come to 1 × 80 + 2 × 10 = 100, which is the net total the consultation
            // must report.
            venda.Produtos.AddRange(new[] { Dados.Item(produto1, 1, 80), Dados.Item(produto2, 2, 10) });
            var os = new OrdemServicoViewModel { Id = Guid.NewGuid(), Venda = venda, ObjetoValor = new OrdemServicoObjetoValorViewModel { ObjetoValorId = valor.Id, Observacao = "TROCA DE OLEO" } };
            _fixture.Executar<IOrdemServicoApplicationService>(s => s.Inserir(os)).SemNotificacoes();

            // A new order is expected to be Pendente. The filter also narrows by client, object
            // value and today's date, so only this order matches.
            var filtro = new OrdemServicoConsultaFiltroViewModel { Status = EStatusOrdemServico.Pendente, ClienteId = clienteId, ObjetoValorId = valor.Id, DataInicial = DateTime.Today, DataFinal = DateTime.Today };
            var consulta = Assert.Single(_fixture.Consultar<IOrdemServicoApplicationService, List<OrdemServicoConsultaViewModel>>(s => s.Consulta(filtro)));
            Assert.Equal((os.Id, venda.Id, 100m), (consulta.OrdemServicoId, consulta.VendaId, consulta.TotalLiquido));

            var status = new OrdemServicoStatusViewModel { Id = Guid.NewGuid(), Descricao = Documentos.NomeUnico("EM BANCADA"), Status = EStatusOrdemServico.Execucao, CorStatus = "#00FF00" };
            _fixture.Executar<IOrdemServicoStatusApplicationService>(s => s.Inserir(status)).SemNotificacoes();
            var previsao = DateTime.Today.AddDays(2);
            // An event with an Execucao-type status moves the order into Execucao. From then on
            // the filter also narrows by the status id.
            _fixture.Executar<IOrdemServicoApplicationService>(s => s.InserirEvento(new OrdemServicoEventoViewModel { OrdemServicoId = os.Id, OrdemServicoStatusId = status.Id, Observacao = "DESMONTADO", PrevisaoConclusao = previsao })).SemNotificacoes();
            filtro.Status = EStatusOrdemServico.Execucao;
            filtro.OrdemServicoStatusId = status.Id;
            consulta = Assert.Single(_fixture.Consultar<IOrdemServicoApplicationService, List<OrdemServicoConsultaViewModel>>(s => s.Consulta(filtro)));
            // The consultation reports the last event's status name, note and due date, along with
            // the status colour.
            Assert.Equal((status.Descricao, "DESMONTADO", previsao, "#00FF00"), (consulta.UltimoEventoStatus, consulta.UltimoEventoObservacao, consulta.PrevisaoConclusao, consulta.CorStatus));

            var lida = _fixture.Consultar<IOrdemServicoApplicationService, OrdemServicoViewModel>(s => s.ObterPorId(os.Id));
            Assert.Equal((valor.Id, "TROCA DE OLEO", 2), (lida.ObjetoValor.ObjetoValorId, lida.ObjetoValor.Observacao, lida.Venda.Produtos.Count));
            var outroValor = NovoObjetoValor(objeto.Id);
            // The object value is replaced and the second item removed. After the update, only
            // produto1 is left in the sale, and the new value and note are stored.
            lida.ObjetoValor = new OrdemServicoObjetoValorViewModel { ObjetoValorId = outroValor.Id, Observacao = "REVISAO" };
            lida.Venda.Produtos.RemoveAt(1);
            _fixture.Executar<IOrdemServicoApplicationService>(s => s.Atualizar(lida)).SemNotificacoes();
            lida = _fixture.Consultar<IOrdemServicoApplicationService, OrdemServicoViewModel>(s => s.ObterPorId(os.Id));
            Assert.Equal((outroValor.Id, "REVISAO"), (lida.ObjetoValor.ObjetoValorId, lida.ObjetoValor.Observacao));
            Assert.Equal(produto1, Assert.Single(lida.Venda.Produtos).ProdutoId);

            _fixture.Executar<IOrdemServicoApplicationService>(s => s.Eliminar(os.Id)).SemNotificacoes();
            // Unlike objects and statuses, a service order that has been eliminated is no longer
            // returned by id.
            Assert.Null(_fixture.Consultar<IOrdemServicoApplicationService, OrdemServicoViewModel>(s => s.ObterPorId(os.Id)));
        }
    }
}
