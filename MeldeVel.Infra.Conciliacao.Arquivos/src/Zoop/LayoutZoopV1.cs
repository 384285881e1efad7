/*
 * Describes the Zoop electronic statement layout V1.4.5 for card reconciliation. It holds fixed
 * identifying values and lookup tables for brands, products, credit statuses, adjustments,
 * transaction and capture types and operators, all delegated to one TabelasDaZoop instance. It
 * also has flags declaring that no web service, authentication keys or file-name template are
 * used. CodigoDoLayout is the key that handler registration uses for this layout.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    public class LayoutZoopV1 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once in the constructor, so every Obter method reads from the same table object.
        /// </summary>
        private readonly TabelasDaZoop _tabelasDaZoop;

        public LayoutZoopV1()
        {
            // Both reconciliation kinds apply; TipoDeConciliacao stays settable afterwards, while
            // TipoDeComunicacao has only a getter and keeps the Nenhuma value set here.
            TipoDeConciliacao = TipoDeConciliacao.Ambos;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhuma;

            _tabelasDaZoop = new TabelasDaZoop();
        }

        public string CodigoDoLayout { get => "V1.4.5"; }

        public string DescricaoDoLayout { get => "Extrato Eletrônico Zoop V1.4.5"; }

        public string OperadoraCodigo { get => "021"; }

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaZoop.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaZoop.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaZoop.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaZoop.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaZoop.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaZoop.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaZoop.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaZoop.ObterTipoDeCaptura();
        }

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaZoop.ObterOperadoras();
        }

        /// <summary>
        /// Returns an empty URI, matching Nenhuma communication and HabilitaWsBaseUrl being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// All three authentication keys are disabled, each with an empty label and not marked as a
        /// password.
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

        /// <summary>
        /// Web service user, password, authorization request and base URL inputs are all turned
        /// off.
        /// </summary>
        public bool HabilitaWsUsuario => false;
        public bool HabilitaWsSenha => false;
        public bool HabilitaSolicitarAutorizacao => false;
        public bool HabilitaWsBaseUrl => false;

        /// <summary>
        /// An empty template declares no file-name pattern for this layout.
        /// </summary>
        public string TemplateNomeArquivo => "";
    }
}
