/*
 * Licence operations against the licensing API. Each is a thin call to a BaseRepository helper
 * with a fixed route, so all share its header, error mapping and exceptions. Key lookup,
 * invalidation, unit-control data and CNPJ validation use GET; user registration uses PATCH; the
 * licence check uses POST with a JSON body. Dispose is empty, so a using block releases nothing.
 */
using System;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.Exceptions;

namespace LicenseControlLib.ApiRequests.Repositories
{
    public class LicenseRepository : BaseRepository, IDisposable
    {
        private const string _chaveDaLicencaRoute = "licensing/chave_da_licenca";
        private const string _inutilizaLicencaRoute = "licensing/inutiliza_licenca";
        private const string _licencaOkRoute = "licensing/licenca_ok";
        private const string _registrarUsuariosNaLicencaRoute = "licensing/registrar_usuario_na_licenca";
        private const string _dadosControleDaUnidadeRoute = "licensing/dados_controle_da_unidade";
        private const string _cnpjValidoRoute = "licensing/cnpj_valido";

        public RetornoDaChaveDaLicenca ChaveDaLicenca(RequisicaoDaChaveDaLicenca requisicaoDaChaveDaLicenca) => Get<RetornoDaChaveDaLicenca>(requisicaoDaChaveDaLicenca, _chaveDaLicencaRoute).Data;

        /// <summary>
        /// Sends the users by PATCH to the registration route and returns the linked user names and
        /// validation flag from the server's answer.
        /// </summary>
        public RetornoDosUsuariosDaLicenca GetLinkedUsersFromLicense(RequisicaoDosUsuariosDaLicenca requisicao) => Patch<RetornoDosUsuariosDaLicenca>(requisicao, _registrarUsuariosNaLicencaRoute).Data;

        /// <summary>
        /// The response is discarded; success is just the absence of an exception.
        /// </summary>
        public void InutilizaLicenca(RequisicaoDaInutilizacaoDaLicenca requisicaoDaInutilizacaoDaLicenca) => Get<RetornoDaInutilizacaoDaLicenca>(requisicaoDaInutilizacaoDaLicenca, _inutilizaLicencaRoute);

        public RetornoDaLicencaOk LicencaOk(RequisicaoDaLicencaOk requisicaoDaLicencaOk) => Post<RetornoDaLicencaOk>(requisicaoDaLicencaOk, _licencaOkRoute).Data;

        public RetornoDoControleDadosDaUnidade DadosControleDaUnidade(RequisicaoDoControleDadosDaUnidade requisicaoDoControleDadosDaUnidade) => Get<RetornoDoControleDadosDaUnidade>(requisicaoDoControleDadosDaUnidade, _dadosControleDaUnidadeRoute).Data;
    
        /// <summary>
        /// The server answers L013 for a CNPJ that the licence's order does not cover.
        /// </summary>
        public void CNPJValido(RequisicaoDoCnpjValido requisicaoDoCnpjValido)
        {
            // Only an exception of exactly type Exception whose message starts with the L013 code
            // and a colon is converted. That is the shape BaseRepository builds for an unmapped
            // code on 409 or 404. Every other failure, including the mapped subtypes, propagates
            // unchanged.
            try
            {
                Get<RetornoDaLicenca>(requisicaoDoCnpjValido, _cnpjValidoRoute);
            }
            catch (Exception e) when (e.GetType() == typeof(Exception) && e.Message.StartsWith(ErrosDoServidor.L013 + ":"))
            {
                throw new CNPJNaoValidoParaProdutoPedidoException(e.Message);
            }
        }

        public void Dispose()
        {
        }
    }
}
