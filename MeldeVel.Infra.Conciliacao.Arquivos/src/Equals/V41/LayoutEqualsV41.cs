/*
 * Implements the card-reconciliation layout contract for operator code "012", version "V4.1", as a
 * financial-movement layout with no remote communication. Each lookup list is delegated to one
 * TabelasDaEquals instance built in the constructor. That covers brands, products, credit
 * statuses, adjustment reasons and their link to adjustment types, and the transaction, adjustment
 * and capture types, plus the operators. All web-service and authentication switches return false
 * or empty strings, so callers get no keys, credentials or base URL to configure.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    public class LayoutEqualsV41 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Built once per layout instance; each Obter method except ObterWsBaseUri forwards to it.
        /// </summary>
        private readonly TabelasDaEquals _tabelasDaEquals;

        public LayoutEqualsV41()
        {
            // TipoDeConciliacao has a public setter, so callers can overwrite this default, while
            // TipoDeComunicacao is get-only and fixed here.
            TipoDeConciliacao = TipoDeConciliacao.MovimentacaoFinanceira;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhuma;
            _tabelasDaEquals = new TabelasDaEquals();
        }

        public string CodigoDoLayout => "V4.1";
        public string DescricaoDoLayout => "Layout de Movimentação Financeira V4,1";
        public string OperadoraCodigo => "012";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }


        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaEquals.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaEquals.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaEquals.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaEquals.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaEquals.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaEquals.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaEquals.ObterTipoDeAjuste();
        }


        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaEquals.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaEquals.ObterOperadoras();
        }

        /// <summary>
        /// Returns empty, consistent with HabilitaWsBaseUrl being false: this layout has no
        /// web-service endpoint.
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
        /// Empty, so no file-name pattern is given for this layout.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
