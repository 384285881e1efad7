/*
 * Presents the RedeCard EEVC layout to the card reconciliation code through
 * ILayoutDeConciliacaoDeCartao, with fixed identification strings, file-based communication and a
 * set of lookup tables. Every Obter method except ObterWsBaseUri forwards to one TabelasDaRedeCard
 * instance created in the constructor and returns its result as is. The authentication, web
 * service and file-name members all report false or an empty string, matching the Arquivo
 * communication type.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    public class LayoutRedeCardEevc : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Built once per layout object and shared by all the lookup methods, so every call reads
        /// from the same tables object.
        /// </summary>
        private readonly TabelasDaRedeCard _tabelasDaRedeCard;

        public LayoutRedeCardEevc()
        {
            // TipoDeConciliacao keeps a public setter, so this Cartao value is only the starting
            // value. TipoDeComunicacao is get-only and can be set only here.
            TipoDeConciliacao = TipoDeConciliacao.Cartao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;

            _tabelasDaRedeCard = new TabelasDaRedeCard();
        }

        public string CodigoDoLayout => "EEVC";
        public string DescricaoDoLayout => "Extrato Eletrônico de Vendas Crédito";
        public string OperadoraCodigo => "001";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaRedeCard.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaRedeCard.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaRedeCard.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaRedeCard.ObterMotivosDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaRedeCard.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaRedeCard.ObterTipoDeAjuste();
        }


        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaRedeCard.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaRedeCard.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRedeCard.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string rather than null, in line with HabilitaWsBaseUrl being false.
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
        /// Empty, so this layout supplies no file-name template.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
