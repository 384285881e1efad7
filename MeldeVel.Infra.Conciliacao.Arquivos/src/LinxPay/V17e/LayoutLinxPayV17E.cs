/*
 * Describes one card-reconciliation layout to the rest of the system through fixed identity
 * strings, lookup tables and flags for how statements are obtained. The constructor sets
 * file-based communication and server-to-server reconciliation and creates the TabelasLinxPay
 * instance. Every Obter method passes straight through to that instance, with no filtering or
 * caching here. Every web-service and authentication option reports disabled or empty, so this
 * layout supplies no credentials, keys or base URL.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    public class LayoutLinxPayV17E : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasLinxPay _tabelasLinxPay;

        /// <summary>
        /// TipoDeConciliacao keeps a public setter, so callers can change the server-to-server
        /// value set here after construction. TipoDeComunicacao is get-only and stays Arquivo.
        /// </summary>
        public LayoutLinxPayV17E()
        {
            TipoDeConciliacao = TipoDeConciliacao.ServerToServer;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasLinxPay = new TabelasLinxPay();
        }

        public string CodigoDoLayout => "001.7e";
        public string DescricaoDoLayout => "Extrato Eletrônico LinxPay V1.7e";
        /// <summary>
        /// Operator code "013" is the same Operadora value carried by every entry in the LinxPay
        /// V402 lookup tables and operator dictionary.
        /// </summary>
        public string OperadoraCodigo => "013";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }


        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasLinxPay.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasLinxPay.ObterProdutos();
        }
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasLinxPay.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasLinxPay.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasLinxPay.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasLinxPay.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasLinxPay.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasLinxPay.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasLinxPay.ObterOperadoras();
        }

        /// <summary>
        /// Returns empty because this layout communicates by file, and HabilitaWsBaseUrl below is
        /// false to match.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        #region solicitar extrato

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// Each of the three authentication key slots is switched off, is not treated as a
        /// password, and has an empty label.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;
        public bool ChaveAutenticacao1EhSenha => false;
        public string LabelChaveAutenticacao1 => String.Empty;


        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => String.Empty;


        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => String.Empty;



        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;

        /// <summary>
        /// No file-name template is given for this layout.
        /// </summary>
        public string TemplateNomeArquivo => String.Empty;

        #endregion
    }
}
