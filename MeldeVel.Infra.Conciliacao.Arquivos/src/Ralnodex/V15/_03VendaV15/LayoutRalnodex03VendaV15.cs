using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15._03VendaV15
{
    /// <summary>
    /// Classe dos layouts dos arquivos de retorno Vendas da Ralnodex
    /// </summary>
    public class LayoutRalnodex03VendaV15 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// Every lookup table this layout exposes is served by this single instance, created in the
        /// constructor.
        /// </summary>
        private readonly TabelasDaRalnodex _tabelasDaRalnodex;
        /// <summary>
        /// Inicializa uma nova instancia de LayoutRalnodex03VendaV15
        /// </summary>
        public LayoutRalnodex03VendaV15()
        {
            // Fixed for this layout; the reader copies this value onto the reconciliation header.
            TipoDeConciliacao = TipoDeConciliacao.Cartao;
            // Files for this layout arrive over FTP, so every web-service and authentication
            // option below stays disabled.
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Ftp;

            _tabelasDaRalnodex = new TabelasDaRalnodex();
        }
        /// <summary>
        /// Código do Layout para identificar na interface do usuário
        /// </summary>
        public string CodigoDoLayout
        {
            get
            {
                // The reader copies this code onto the reconciliation result and shows it in the
                // incompatible-file error, so it must stay stable.
                return "03V15";
            }
        }

        /// <summary>
        /// Descrição completa do layout de arquivo para reforçar na tela de parâmetros
        /// </summary>
        public string DescricaoDoLayout
        {
            get
            {
                // Shown next to the code in the incompatible-file error raised by the record
                // selector.
                return "Vendas com Plano Parcelado V15";
            }
        }

        public string OperadoraCodigo
        {
            get
            {
                // Copied as the operator code onto the reconciliation and onto every transaction
                // read with this layout.
                return "002";
            }
        }

        /// <summary>
        /// Tipo de Processamento Esperado pelo Arquivo de Conciliação de cartão
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        /// <summary>
        /// Busca Listagem de Bandeiras do Cartão
        /// </summary>
        /// <returns></returns>
        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaRalnodex.ObterBandeiras();
        }

        /// <summary>
        /// Busca a listagem Dos Produtos Cartão.
        /// </summary>
        /// <returns></returns>
        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaRalnodex.ObterProdutos();
        }

        /// <summary>
        /// Busca a relação de status de crédito e a descrição de cada um
        /// </summary>
        /// <returns></returns>
        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaRalnodex.ObterStatusDoCredito();
        }

        /// <summary>
        /// Busca a relação de motivos de ajustes
        /// </summary>
        /// <returns></returns>
        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaRalnodex.ObterMotivosDeAjuste();
        }

        /// <summary>
        /// Busca a relação de tipo de transação permitida
        /// </summary>
        /// <returns></returns>
        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaRalnodex.ObterTipoDeTransacao();
        }

        /// <summary>
        /// Busca a relação de ajustes e a descrição de cada um
        /// </summary>
        /// <returns></returns>
        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterTipoDeAjuste();
        }

        /// <summary>
        /// Busca a relação da chave, motivo e descrição do ajuste
        /// </summary>
        /// <returns></returns>
        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaRalnodex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        /// <summary>
        /// Busca a relação de tipo de captura permitida
        /// </summary>
        /// <returns></returns>
        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaRalnodex.ObterTipoDeCaptura();
        }

        /// <summary>
        /// Busca a relação de operadoras permitida
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaRalnodex.ObterOperadoras();
        }

        /// <summary>
        /// Retorna o Endereço Web
        /// </summary>
        /// <returns></returns>
        public string ObterWsBaseUri()
        {
            // Empty because this layout has no web service; HabilitaWsBaseUrl is false to match.
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

        /// <summary>
        /// The three authentication keys are all hidden with empty labels, since FTP files need no
        /// credentials here.
        /// </summary>
        public bool HabilitaChaveAutenticacao1
        {
            get { return false; }
        }

        public bool ChaveAutenticacao1EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao1
        {
            get { return ""; }
        }

        public bool HabilitaChaveAutenticacao2
        {
            get { return false; }
        }

        public bool ChaveAutenticacao2EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao2
        {
            get { return ""; }
        }

        public bool HabilitaChaveAutenticacao3
        {
            get { return false; }
        }

        public bool ChaveAutenticacao3EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao3
        {
            get { return ""; }
        }

        /// <summary>
        /// Web-service user, password, authorization request and base URL are all turned off for
        /// this file-based layout.
        /// </summary>
        public bool HabilitaWsUsuario
        {
            get { return false; }
        }

        public bool HabilitaWsSenha
        {
            get { return false; }
        }

        public bool HabilitaSolicitarAutorizacao
        {
            get { return false; }
        }

        public bool HabilitaWsBaseUrl
        {
            get { return false; }
        }

        public string TemplateNomeArquivo
        {
            // Empty, so this layout sets no file name pattern.
            get { return ""; }
        }
    }
}
