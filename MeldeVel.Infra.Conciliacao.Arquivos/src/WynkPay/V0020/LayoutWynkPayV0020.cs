/*
 * Exposes the WynkPay V002.0 electronic statement layout through ILayoutDeConciliacaoDeCartao. The
 * constructor sets the reconciliation type to WynkPay and the communication type to not
 * applicable, then creates one TabelasDaWynkPay that every Obter method forwards to. The
 * web-service and authentication members return fixed false or empty values, so this layout offers
 * no service access or credential fields.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    public class LayoutWynkPayV0020 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once in the constructor and reused by every lookup call; readonly keeps the
        /// reference fixed for the object's lifetime.
        /// </summary>
        readonly TabelasDaWynkPay _tabelasDaWynkPay;

        public LayoutWynkPayV0020()
        {
            TipoDeConciliacao = TipoDeConciliacao.WynkPay;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.NaoSeAplica;

            _tabelasDaWynkPay = new TabelasDaWynkPay();
        }

        /// <summary>
        /// The layout code and operator code are constant strings, identical for every instance.
        /// </summary>
        public string CodigoDoLayout => "VW002.0";

        public string DescricaoDoLayout => "Extrato Eletrônico WynkPay V002.0";

        public string OperadoraCodigo => "017";

        /// <summary>
        /// Has a public setter, so the WynkPay value assigned in the constructor can be replaced
        /// afterward.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }


        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaWynkPay.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaWynkPay.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaWynkPay.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaWynkPay.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaWynkPay.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaWynkPay.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaWynkPay.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaWynkPay.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaWynkPay.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty string rather than null, matching HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        /// <summary>
        /// Get-only, so the constructor is the only place that sets it, to NaoSeAplica.
        /// </summary>
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication keys are disabled, are not passwords and have empty labels.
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

        /// <summary>
        /// An empty template means no file-name pattern is supplied.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
