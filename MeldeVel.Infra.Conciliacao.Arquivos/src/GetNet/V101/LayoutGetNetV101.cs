/*
 * Describes the GetNet V.10.1 electronic statement layout as an ILayoutDeConciliacaoDeCartao for
 * file-based reconciliation. The constructor sets both the reconciliation type and the
 * communication type to Arquivo and creates one TabelasDaGetNet instance. Every lookup method
 * except ObterWsBaseUri passes its call straight to that instance. The web-service and
 * authentication members return only false or empty values.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    public class LayoutGetNetV101 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once in the constructor and readonly, so the same table object backs every
        /// lookup call on this layout instance.
        /// </summary>
        private readonly TabelasDaGetNet _tabelasDaGetNet;

        public LayoutGetNetV101()
        {
            TipoDeConciliacao = TipoDeConciliacao.Arquivo;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;

            _tabelasDaGetNet = new TabelasDaGetNet();
        }

        public string CodigoDoLayout => "V.10.1";
        public string DescricaoDoLayout => "Extrato Eletrônico GetNet V.10.1";

        public string OperadoraCodigo => "007";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaGetNet.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaGetNet.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaGetNet.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaGetNet.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaGetNet.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaGetNet.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaGetNet.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaGetNet.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaGetNet.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string rather than null, so callers get no base URI from this layout.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        /// <summary>
        /// Getter-only, so the Arquivo value set in the constructor cannot change afterwards,
        /// unlike TipoDeConciliacao, which has a public setter.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All authentication-key, web-service user, password, authorization and URL switches from
        /// here on are false, and their labels and the file name template are empty strings.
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
