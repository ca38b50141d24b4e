/*
 * Looks up a postal code at an external JSON service and turns the reply into a BuscaCepViewModel.
 * Along the way it makes sure a city with the returned IBGE code exists, sending an insert command
 * through the bus when the repository has none, and stores that city's id on the result. Text
 * fields are upper-cased before returning. Null comes back when the reply has no Cep or when any
 * step after the download throws; failures of the request itself are not caught here.
 */
using DRAMEREL.ApplicationService.Handlers;
using AutoMapper;
using Newtonsoft.Json;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class BuscaCepApplicationService : IBuscaCepApplicationService
    {
        private ICidadeRepository _cidadeRepository;
        private IDomainNotificationHandler<DomainNotification> _notification;
        private IBus _bus;
        private IMapper _mapper;

        public BuscaCepApplicationService(ICidadeRepository cidadeRepository, IMapper mapper, IDomainNotificationHandler<DomainNotification> notification, IBus bus)
        {
            _cidadeRepository = cidadeRepository;
            _notification = notification;
            _bus = bus;
            _mapper = mapper;
        }

        public BuscaCepViewModel Buscar(String cep)
        {
            // The address is the ViaCep base, then the code as given, then "/json/", so "12345678"
            // requests base + "12345678/json/".
            WebRequest request = WebRequest.Create(EnderecosExternos.ViaCep + cep + "/json/");
            request.Method = "GET";
            WebResponse response = request.GetResponse();
            string output = "";

            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                output = reader.ReadToEnd();
            }

            try
            {
                var buscaCepViewModel = JsonConvert.DeserializeObject<BuscaCepViewModel>(output);
                // A reply without Cep deserializes with Cep null and yields null. An empty reply
                // leaves the object itself null, so this access throws and the catch returns null.
                if (buscaCepViewModel.Cep == null)
                    return null;

                if (buscaCepViewModel != null)
                {
                    var cidade = _cidadeRepository.ObterPorCodigoIbge(buscaCepViewModel.Ibge);
                    if (cidade == null)
                    {
                        // The new city gets a fresh Guid and an upper-cased name before the insert
                        // command is sent, and that same Guid is what CidadeId receives below.
                        cidade = new Cidade(Guid.NewGuid(), buscaCepViewModel.Localidade.ToUpper(), buscaCepViewModel.Uf, buscaCepViewModel.Ibge);
                        _bus.SendCommand(_mapper.Map<InserirCidadeCommand>(_mapper.Map<CidadeViewModel>(cidade)));
                    }

                    buscaCepViewModel.CidadeId = cidade?.Id;
                    buscaCepViewModel.Logradouro = buscaCepViewModel.Logradouro.ToUpper();
                    buscaCepViewModel.Complemento = buscaCepViewModel.Complemento.ToUpper();
                    buscaCepViewModel.Bairro = buscaCepViewModel.Bairro.ToUpper();
                    buscaCepViewModel.Localidade = buscaCepViewModel.Localidade.ToUpper();
                    buscaCepViewModel.Uf = buscaCepViewModel.Uf.ToUpper();
                }

                return buscaCepViewModel;
            }
            catch
            {
                // Any exception from deserializing, from the city lookup or insert, or from
                // upper-casing a null field ends here and makes the method return null.
                return null;
            }
        }
    }
}
