/*
 * Presents the PagSeguro V2.01 anticipation layout to the reconciliation framework through
 * ILayoutDeConciliacaoDeCartao. The constructor fixes the reconciliation kind to anticipation and
 * the transport to FTP. It also creates the TabelasDaPagSeguroV201 instance, and every lookup
 * method passes its call to that instance and returns the result unchanged. The other members
 * return constants: layout code "03V01", operator "010", and disabled settings for authentication
 * keys, web-service user and password, authorization and base URL.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._03Antecipacao
{
    public class LayoutPagSeguroV201Antecipacao : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// TipoDeComunicacao has no setter, so this is the only place it is assigned.
        /// TipoDeConciliacao can still be changed later through its public setter.
        /// </summary>
        public LayoutPagSeguroV201Antecipacao()
        {
            TipoDeConciliacao = TipoDeConciliacao.Antecipacao;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.FTP;
            _tabelasDaPago = new TabelasDaPagSeguroV201();
        }

        /// <summary>
        /// Created once per layout instance. The table methods build a new list on every call, so
        /// this shared instance holds no state between calls.
        /// </summary>
        private readonly TabelasDaPagSeguroV201 _tabelasDaPago;

        public string CodigoDoLayout { get => "03V01"; }
        public string DescricaoDoLayout { get => "PagSeguro V2.01 - Antecipação"; }
        /// <summary>
        /// Matches the Operadora value on every entry of the lookup tables.
        /// </summary>
        public string OperadoraCodigo { get => "010"; }
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaPago.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaPago.ObterProdutos();
        }

        /// <summary>
        /// The interface member ObterStatusDeCredito calls the table method ObterStatusDoCredito;
        /// the names differ, but the list is passed through as is.
        /// </summary>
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
        /// Returns an empty string, which fits with HabilitaWsBaseUrl being false and the FTP
        /// transport set in the constructor.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// All three authentication keys are disabled, are not treated as passwords and have empty
        /// labels. The file-name template is also empty.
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
