/*
 * Describes the PagSeguro V2.01 sales reconciliation layout through ILayoutDeConciliacaoDeCartao,
 * identified by layout code 01V01 and operator code 010. Each lookup list and the operator map
 * come from a single TabelasDaPagSeguroV201 instance built in the constructor, so this class holds
 * no table data of its own. The layout has no web-service link: its communication type is Nenhum,
 * its base URI is empty, and every authentication, user, password, authorization and base-URL flag
 * returns false.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._01Venda
{
    public class LayoutPagSeguroV201Venda : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance in the constructor. Every Obter method except
        /// ObterWsBaseUri passes its call straight to this object and returns the result without
        /// filtering.
        /// </summary>
        private readonly TabelasDaPagSeguroV201 _tabelasDaPago;

        public LayoutPagSeguroV201Venda()
        {
            // TipoDeConciliacao has a public setter, so callers can change it after construction.
            // TipoDeComunicacao is get-only, so it can be set only here.
            TipoDeConciliacao = TipoDeConciliacao.Venda;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhum;
            _tabelasDaPago = new TabelasDaPagSeguroV201();
        }

        public string CodigoDoLayout => "01V01";
        public string DescricaoDoLayout => "PagSeguro V2.01 - Venda";
        public string OperadoraCodigo => "010";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaPago.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaPago.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaPago.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaPago.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaPago.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaPago.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaPago.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaPago.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaPago.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string rather than null, which matches HabilitaWsBaseUrl being false,
        /// because this layout has no endpoint.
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
        public string TemplateNomeArquivo => "";
    }
}
