/*
 * Describes the Unicred CNAB400 remittance layout to the rest of the system. It gives the layout
 * code and description, bank code 136, country BR, the four accepted portfolios and a single
 * boleto format. The species, occurrence and remittance-action tables are not built here: they
 * come from one TabelasDoBancoUnicred instance created in the constructor. License-related labels
 * and masks come from a BancoUnicredCob400PropriedadeDaLicenca instance, and ModalidadeDeBoleto is
 * read through it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400
{
    public class BancoUnicredCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once in the constructor and shared by the four table lookups below, so every
        /// lookup goes to the same tables object.
        /// </summary>
        private readonly TabelasDoBancoUnicred _tabelasDoBancoUnicred;

        public BancoUnicredCob400Layout()
        {
            _tabelasDoBancoUnicred = new TabelasDoBancoUnicred();

            PropriedadeDaLicenca = new BancoUnicredCob400PropriedadeDaLicenca();

            // All four portfolios are of type "I". The list has no setter but is a mutable List,
            // so callers holding it can still add or remove entries.
            Carteiras = new List<ICarteira>
                        {
                            new Carteira
                            {
                                Codigo = "11",
                                Nome = "Cobrança Descontada",
                                Tipo = "I",
                            },
                            new Carteira
                            {
                                Codigo = "21",
                                Nome = "Cobrança Com Registro",
                                Tipo = "I",
                            },
                            new Carteira
                            {
                                Codigo = "31",
                                Nome = "Cobrança Caucionada",
                                Tipo = "I",
                            },
                            new Carteira
                            {
                                Codigo = "41",
                                Nome = "Cobrança Vinculada",
                                Tipo = "I",
                            }
                        };

            // Built once, so every read returns the same list instance.
            FormatosDeBoleto = new List<string> { "136_Boleto" };
        }

        public string CodigoDoLayout => "136_Cnab400";

        public string DescricaoDoLayout => "Banco Unicred CNAB400";

        /// <summary>
        /// Each read builds a new list, so changes a caller makes to it are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "136" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Stored as the int value of the generic enum, converted by the To&lt;int&gt; extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
            => _tabelasDoBancoUnicred.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
            => _tabelasDoBancoUnicred.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
            => _tabelasDoBancoUnicred.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoUnicred.ObterEspeciesDeDocumentos();

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        /// <summary>
        /// Carteiras válidas para o banco .
        /// Tipo:  I - Iterna /  C - Caução
        /// </summary>
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards to the license object, whose constructor sets it to NaoDefinido and never
        /// changes it.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
