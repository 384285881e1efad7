/*
 * Describes the card-reconciliation layout to the rest of the system through
 * ILayoutDeConciliacaoDeCartao: fixed identifiers, a file-based communication type and lookup
 * lists. Every Obter list method forwards to one TabelasDaBelluno instance created in the
 * constructor, so each layout instance holds its own tables. All web-service and authentication
 * switches are off, and the labels, base URI and file-name template are empty, in line with the
 * Arquivo communication type set at construction.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public class LayoutBellunoV1 : ILayoutDeConciliacaoDeCartao
    {
        private readonly TabelasDaBelluno _tabelasDaBelluno;

        /// <summary>
        /// TipoDeComunicacao has only a getter, so this is the one place it is set.
        /// TipoDeConciliacao keeps a public setter, and callers may change it later.
        /// </summary>
        public LayoutBellunoV1()
        {
            TipoDeConciliacao = TipoDeConciliacao.ArquivoDeCartao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaBelluno = new TabelasDaBelluno();
        }

        public string CodigoDoLayout => "VB000001";
        public string DescricaoDoLayout => "Extrato Eletrônico Belluno V000001";
        public string OperadoraCodigo => "020";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaBelluno.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaBelluno.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaBelluno.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaBelluno.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaBelluno.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaBelluno.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaBelluno.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaBelluno.ObterTipoDeCaptura();
        }

        /// <summary>
        /// Returns a string-to-string map rather than a list like the other lookups; its contents
        /// come from TabelasDaBelluno.
        /// </summary>
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaBelluno.ObterOperadoras();
        }

        /// <summary>
        /// There is no web-service endpoint; the empty string goes with HabilitaWsBaseUrl being
        /// false.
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
