/*
 * Lists the registered online collection APIs that serve the company's country, optionally
 * narrowed to a bank code or reduced to one API code. Each query fetches the full API list again
 * and keeps the entries whose Pais contains the company's Pais.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline
{
   public class ServicoApiDeRegistroDeCyroNor : IServicoApiDeRegistroDeCyroNor
   {
      private readonly RegistrosOnlineCobrancaApis _registrosOnlineBoletoApis;
      private readonly DetalheDaEmpresa _detalheEmpresa;

      public ServicoApiDeRegistroDeCyroNor(RegistrosOnlineCobrancaApis registrosOnlineBoletoApis, IDetalhesDaEmpresa detalhesDaEmpresa)
      {
         _registrosOnlineBoletoApis = registrosOnlineBoletoApis;
         // Company details are fetched once here, with a null argument, and shared by all three
         // queries.
         _detalheEmpresa = detalhesDaEmpresa.Obter(null);
      }

      public List<IRegistroOnlineCobrancaApi> ObterTodos()
      {
         return _registrosOnlineBoletoApis.ObterTodasAsApis().Where(x => x.Pais.Contains(_detalheEmpresa.Pais)).ToList();
      }

      public List<IRegistroOnlineCobrancaApi> ObterTodosPor(string bancoCodigo)
      {
         return _registrosOnlineBoletoApis.ObterTodasAsApis().Where(x => x.BancoCodigo == bancoCodigo && x.Pais.Contains(_detalheEmpresa.Pais)).ToList();
      }

      public IRegistroOnlineCobrancaApi ObterPor(string codigoApi)
      {
         // Null when nothing matches both code and country; with several matches, the first in
         // list order wins.
         return _registrosOnlineBoletoApis.ObterTodasAsApis().FirstOrDefault(x => x.CodigoApi == codigoApi && x.Pais.Contains(_detalheEmpresa.Pais));
      }
   }
}
