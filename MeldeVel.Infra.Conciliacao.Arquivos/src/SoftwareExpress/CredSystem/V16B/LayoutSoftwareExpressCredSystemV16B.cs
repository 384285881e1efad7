/*
 * Describes the Cred System extract layout, version 1.6b, to the card reconciliation code. It
 * fixes the layout code, description and operator code, and marks the reconciliation as card and
 * the communication as file. Each lookup list is handed over from one TabelasDaSoftwareExpress
 * instance built in the constructor: brands, products, credit statuses, adjustment reasons,
 * transaction, adjustment and capture types, and operators. Every web-service and authentication
 * option is switched off.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B
{
    public class LayoutSoftwareExpressCredSystemV16B : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaSoftwareExpress _tabelasDaSoftwareExpress;

        public LayoutSoftwareExpressCredSystemV16B()
        {
            TipoDeConciliacao = TipoDeConciliacao.Cartao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            // Created once per layout object; each Obter method returns whatever list this
            // instance builds.
            _tabelasDaSoftwareExpress = new TabelasDaSoftwareExpress();
        }

        /// <summary>
        /// The reader also writes this into the reconciliation result and shows it in its message
        /// for unrecognized lines.
        /// </summary>
        public string CodigoDoLayout => "CS1.6b";

        public string DescricaoDoLayout => "Extrato Eletrônico Venda e Pagamento 1.6b - Cred System";

        /// <summary>
        /// The reader's header step copies this to the reconciliation's Operadora, while each
        /// transaction carries the reader's own operator code instead.
        /// </summary>
        public string OperadoraCodigo
            => "011";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaSoftwareExpress.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaSoftwareExpress.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaSoftwareExpress.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaSoftwareExpress.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaSoftwareExpress.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaSoftwareExpress.ObterOperadoras();
        }

        /// <summary>
        /// Empty because nothing is fetched from a web service; HabilitaWsBaseUrl is false to
        /// match.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// Every authentication key, web-service credential, authorization request and base URL
        /// option is off with an empty label, because the data arrives as a file;
        /// TemplateNomeArquivo is empty too.
        /// </summary>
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
        public string TemplateNomeArquivo => "";
    }
}
