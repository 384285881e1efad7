/*
 * Declares the V13 payments layout (code 04V13, operator 002) to the conciliation framework, with
 * file upload as its communication type and PagamentoSemCv as its conciliation type. Every
 * lookup-table method forwards to the one TabelasDaRalnodex instance created with the layout. All
 * authentication and web-service switches are off, and the labels, base URI and file-name template
 * are empty.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13._04PagamentoV13
{
    public class LayoutRalnodex04PagamentoV13 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance, so each Obter* call below reads its list from this
        /// object rather than from this class.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;

        /// <summary>
        /// TipoDeComunicacao has only a getter, so this constructor is the one place it can be set;
        /// TipoDeConciliacao remains settable afterwards.
        /// </summary>
        public LayoutRalnodex04PagamentoV13()
        {
            TipoDeConciliacao = TipoDeConciliacao.PagamentoSemCv;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Upload;
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }
        public string CodigoDoLayout => "04V13";
        public string DescricaoDoLayout => "Pagamentos V13";
        public string OperadoraCodigo => "002";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        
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
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRalnodex.ObterOperadoras();
        }
        /// <summary>
        /// Returns an empty string, which matches HabilitaWsBaseUrl being false below.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three authentication keys, the web-service user and password, the authorisation
        /// request and the base URL are switched off; the key labels and the file-name template are
        /// empty strings.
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
