/*
 * Describes the LinxPay electronic statement layout, code 004.00 for operator 013, to the card
 * reconciliation code through ILayoutDeConciliacaoDeCartao. Every lookup list it offers (brands,
 * products, credit statuses, adjustment reasons and types, transaction and capture types,
 * operators) is passed straight through from the one TabelasLinxPayV40 instance built in the
 * constructor. The constructor also fixes the communication mode to WsPush and starts the
 * reconciliation type at Remessa. All web-service, user, password, authorization and
 * authentication-key switches are off, with empty labels, base URI and file-name template.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    public class LayoutLinxPayV40 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Assigned only in the constructor, so every Obter* call on one layout instance reads from
        /// the same table source.
        /// </summary>
        private readonly TabelasLinxPayV40 _tabelasLinxPay;

        public LayoutLinxPayV40()
        {
            TipoDeConciliacao = TipoDeConciliacao.Remessa;
            TipoDeComunicacao=TipoDeComunicacaoGenerico.WsPush;
            _tabelasLinxPay = new TabelasLinxPayV40();
        }

        public string CodigoDoLayout
        {
            // Six characters, the same width as VersaoDoLayout in the file header record.
            get { return "004.00"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Extrato Eletrônico LinxPay V4.0"; }
        }

        public string OperadoraCodigo
        {
            get { return "013"; }
        }

        /// <summary>
        /// Settable, unlike TipoDeComunicacao, so the Remessa set in the constructor is only a
        /// starting value that callers may replace.
        /// </summary>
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

        public string ObterWsBaseUri()
        {
            // Consistent with HabilitaWsBaseUrl being false: no base address is supplied for this
            // layout.
            return string.Empty;
        }

        /// <summary>
        /// Get-only auto-property, so the WsPush assigned in the constructor cannot change after
        /// construction.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        public bool HabilitaChaveAutenticacao1 => false;

        public bool ChaveAutenticacao1EhSenha => false;

        public string LabelChaveAutenticacao1 => string.Empty;

        public bool HabilitaChaveAutenticacao2 => false;

        public bool ChaveAutenticacao2EhSenha => false;

        public string LabelChaveAutenticacao2 => string.Empty;

        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => string.Empty;

        public bool HabilitaWsUsuario => false;

        public bool HabilitaWsSenha => false;

        public bool HabilitaSolicitarAutorizacao => false;

        public bool HabilitaWsBaseUrl => false;

        public string TemplateNomeArquivo => string.Empty;
    }
}
