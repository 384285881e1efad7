using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400
{
    /// <summary>
    ///     <para>
    ///         Esta classe implementa o layout Cnab400 do Banco <c>[077]Inter</c>
    ///     </para>
    /// </summary>
    public class BancoInterCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Bank tables are held here and every lookup method below delegates to them, so species,
        /// actions and occurrences come from one place.
        /// </summary>
        private readonly TabelasDoBancoInter _tabelasDoBancoInter;

        /// <summary>
        /// Construtor da classe
        /// Este construtor monta a lista de carteiras disponiveis
        /// Este construtor monta a lista de formatos de boleto disponiveis
        /// Este construtor instancia a matendora de tabelas do banco
        /// Este construtor monta a propriedade da licenca do layout
        /// </summary>
        public BancoInterCob400Layout()
        {
            // Created before anything else because the lookup methods depend on it from the first
            // call.
            _tabelasDoBancoInter = new TabelasDoBancoInter();
            // Must be set here because ModalidadeDeBoleto reads from it and has no fallback.
            PropriedadeDaLicenca = new BancoInterCobPropriedadeDaLicenca();

            // Portfolio codes are sent as the Carteira field of each detail record, so a code
            // listed here must match what the bank accepts.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "110",
                    Nome = "Cobrança Direta ",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "121",
                    Nome = "Cobrança Expressa",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "112",
                    Nome = "Cobrança - Carteira 112",
                    Tipo = "1"
                }
            };

            // Slip format names carry the bank code prefix so they can be told apart from formats
            // of other banks.
            FormatosDeBoleto = new List<string>()
            {
                "077_Boleto",
                "077_BoletoLogoBancoRecibo"
            };
        }

        /// <summary>Código do layout para facilitar procura em códigos, nome do arquivo, etc</summary>
        public string CodigoDoLayout => "077_Cnab400";

        /// <summary>Descrição do Layout</summary>
        public string DescricaoDoLayout => "Banco Inter CNAB400";

        /// <summary>Lista de codigos de banco que este layout serve</summary>
        public List<string> CodigosDeBanco
        {
            get
            {
                // A new list is built on every read, so callers may change the result without
                // touching the layout.
                var resultado = new List<string>
                {
                    "077"
                };

                return resultado;
            }
        }

        /// <summary>Lista de países que este layout serve</summary>
        public List<string> Paises => new List<string>
            {
                "BR"
            };

        /// <summary>Tipo do arquivo do Layout</summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessaERetorno.To<int>();

        /// <summary>Metodo para obtenção da sigla das espécies de documentos válidas para o documento</summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Keys and values come from the bank tables as they stand, with no filtering here.
            return _tabelasDoBancoInter.ObterSiglaEspeciesDeDocumentos();
        }

        /// <summary>Metodo para obtenção das ocorrencias de baixa</summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoInter.OcorrenciaBancarias();
        }

        /// <summary>Implementação Formatos de impressão de boleto</summary>
        public List<string> FormatosDeBoleto { get; }

        /// <summary>Metódo para obter a açao da remessa</summary>
        /// <returns>
        ///     <para>
        ///         Retorna um dicionário com as ações
        ///     </para>
        /// </returns>
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoInter.ObterAcoesDaRemessa();

        /// <summary>
        /// Unlike ObterSiglaEspeciesDeDocumentos, this returns the full species table rather than
        /// the abbreviations.
        /// </summary>
        public Dictionary<string, string> ObterEspecieDocumento() =>
            _tabelasDoBancoInter.ObterEspeciesDeDocumentos();

        /// <summary>
        /// Metodo com informações da licenca do layout
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        /// <summary>
        /// Carteiras do layout do banco Inter
        /// </summary>
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Tipos de Impressão do boleto gerado
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
