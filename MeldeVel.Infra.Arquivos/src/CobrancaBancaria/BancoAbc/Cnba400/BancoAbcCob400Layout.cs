/*
 * Describes the Banco ABC CNAB400 charging layout through ILayoutDeCobranca. It holds fixed
 * identifiers and the bank code "246", plus the carteiras and boleto formats built once in the
 * constructor. Every Obter method takes its table from the single TabelasDoBancoAbc400 instance.
 * ModalidadeDeBoleto is read from the license property object, which the constructor also creates.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnba400
{
    internal class BancoAbcCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoAbc400 _tabelasBancoAbc400;

        public BancoAbcCob400Layout()
        {
            _tabelasBancoAbc400 = new TabelasDoBancoAbc400();

            PropriedadeDaLicenca = new BancoAbcCob400PropriedadeDaLicenca();

            // The five carteiras have codes 1, 2, 3, 4 and 6. Each Codigo equals its Tipo and also
            // starts its Nome.
            Carteiras = new List<ICarteira>(){
                new Carteira() {
                    Codigo = "1",
                    Nome = "1 - Cobrança Simples - Carteira 1",
                    Tipo = "1"
                },
                new Carteira() {
                    Codigo = "2",
                    Nome = "2 - Cobrança Vinculada - Carteira 2",
                    Tipo = "2"
                },
                new Carteira() {
                    Codigo = "3",
                    Nome = "3 - Cobrança Caucionada - Carteira 3",
                    Tipo = "3"
                },
                new Carteira() {
                    Codigo = "4",
                    Nome = "4 - Titulo Descontado - Carteira 4",
                    Tipo = "4"
                },
                new Carteira() {
                    Codigo = "6",
                    Nome = "6 - Cobrança Expressa - Carteira 6",
                    Tipo = "6"
                }
            };

            FormatosDeBoleto = new List<string> { "246_Boleto" };
        }
        /// <summary>
        /// The identifier and description are constants. The bank code 246 also prefixes the layout
        /// code and the boleto format code.
        /// </summary>
        public string CodigoDoLayout => "246_CNAB400";

        public string DescricaoDoLayout => "Banco ABC CNAB400";

        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changes a caller makes to a
        /// returned list are not kept. Carteiras and FormatosDeBoleto return the same instance each
        /// time.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "246" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Converted from the enum through the To&lt;int&gt; extension on every read.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoAbc400.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoAbc400.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa() =>
            _tabelasBancoAbc400.ObterAcoesDaRemessa();

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoAbc400.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Valid from construction on, because the constructor sets PropriedadeDaLicenca before
        /// anything can read it.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
