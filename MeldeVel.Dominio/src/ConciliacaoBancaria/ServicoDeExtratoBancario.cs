/*
 * Answers bank-statement setup queries from two sources: the layout catalogue returned by
 * LayoutDeExtrato, and the injected bank, certificate and online-statement services. Each layout
 * query builds a fresh LayoutDeExtrato and filters ObterTodosOsLayouts by the LayoutExtrato type
 * and, when given, by bank code. ObterCategoriasDoLayout uses ObterLayoutDoBanco to turn one
 * layout's categories into default configuration rows. TestarComunicacaoOnlineApi copies a saved
 * ExtratoConfiguracao onto the shared online API object, attaches a certificate when one is
 * configured, and returns the API's own test result.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Arquivos.Layouts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Dominio.ConciliacaoBancaria
{
    public class ServicoDeExtratoBancario : IServicoDeExtratoBancario
    {
        private readonly ITodosOsBancos _todosOsBancos;
        /// <summary>
        /// Shared across calls. The properties that TestarComunicacaoOnlineApi sets stay set after
        /// it returns, so any later use of this instance sees the last configuration applied.
        /// </summary>
        private readonly IExtratoBancarioOnline _extratoBancarioOnlineApi;
        private readonly ITodosOsCertificado _todosOsCertificado;

        public ServicoDeExtratoBancario(ITodosOsBancos todosOsBancos, IExtratoBancarioOnline extratoBancarioOnlineApi, ITodosOsCertificado todosOsCertificado)
        {
            _todosOsBancos = todosOsBancos;
            _extratoBancarioOnlineApi = extratoBancarioOnlineApi;
            _todosOsCertificado = todosOsCertificado;
        }

        /// <summary>
        /// Collects bank codes from every layout with no TipoLayout filter, so non-statement
        /// layouts count too. A code listed by several layouts is added once per layout, and the
        /// bank lookup receives that list as is.
        /// </summary>
        public List<Banco> ObterBancosComLayouties()
        {
            List<ILayoutDeExtrato> todosLayoutsDeConciliacao = new LayoutDeExtrato().ObterTodosOsLayouts();
            List<string> codigosDeBancos = new List<string>();
            foreach (ILayoutDeExtrato layoutDeConciliacao in todosLayoutsDeConciliacao)
            {
                foreach (string codigoBanco in layoutDeConciliacao.CodigosDeBanco)
                {
                    codigosDeBancos.Add(codigoBanco);
                }
            }
            return _todosOsBancos.ObterPor(codigosDeBancos).ToList();
        }

        /// <summary>
        /// Keyed by CodigoDoLayout. ToDictionary throws ArgumentException if two statement layouts
        /// share a code; the bank-filtered overload below does the same.
        /// </summary>
        public Dictionary<string, string> ObterLayouties()
        {
            List<ILayoutDeExtrato> dados = new LayoutDeExtrato().ObterTodosOsLayouts().Where(x=>x.TipoLayout == (int)EnumTipoLayoutGenerico.LayoutExtrato).ToList();
            return dados.ToDictionary(x => x.CodigoDoLayout, x => x.DescricaoDoLayout);
        }

        public Dictionary<string, string> ObterLayouties(string banco)
        {
            List<ILayoutDeExtrato> dados = new LayoutDeExtrato().ObterTodosOsLayouts().Where(x => x.TipoLayout == (int)EnumTipoLayoutGenerico.LayoutExtrato && x.CodigosDeBanco.Contains(banco)).ToList();
            return dados.ToDictionary(x => x.CodigoDoLayout, x => x.DescricaoDoLayout);
        }

        public List<ILayoutDeExtrato> ObterLayoutsDoBanco(string banco)
        {
            return new LayoutDeExtrato().ObterTodosOsLayouts().Where(x => x.TipoLayout == (int)EnumTipoLayoutGenerico.LayoutExtrato
                                                                    && x.CodigosDeBanco.Contains(banco)).ToList();
        }
        /// <summary>
        /// Returns the first statement layout, in catalogue order, whose bank list contains banco
        /// and whose code equals codigoDoLayout. Returns null when none matches.
        /// </summary>
        public ILayoutDeExtrato ObterLayoutDoBanco(string banco, string codigoDoLayout)
        {
            return new LayoutDeExtrato().ObterTodosOsLayouts().FirstOrDefault(x => x.TipoLayout == (int)EnumTipoLayoutGenerico.LayoutExtrato
                                                                    && x.CodigosDeBanco.Contains(banco) 
                                                                && (x.CodigoDoLayout == codigoDoLayout));
        }

        public List<ExtratoConfiguracaoCategoria> ObterCategoriasDoLayout(string banco, string layout)
        {
            // If no layout matches, layoutSelecionado is null and the next call throws
            // NullReferenceException.
            ILayoutDeExtrato layoutSelecionado = ObterLayoutDoBanco(banco, layout);

            var categorias = layoutSelecionado.ObterCategorias();
            var situacaoDasCategorias = layoutSelecionado.ObterSituacaoDasCategorias();

            List<ExtratoConfiguracaoCategoria> listaDeCategorias = new List<ExtratoConfiguracaoCategoria>();
            foreach (var categoria in categorias)
            {
                // A category missing from ObterSituacaoDasCategorias gets the default pair, so its
                // TipoOperacao is 0. For example, categories A and B with a situation entry only
                // for A give B a TipoOperacao of 0. With repeated keys, the first entry wins.
                KeyValuePair<string, int> EhDebito = situacaoDasCategorias.FirstOrDefault(x => x.Key == categoria.Key);
                // Every row starts with origin 0, criterion DataEValor and entry type Nenhum. Only
                // the code, the description and TipoOperacao come from the layout.
                listaDeCategorias.Add(new ExtratoConfiguracaoCategoria
                {
                    CategoriaCodigo = categoria.Key,
                    CategoriaDescricao = categoria.Value,
                    TipoOperacao = EhDebito.Value,
                    OrigemContaContabil = 0,
                    CriterioConciliacaoEnum = Enums.ExtratoCriterioConciliacaoEnum.DataEValor,
                    TipoLancamentoEnum = Enums.ExtratoTipoLancamentoEnum.Nenhum
                });
            }
            return listaDeCategorias;
        }

        public string TestarComunicacaoOnlineApi(ExtratoConfiguracao extratoBancario)
        {
            _extratoBancarioOnlineApi.Token = extratoBancario.TokenApi;
            _extratoBancarioOnlineApi.BancoCodigo = extratoBancario.BancoCodigo;
            _extratoBancarioOnlineApi.ChaveAutenticacao1 = extratoBancario.ChaveAutenticacao1Api;
            _extratoBancarioOnlineApi.ChaveAutenticacao2 = extratoBancario.ChaveAutenticacao2Api;
            _extratoBancarioOnlineApi.ChaveAutenticacao3 = extratoBancario.ChaveAutenticacao3Api;
            _extratoBancarioOnlineApi.CodigoApi = extratoBancario.VersaoApi;
            // Sets the validity to ten minutes before the current time, so it is already in the
            // past when the test starts.
            _extratoBancarioOnlineApi.ValidadeToken = DateTime.Now.AddMinutes(-10);
            _extratoBancarioOnlineApi.WsUriRegistro = extratoBancario.UrlProcessoApi;
            _extratoBancarioOnlineApi.WsUriToken = extratoBancario.UrlTokenApi;
            _extratoBancarioOnlineApi.TipoDeAmbiente = extratoBancario.TipoAmbienteApiEnum;
            // Only a positive CertificadoApi loads a certificate. With 0 or less, this method does
            // not touch the Certificado property of the shared API object.
            if (extratoBancario.CertificadoApi > 0)
            {
                Certificado certificadoSelecionado = _todosOsCertificado.ObterPor(extratoBancario.CertificadoApi);
                if (certificadoSelecionado == null)
                {
                    throw new Exception($"O Certifciado de Código [{extratoBancario.CertificadoApi}], Vinculado no contratro [{extratoBancario.BancoCodigo} - {extratoBancario.BancoNome}] não foi encontrado!");
                }
                // Compares expiry against local DateTime.Now, so a certificate that expires later
                // today still passes.
                if (certificadoSelecionado.DataDeExpiracao < DateTime.Now)
                {
                    throw new Exception($"O Certifciado de Código [{extratoBancario.CertificadoApi}], Vinculado no contratro [{extratoBancario.BancoCodigo} - {extratoBancario.BancoNome}] não foi encontrado, está vencido!");
                }
                _extratoBancarioOnlineApi.Certificado = _todosOsCertificado.CarregarX509Certificado(certificadoSelecionado);
                if (_extratoBancarioOnlineApi.Certificado == null)
                {
                    throw new Exception($"Erro: Não foi possivel carregar o Certifciado de Código [{extratoBancario.CertificadoApi}], Vinculado no contratro [{extratoBancario.BancoCodigo} - {extratoBancario.BancoNome}] não foi encontrado!");
                }
            }
            // Errors from the communication test are not caught here and reach the caller, as do
            // the three exceptions above.
            return _extratoBancarioOnlineApi.TestarComunicacaoComWebService();
        }
    }
}
