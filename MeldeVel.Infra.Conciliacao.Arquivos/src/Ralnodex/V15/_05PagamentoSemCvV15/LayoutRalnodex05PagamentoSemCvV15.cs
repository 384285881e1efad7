/*
 * Describes card-reconciliation layout 05V15 as an ILayoutDeConciliacaoDeCartao: fixed identifying
 * strings, a payment-file reconciliation type delivered over FTP, and lookup tables. Each Obter
 * method except ObterWsBaseUri delegates to a TabelasDaRalnodex built once in the constructor and
 * returns its result as is. Every web-service and authentication switch is false, and the labels,
 * base URI and file-name template are empty strings.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15._05PagamentoSemCvV15
{
    public class LayoutRalnodex05PagamentoSemCvV15 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Sets both enum properties here. TipoDeComunicacao has no setter, so this is the only
        /// place it gets its value, while TipoDeConciliacao can still be reassigned afterwards.
        /// </summary>
        public LayoutRalnodex05PagamentoSemCvV15()
        {
            TipoDeConciliacao = TipoDeConciliacao.ArquivoPagamento;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.ArquivoFtp;

            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        /// <summary>
        /// One tables instance per layout object, shared by all the lookup methods below; readonly,
        /// so it cannot be replaced after construction.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;
        #region Propriedades

        public string CodigoDoLayout => "05V15";
        public string DescricaoDoLayout => "Pagamentos V15 - Sem Detalhe";
        public string OperadoraCodigo => "002";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        #endregion

        #region Metodos Publicos

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaRalnodex.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaRalnodex.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaRalnodex.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaRalnodex.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaRalnodex.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaRalnodex.ObterTipoDeCaptura();
        }

        public Dictionary<String, String> ObterOperadoras()
        {
            return _tabelasDaRalnodex.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string instead of a URI, matching HabilitaWsBaseUrl being false for
        /// this layout.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        public bool HabilitaChaveAutenticacao1 => false;
        public bool ChaveAutenticacao1EhSenha => false;
        public string LabelChaveAutenticacao1 => "";
        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "";
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;
        /// <summary>
        /// Empty, so this layout supplies no file-name pattern.
        /// </summary>
        public string TemplateNomeArquivo => "";

        #endregion
    }
}
