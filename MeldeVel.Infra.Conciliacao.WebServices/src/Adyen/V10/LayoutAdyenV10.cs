/*
 * Describes one reconciliation layout for operator "019": its code and description, file-based
 * communication, which connection inputs it enables, and the naming template for its files. Every
 * table lookup delegates to the TabelasAdyen instance created in the constructor, so the lists
 * returned are the data that class defines, built fresh on each call. Only the username, password
 * and base URL inputs are enabled. The three authentication keys and the authorization request are
 * switched off, and their labels are empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Formatadoess;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Adyen;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Adyen.V10
{
    public class LayoutAdyenV10 : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasAdyen _tabelasAdyen;

        public LayoutAdyenV10()
        {
            // Both type settings are fixed at construction. TipoDeComunicacao has only a getter
            // and cannot change afterwards, while TipoDeConciliacao stays settable.
            TipoDeConciliacao = TipoDeConciliacao.ConciliacaoDeCartao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasAdyen = new TabelasAdyen();
        }

        public string CodigoDoLayout => "ADY_V1.0";

        public string DescricaoDoLayout => "Pagamentos Versão V1.0";
        
        public string OperadoraCodigo => "019";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasAdyen.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasAdyen.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasAdyen.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasAdyen.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasAdyen.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasAdyen.ObterTipoDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasAdyen.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasAdyen.ObterTipoDeCaptura();
        }

        public Dictionary<string, string > ObterOperadoras()
        {
            return _tabelasAdyen.ObterOperadoras();
        }

        /// <summary>
        /// Returns a constant base address for report downloads; no configured value is read.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return "https://ca-live.adyen.com/reports/download/MerchantAccount/";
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
        public bool HabilitaWsUsuario => true;
        public bool HabilitaWsSenha => true;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => true;
        /// <summary>
        /// The placeholders {ContratoAdquirente} and {DataOperacao} are literal text here, and
        /// nothing in this class replaces them.
        /// </summary>
        public string TemplateNomeArquivo => "PagamentosV10-{ContratoAdquirente}-{DataOperacao}.csv";
    }
}
