/*
 * Describes the Ralnodex "04V14" payments layout for operator code "002" as a file-based financial
 * reconciliation layout. Every lookup-table method hands its call to one TabelasDaRalnodex
 * instance created in the constructor. The API region turns off every web-service and credential
 * option, because the data arrives as a file and not through a service.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._04PagamentoV14
{
    public class LayoutRalnodex04PagamentoV14 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Created once per layout instance, and every lookup method below returns whatever this
        /// object produces.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;

        public LayoutRalnodex04PagamentoV14()
        {
            // The property has a public setter, so a caller can overwrite this value after
            // construction; TipoDeComunicacao is get-only and stays fixed as Arquivo.
            TipoDeConciliacao = TipoDeConciliacao.Financeira;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Arquivo;
            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }

        /// <summary>
        /// These three codes are fixed constants that identify the layout and its operator; nothing
        /// in this class computes or changes them.
        /// </summary>
        public string CodigoDoLayout => "04V14";
        public string DescricaoDoLayout => "Pagamentos V14";
        public string OperadoraCodigo => "002";

        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        #region Listar tabelas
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
        #endregion

        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRalnodex.ObterOperadoras();
        }

        #region Api
        /// <summary>
        /// Returns an empty string because there is no web service; this matches HabilitaWsBaseUrl
        /// being false.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three credential slots are disabled and have empty labels, so this layout asks for
        /// no user-entered keys, user, password or authorization.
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
        #endregion
    }
}
